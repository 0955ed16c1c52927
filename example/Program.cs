// Plays the engine's part, which the scenes and the player would: builds the loading scene, Level_01
// and the score table from src/'s classes, runs frames of 1/50 s, drives the player forward in a
// lane until the traffic crashes it, then clicks Next on the score table. Positions are plain values.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

static class Program {

	static readonly HashSet<GameObject> seen = new HashSet<GameObject>();

	static GameObject Make (string name, float x = 0, float z = 0, GameObject parent = null) {
		GameObject made = new GameObject(name);
		made.transform.position = new Vector3(x, 0, z);
		if (parent != null) made.transform.parent = parent.transform;
		return made;
	}

	static GameObject Trigger (GameObject holder, float width, float length) {
		holder.AddComponent<Collider>().size = new Vector3(width, 2, length);
		return holder;
	}

	static void Load (string scene) {
		Console.WriteLine("scene loaded: " + scene);
		Application.isLoadingLevel = false;
		Engine.Clear();
		Make("Controller").AddComponent<Controller>();
	}

	// Runs frames until the time is up or the condition holds, telling of each segment and car that appears.
	static void Run (float seconds, Func<bool> until) {
		for (int i = 0; i < seconds * 50 && !until(); i++) {
			Engine.Frame(0.02f);
			foreach (GameObject made in Engine.scene.Where(g => (g.name == "Segment" || g.name == "Car") && seen.Add(g)))
				Console.WriteLine(made.name + " spawned at x " + made.transform.position.x.ToString("F2") + ", z " + made.transform.position.z.ToString("F0"));
		}
	}

	static void Main () {
		UnityEngine.Random.seed = 7;
		Screen.orientation = ScreenOrientation.LandscapeLeft;

		Load("Loading");
		Make("Loading").AddComponent<Loading_Start>();
		Run(10, () => Application.isLoadingLevel);

		Load(Application.loadedLevelName);
		GameObject player = Trigger(Make("Player", 1.47f), 0.8f, 1.6f);
		player.tag = "Player";
		player.AddComponent<Player_Handle>();
		GameObject go = Engine.Prefab(Make("Go"));
		go.AddComponent<Go_GUI>();
		Make("Ready").AddComponent<Ready_GUI>().go = go;

		// Six segment types, each 100 long: a creator near its start, a division marker and a destructor over its length.
		GameObject[] segments = new GameObject[6];
		for (int i = 0; i < segments.Length; i++) {
			segments[i] = Make("Segment");
			Level_Creator creator = Trigger(Make("Creator", 1.47f, 10, segments[i]), 6, 1).AddComponent<Level_Creator>();
			creator.level = segments;
			creator.levelQTY = segments.Length;
			creator.distance = 100;
			Trigger(Make("Division", 1.47f, 0, segments[i]), 6, 1).AddComponent<Level_Division>();
			Trigger(Make("Destructor", 1.47f, 50, segments[i]), 6, 100).AddComponent<Level_Destructor>();
			Engine.Prefab(segments[i]);
		}
		Make("Level").AddComponent<Level_Instantiate>().level = segments;

		GameObject car = Make("Car");
		car.AddComponent<AudioSource>();
		car.AddComponent<Vehicles_Emitter_Speed>();
		Trigger(Make("Front", 0, -1, car), 1.2f, 0.5f).AddComponent<Vehicles_Collision_Detector>();
		Trigger(Make("Other", 0, 0, car), 1, 2).AddComponent<Vehicles_OtherVehicles_Detector>();
		Trigger(Make("Sides", 0, 0, car), 1.2f, 2).AddComponent<Vehicles_Collision_Detector_Sides>();
		Make("Emitter", 0, 60).AddComponent<Vehicles_Emitter_Holder>().vehicles = new[] { Engine.Prefab(car) };

		Run(60, () => {
			if (Controller.canPlay) player.transform.position += new Vector3(0, 0, 60 * Time.deltaTime);
			return Player_Handle.crashed;
		});
		Console.WriteLine("crashed at z " + player.transform.position.z.ToString("F0"));

		Load("ScoreTable");
		GameObject table = Make("ScoreTable");
		table.AddComponent<AudioSource>().Play();
		Make("Total", 0, 0, table).AddComponent<ScoreTable_Info_Total>();
		GameObject reward = Make("Reward");
		reward.AddComponent<AudioSource>();
		reward.AddComponent<Reward>();
		Make("Rate").AddComponent<Question_Rate_Check>().question_rate = Engine.Prefab(Make("Question"));
		GameObject next = Make("Next");
		next.AddComponent<AudioSource>();
		GUI_Texture_Multiplescreens button = next.AddComponent<GUI_Texture_Multiplescreens>();
		button.xPositionLandScape = 1500;
		button.yPositionLandScape = 900;
		button.xSizeLandScape = 300;
		button.ySizeLandScape = 120;
		GameObject loading = Engine.Prefab(Make("Loading"));
		loading.AddComponent<Loading_Start>();
		next.AddComponent<ScoreTable_Button_Next>().loading = loading;
		Run(3, () => false);
		Console.WriteLine("total " + Controller.total + ", money " + Controller.totalAmount);

		GUI.click = new Vector2(1600, 950);
		Run(0.02f, () => false);
		Console.WriteLine("level " + Controller.level + " unlocked: level_02 = " + Controller.level_02);
		Run(10, () => Application.isLoadingLevel);
		Console.WriteLine("scene asked for: " + Application.loadedLevelName);
	}
}
