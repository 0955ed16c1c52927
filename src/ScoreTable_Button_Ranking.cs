/*
 * Submits Controller.total to the leaderboard with the literal id string, then opens that
 * leaderboard.
 */
using UnityEngine;

public class ScoreTable_Button_Ranking : MonoBehaviour {


	public void Button(){
	
		GoogleGPGS.Instance().SubmitScore("YOUR_LEADERBOARD_ID", Controller.total);
		GoogleGPGS.Instance().ShowLeaderboard("YOUR_LEADERBOARD_ID");	
	}
}
