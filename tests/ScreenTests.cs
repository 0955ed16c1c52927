/*
 * Tests for button and banner components, each built on a game object in a test scene. Each test
 * sets the static Input, Screen and Application values, then either advances time with Run or
 * sends the "Button" message. It then checks the loaded level, whether audio is playing, or how
 * many objects with a given name exist. Controller.showingQuestion and Controller.canPlay are
 * static flags that the components under test read or set.
 */
using UnityEngine;
using Xunit;

public class ScreenTests : Scene {

	[Fact]
	public void HomeButtonLoadsOnOneTouchEndingOnItsTexture () {
		GameObject home = Make("Home");
		home.AddComponent<AudioSource>();
		home.AddComponent<GUITexture>().pixelInset = new Rect(0, 0, 100, 100);
		ButtonHome button = home.AddComponent<ButtonHome>();
		button.ShowAds = Prefab("Ads");
		button.backGroundLoadingHome = Prefab("LoadingHome");
		Touch on = new Touch { phase = TouchPhase.Ended, position = new Vector2(50, 50) };

		// This touch ends at (150,50), outside the 100x100 inset, and the next frame has two
		// touches at once. The asserts below show that neither one plays audio or spawns Ads.
		Input.touches = new[] { new Touch { phase = TouchPhase.Ended, position = new Vector2(150, 50) } };
		Run(0.02f);
		Input.touches = new[] { on, on };
		Run(0.02f);
		Assert.Equal(0, Count("Ads"));
		Assert.False(home.GetComponent<AudioSource>().isPlaying);

		// A single ended touch inside the inset plays audio and spawns one Ads object and one
		// LoadingHome object.
		Input.touches = new[] { on };
		Run(0.02f);
		Assert.True(home.GetComponent<AudioSource>().isPlaying);
		Assert.Equal(1, Count("Ads"));
		Assert.Equal(1, Count("LoadingHome"));
	}

	[Fact]
	public void BackLoadsOnButtonOrEscapeUnlessAQuestionShows () {
		GameObject back = Make("Back");
		back.AddComponent<Button_Back>().loading = Prefab("Loading");
		Run(0.02f);

		// The Button message and the Escape key each spawn one Loading object, which is why the
		// count reaches 2.
		back.SendMessage("Button", SendMessageOptions.RequireReceiver);
		Input.keysDown.Add(KeyCode.Escape);
		Run(0.02f);
		Assert.Equal(2, Count("Loading"));

		// Once this flag is set, neither the message nor Escape adds another Loading object.
		Controller.showingQuestion = true;
		back.SendMessage("Button", SendMessageOptions.RequireReceiver);
		Input.keysDown.Add(KeyCode.Escape);
		Run(0.02f);
		Assert.Equal(2, Count("Loading"));
	}

	[Fact]
	public void NextLoadsTheFollowingSceneUnlessAQuestionShows () {
		GameObject next = Make("Next");
		next.AddComponent<AudioSource>();
		next.AddComponent<Button_Next>();
		GameObject check = Make("Check");
		check.AddComponent<CheckIfAppIsInstalled>();
		// Starting from level 3, Button_Next moves to level 4, and then the Button handler on
		// CheckIfAppIsInstalled moves to level 5.
		Application.loadedLevel = 3;

		next.SendMessage("Button", SendMessageOptions.RequireReceiver);
		Assert.Equal(4, Application.loadedLevel);
		Assert.True(next.GetComponent<AudioSource>().isPlaying);
		check.SendMessage("Button", SendMessageOptions.RequireReceiver);
		Assert.Equal(5, Application.loadedLevel);

		Controller.showingQuestion = true;
		next.SendMessage("Button", SendMessageOptions.RequireReceiver);
		check.SendMessage("Button", SendMessageOptions.RequireReceiver);
		Assert.Equal(5, Application.loadedLevel);
	}

	[Fact]
	public void ScaledButtonsSendButtonOnAClickInTheirRectForTheOrientation () {
		GameObject screen = Make("Screen");
		screen.AddComponent<CheckIfAppIsInstalled>();
		GUI_Texture_Multiplescreens button = screen.AddComponent<GUI_Texture_Multiplescreens>();
		button.xPositionLandScape = 100; button.yPositionLandScape = 100; button.xSizeLandScape = 200; button.ySizeLandScape = 100;
		button.xPositionPortrait = 1000; button.yPositionPortrait = 100; button.xSizePortrait = 200; button.ySizePortrait = 100;
		Application.loadedLevel = 0;
		Screen.width = 960;
		Screen.height = 540;

		// At 960x540 with these values, a click at (60,60) hits the landscape rect and a click at
		// (160,60) misses it.
		Click(160, 60);
		Assert.Equal(0, Application.loadedLevel);
		Click(60, 60);
		Assert.Equal(1, Application.loadedLevel);

		Screen.orientation = ScreenOrientation.Portrait;
		// In portrait, exactly one of these two clicks hits, so the level rises by one.
		Click(60, 60);
		Click(510, 60);
		Assert.Equal(2, Application.loadedLevel);

		Screen.width = 800;
		Click(60, 60);
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void PlayButtonClicksOnlyWhileShown () {
		GameObject play = Make("Play");
		play.AddComponent<CheckIfAppIsInstalled>();
		GUI_Texture_Location_Button_Play button = play.AddComponent<GUI_Texture_Location_Button_Play>();
		// A 500x500 size puts (100,100) inside the button.
		button.xSizeLandScape = button.ySizeLandScape = 500;
		Application.loadedLevel = 0;

		Click(100, 100);
		Assert.Equal(1, Application.loadedLevel);
		// Clearing this field stops clicks from loading a level.
		button.button = false;
		Click(100, 100);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void ReadyBannerGivesWayToGoAfterTwoSeconds () {
		GameObject ready = Make("Ready");
		ready.AddComponent<Ready_GUI>().go = Prefab("Go");
		ready.AddComponent<CheckIfAppIsInstalled>();
		ready.GetComponent<Ready_GUI>().xSizeLandScape = ready.GetComponent<Ready_GUI>().ySizeLandScape = 500;
		Application.loadedLevel = 0;

		Click(100, 100);
		Assert.Equal(1, Application.loadedLevel);
		// At 1.9 seconds Ready is still shown; by 2.1 seconds it has been replaced by Go.
		Run(1.9f);
		Assert.Equal(1, Count("Ready"));
		Assert.Equal(0, Count("Go"));
		Run(0.2f);
		Assert.Equal(0, Count("Ready"));
		Assert.Equal(1, Count("Go"));
	}

	[Fact]
	public void GoBannerEnablesPlayWhileSlidingInAndLeavesAfterTwoSeconds () {
		Go_GUI go = Make("Go").AddComponent<Go_GUI>();
		go.xPositionPortrait = 500;

		// The first frame moves the banner offscreen to -1600 or less. canPlay turns true between
		// 0.38 and 0.42 seconds.
		Run(0.02f);
		Assert.True(go.xPositionPortrait <= -1600);
		Run(0.36f);
		Assert.False(Controller.canPlay);
		Run(0.04f);
		Assert.True(Controller.canPlay);
		Assert.True(go.xPositionPortrait < 500);
		// By 1.42 seconds the banner rests at 500. By 2.42 seconds it has left to -2000 or less
		// and no longer moves.
		Run(1f);
		Assert.Equal(500, go.xPositionPortrait);
		Run(1f);
		Assert.True(go.xPositionPortrait <= -2000);
		float gone = go.xPositionPortrait;
		Run(0.2f);
		Assert.Equal(gone, go.xPositionPortrait);
	}
}
