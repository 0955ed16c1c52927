/*
 * Each time this object starts, it increments Controller.rate and saves it under "Rate". After 4 s
 * it spawns question_rate only when the count is exactly 6, 12, 20 or 40.
 */
using UnityEngine;
using System.Collections;

public class Question_Rate_Check : MonoBehaviour {

	public GameObject question_rate;
	
	IEnumerator Start () {
	
		Controller.rate++;
		PlayerPrefs.SetInt("Rate", Controller.rate);
	
		yield return new WaitForSeconds (4.0f);
		
		if(Controller.rate == 6){
			Instantiate(question_rate);
		}
		
		if(Controller.rate == 12){
			Instantiate(question_rate);
		}
		
		if(Controller.rate == 20){
			Instantiate(question_rate);
		}
		
		if(Controller.rate == 40){
			Instantiate(question_rate);
		}
	}
}
