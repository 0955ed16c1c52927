using System;
using System.Linq;
using UnityEngine;

// The stand-in's state is global: the tests run one at a time, each from an empty scene.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

public abstract class Scene {

	protected Scene () {
		Engine.Clear();
		PlayerPrefs.DeleteAll();
		UnityEngine.Random.seed = 1;
		Screen.width = 1920;
		Screen.height = 1080;
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		Application.isLoadingLevel = false;
		Controller.showingQuestion = Controller.canPlay = false;
		Controller.rate = Controller.level = Controller.level_02 = Controller.level_12 = Controller.totalAmount = Controller.total = 0;
		Controller.score = Controller.distance = Controller.overtakes = Controller.highspeed = 0;
		Controller.times = 1;
		Player_Handle.crashed = Shield_Controller.shield = false;
	}

	protected static void Run (float seconds) {
		// Rounding turns seconds * 50 into a whole count, so a float product a hair under a whole
		// number does not lose a frame.
		for (int i = 0; i < Math.Round(seconds * 50); i++) Engine.Frame(0.02f);
	}

	protected static void Click (float x, float y) {
		GUI.click = new Vector2(x, y);
		Engine.Frame(0.02f);
	}

	protected static GameObject Make (string name, float x = 0, float z = 0, GameObject parent = null) {
		GameObject made = new GameObject(name);
		made.transform.position = new Vector3(x, 0, z);
		if (parent != null) made.transform.parent = parent.transform;
		return made;
	}

	protected static GameObject Trigger (GameObject holder, float width, float length) {
		holder.AddComponent<Collider>().size = new Vector3(width, 2, length);
		return holder;
	}

	/// <summary>
	/// Created in the scene, then taken out, so only copies of it are counted or found.
	/// </summary>
	protected static GameObject Prefab (string name) => Engine.Prefab(new GameObject(name));

	protected static int Count (string name) => Engine.scene.Count(g => g.name == name);

	protected static GameObject Player (float x = 0, float z = 0) {
		GameObject player = Trigger(Make("Player", x, z), 0.8f, 1.6f);
		player.tag = "Player";
		player.AddComponent<Player_Handle>();
		return player;
	}
}
