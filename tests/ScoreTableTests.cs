/*
 * Checks the loading, rating, reward and score-table scripts. It covers what they save in
 * PlayerPrefs, the Controller fields they change, what they spawn, the audio they play and what
 * they ask of the ad and leaderboard stubs. Pressed builds a button object carrying the
 * AudioSource these scripts play, and the tests send Button to it directly.
 */
using UnityEngine;
using Xunit;

public class ScoreTableTests : Scene {

	static GameObject Controlled () {
		GameObject controller = Make("Controller");
		controller.AddComponent<Controller>();
		return controller;
	}

	static GameObject Pressed<T> () where T : MonoBehaviour, new() {
		GameObject button = Make("Button");
		button.AddComponent<AudioSource>();
		button.AddComponent<T>();
		return button;
	}

	[Fact]
	public void LoadingSavesProgressThenLoadsLevel01WithARandomType () {
		Controlled();
		Make("Loading").AddComponent<Loading_Start>();
		Run(0.02f);
		Controller.totalAmount = 500;

		Run(0.2f);
		Assert.Equal(500, PlayerPrefs.GetInt("totalAmount"));
		// At 4.12 s nothing is loading yet; by 4.32 s Level_01 has been asked for, with a segment
		// type from 0 to 5.
		Run(3.9f);
		Assert.False(Application.isLoadingLevel);
		Run(0.2f);
		Assert.True(Application.isLoadingLevel);
		Assert.Equal("Level_01", Application.loadedLevelName);
		Assert.InRange(Level_Creator.level_number, 0, 5);
	}

	[Fact]
	public void RatePromptShowsAfterFourSecondsOnTheSixthRunOnly () {
		Controller.rate = 5;
		Make("Rate").AddComponent<Question_Rate_Check>().question_rate = Prefab("Question");
		// Start raises the run count from 5 to 6 and saves it at once. The question appears only
		// after about 4 s, and only on that sixth run: the seventh shows none.
		Run(3.9f);
		Assert.Equal(6, PlayerPrefs.GetInt("Rate"));
		Assert.Equal(0, Count("Question"));
		Run(0.2f);
		Assert.Equal(1, Count("Question"));

		Engine.Clear();
		Make("Rate").AddComponent<Question_Rate_Check>().question_rate = Prefab("Question");
		Run(4.2f);
		Assert.Equal(7, Controller.rate);
		Assert.Equal(0, Count("Question"));
	}

	[Fact]
	public void RewardAdds16000AfterTwoSeconds () {
		GameObject reward = Pressed<Reward>();
		Controller.totalAmount = 100;
		Run(1.9f);
		Assert.Equal(100, Controller.totalAmount);
		// The 16000 is added between 1.9 s and 2.1 s.
		Run(0.2f);
		Assert.Equal(16100, Controller.totalAmount);
		Assert.True(reward.GetComponent<AudioSource>().isPlaying);
	}

	[Fact]
	public void TotalIsAddedOnceAndCountedUpToInItsBox () {
		GameObject table = Make("Table");
		table.AddComponent<AudioSource>().Play();
		ScoreTable_Info_Total info = Make("Total", 0, 0, table).AddComponent<ScoreTable_Info_Total>();
		info.xPositionLandScape = info.yPositionLandScape = 100;
		info.xSizeLandScape = 200;
		info.xPositionPortrait = info.ySizeLandScape = info.xSizePortrait = info.ySizePortrait = 100;
		Controller.score = 1000;
		Controller.distance = 2000;
		Controller.overtakes = 300;
		Controller.highspeed = 200;
		Controller.totalAmount = 50;
		Screen.width = 960;
		Screen.height = 540;

		// The total is 1000 + 2000 + 300 + 200 = 3500, counted up in textCount and added to
		// totalAmount: 50 + 3500 = 3550 by the end, when the table's sound stops.
		Run(0.3f);
		Assert.Equal(3500, Controller.total);
		Assert.InRange(info.textCount, 2700, 2800);
		Assert.True(table.GetComponent<AudioSource>().isPlaying);
		// The screen is half of 1920 by 1080, so the landscape box (100, 100, 200, 100) is drawn
		// at half size.
		Assert.Equal(new Rect(50, 50, 100, 50), GUI.box);
		Run(3f);
		Assert.Equal("3500", info.text);
		Assert.Equal(3550, Controller.totalAmount);
		Assert.False(table.GetComponent<AudioSource>().isPlaying);

		Screen.orientation = ScreenOrientation.Portrait;
		Run(0.02f);
		// In portrait the box uses the portrait fields: x 100 and size 100 by 100 also come out
		// halved.
		Assert.Equal(new Rect(50, 0.5f, 50, 50), GUI.box);
	}

	[Fact]
	public void NextUnlocksTheFollowingLevelSavesAndLoads () {
		Controlled();
		GameObject next = Pressed<ScoreTable_Button_Next>();
		next.GetComponent<ScoreTable_Button_Next>().loading = Prefab("Loading");
		int asked = AdmobAd.Instance().interstitialsAsked;
		Run(0.02f);

		next.SendMessage("Button", SendMessageOptions.RequireReceiver);
		// From level 0 one press sets level 2 and unlocks level_02, saving it through the
		// Controller.
		Assert.Equal(2, Controller.level);
		Assert.Equal(1, Controller.level_02);
		Assert.Equal(1, PlayerPrefs.GetInt("level_02"));
		Assert.True(next.GetComponent<AudioSource>().isPlaying);
		Assert.Equal(asked + 1, AdmobAd.Instance().interstitialsAsked);
		Assert.Equal(1, Count("Loading"));

		Controller.level = 11;
		next.SendMessage("Button", SendMessageOptions.RequireReceiver);
		Assert.Equal(1, Controller.level_12);
		Controller.level_12 = 0;
		next.SendMessage("Button", SendMessageOptions.RequireReceiver);
		// Past level 12 nothing more is unlocked: level is saved as 13 and level_12 stays 0.
		Assert.Equal(13, PlayerPrefs.GetInt("level"));
		Assert.Equal(0, Controller.level_12);
	}

	[Fact]
	public void RestartAsksForAnAdAndLoadsWithoutChangingTheLevel () {
		GameObject restart = Pressed<ScoreTable_Button_Restart>();
		restart.GetComponent<ScoreTable_Button_Restart>().loading = Prefab("Loading");
		int asked = AdmobAd.Instance().interstitialsAsked;
		Controller.level = 4;

		restart.SendMessage("Button", SendMessageOptions.RequireReceiver);
		Assert.True(restart.GetComponent<AudioSource>().isPlaying);
		Assert.Equal(asked + 1, AdmobAd.Instance().interstitialsAsked);
		Assert.Equal(1, Count("Loading"));
		Assert.Equal(4, Controller.level);
	}

	[Fact]
	public void RankingSubmitsTheTotalAndTheBoardKeepsTheBest () {
		GameObject ranking = Pressed<ScoreTable_Button_Ranking>();
		Controller.total = 300;
		ranking.SendMessage("Button", SendMessageOptions.RequireReceiver);
		Controller.total = 100;
		ranking.SendMessage("Button", SendMessageOptions.RequireReceiver);
		// The board stub keeps the higher of the two submitted totals.
		Assert.Equal(300, GoogleGPGS.Instance().best["YOUR_LEADERBOARD_ID"]);
	}

	[Fact]
	public void ProgressSavedByOneControllerIsReadByTheNext () {
		GameObject controller = Controlled();
		Make("Rate").AddComponent<Question_Rate_Check>();
		Run(0.02f);
		Controller.totalAmount = 1234;
		Controller.level = 3;
		Controller.level_03 = 1;
		controller.SendMessage("SetInt", SendMessageOptions.RequireReceiver);

		Engine.Clear();
		Controller.rate = Controller.totalAmount = Controller.level = Controller.level_03 = 0;
		Controlled();
		Run(0.02f);
		// Question_Rate_Check has raised and saved rate 1, SetInt saved the rest, and the new
		// Controller's Start reads all four back.
		Assert.Equal((1, 1234, 3, 1), (Controller.rate, Controller.totalAmount, Controller.level, Controller.level_03));
	}
}
