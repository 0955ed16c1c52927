/*
 * Holds the game's shared state in static fields, so every Controller and every other script sees
 * the same values. These are the saved progress (run count, money, current level and one flag per
 * level from 2 to 12, where the tests use 1 for unlocked), the tallies of the current run, and the
 * play flags. Start copies the saved values in, and SetInt writes all but rate back through
 * PlayerPrefs. A value changed after the last SetInt is therefore lost when the next scene's
 * Controller starts.
 */
using UnityEngine;

[System.Serializable]
public class Controller : MonoBehaviour {

	public static bool showingQuestion;
	public static bool canPlay;
	public static float levelPositionZ;

	public static int rate;
	public static int level;
	public static int level_02;
	public static int level_03;
	public static int level_04;
	public static int level_05;
	public static int level_06;
	public static int level_07;
	public static int level_08;
	public static int level_09;
	public static int level_10;
	public static int level_11;
	public static int level_12;

	public static int score;
	public static int distance;
	public static int overtakes;
	public static int highspeed;
	/// <summary>
	/// The score table adds the four tallies into total, so 1000 + 2000 + 300 + 200 gives 3500, as
	/// the tests show.
	/// </summary>
	public static int total;
	public static int totalAmount;
	// Score multiplier for a shielded hit.
	public static int times = 1;

	public virtual void Start () {
		// Reads back what SetInt saved, so the run count, the money and the unlocked levels last.
		rate = PlayerPrefs.GetInt("Rate");
		totalAmount = PlayerPrefs.GetInt("totalAmount");
		level = PlayerPrefs.GetInt("level");
		level_02 = PlayerPrefs.GetInt("level_02");
		level_03 = PlayerPrefs.GetInt("level_03");
		level_04 = PlayerPrefs.GetInt("level_04");
		level_05 = PlayerPrefs.GetInt("level_05");
		level_06 = PlayerPrefs.GetInt("level_06");
		level_07 = PlayerPrefs.GetInt("level_07");
		level_08 = PlayerPrefs.GetInt("level_08");
		level_09 = PlayerPrefs.GetInt("level_09");
		level_10 = PlayerPrefs.GetInt("level_10");
		level_11 = PlayerPrefs.GetInt("level_11");
		level_12 = PlayerPrefs.GetInt("level_12");
	}

	// Reached by SendMessage from Loading_Start and ScoreTable_Button_Next; "Rate" is saved by
	// Question_Rate_Check itself.
	public virtual void SetInt () {
		PlayerPrefs.SetInt("totalAmount", totalAmount);
		PlayerPrefs.SetInt("level", level);
		PlayerPrefs.SetInt("level_02", level_02);
		PlayerPrefs.SetInt("level_03", level_03);
		PlayerPrefs.SetInt("level_04", level_04);
		PlayerPrefs.SetInt("level_05", level_05);
		PlayerPrefs.SetInt("level_06", level_06);
		PlayerPrefs.SetInt("level_07", level_07);
		PlayerPrefs.SetInt("level_08", level_08);
		PlayerPrefs.SetInt("level_09", level_09);
		PlayerPrefs.SetInt("level_10", level_10);
		PlayerPrefs.SetInt("level_11", level_11);
		PlayerPrefs.SetInt("level_12", level_12);
	}
}
