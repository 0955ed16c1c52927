using System.Linq;
using UnityEngine;
using Xunit;

public class CrashCounter : MonoBehaviour {
	public int crashes;
	public void Crash () { crashes++; }
}

public class LevelTests : Scene {

	[Fact]
	public void RoadSpawnsSegmentsAheadAndRemovesThoseLeftBehind () {
		GameObject[] types = new GameObject[3];
		for (int i = 0; i < types.Length; i++) {
			types[i] = Make("Type" + i);
			// The creator lies 10 ahead of its segment's origin, so the player reaching z 10 on
			// the segment at 0 spawns the next one at 0 + distance = 100.
			Level_Creator creator = Trigger(Make("Creator", 0, 10, types[i]), 6, 1).AddComponent<Level_Creator>();
			creator.level = types;
			creator.distance = 100;
			Trigger(Make("Division", 0, 0, types[i]), 6, 1).AddComponent<Level_Division>();
			Trigger(Make("Destructor", 0, 50, types[i]), 6, 100).AddComponent<Level_Destructor>();
			Engine.Prefab(types[i]);
		}
		// While level_count is below 10 the next segment repeats type 1, as the second count of
		// Type1 shows.
		Level_Creator.level_number = 1;
		Level_Creator.level_count = 1;
		Level_Creator.changeLevel = false;
		Make("Level").AddComponent<Level_Instantiate>().level = types;
		GameObject player = Player(0, -5);
		float[] Segments () => Engine.scene.Where(g => g.name.StartsWith("Type")).Select(g => g.transform.position.z).ToArray();

		Run(0.04f);
		Assert.Equal(1, Count("Type1"));
		player.transform.position = new Vector3(0, 0, 10);
		Run(0.04f);
		Assert.Equal(new float[] { 0, 100 }, Segments());
		Assert.Equal(2, Count("Type1"));
		Assert.False(Level_Creator.changeLevel);
		Assert.Equal(0, Count("Division"));

		// The tenth picks a random type and marks the change; the segment left behind goes.
		Level_Creator.level_count = 10;
		player.transform.position = new Vector3(0, 0, 110);
		Run(0.04f);
		Assert.True(Level_Creator.changeLevel);
		// At z 110 the player has left the first segment's destructor, which spans z 0 to 100, so
		// that segment is gone.
		Assert.Equal(new float[] { 100, 200 }, Segments());
		Assert.Equal(1, Count("Division"));

		player.transform.position = new Vector3(0, 0, 200);
		Run(0.04f);
		player.transform.position = new Vector3(0, 0, 205);
		Run(0.02f);
		// Reaching the marker does not remove it at once: it is still there a frame later, and
		// within 0.14 s more it is gone and changeLevel is cleared.
		Assert.Equal(1, Count("Division"));
		Run(0.14f);
		Assert.False(Level_Creator.changeLevel);
		Assert.Equal(0, Count("Division"));
	}

	[Fact]
	public void EmitterSpawnsCarsAheadOnItsLaneUntilThePlayerCrashes () {
		GameObject player = Player();
		GameObject car = Make("Car");
		car.AddComponent<Vehicles_Emitter_Speed>();
		Vehicles_Emitter_Holder holder = Make("Emitter", 0, 60).AddComponent<Vehicles_Emitter_Holder>();
		holder.vehicles = new[] { Engine.Prefab(car) };
		// Lanes by position: 1 gives x -0.26, 2 gives 1.47 and 3 gives 3.18, and the emitter
		// itself moves to that x.
		holder.position = 2;
		GameObject twin = Make("Double");
		twin.AddComponent<Vehicles_Emitter_Double_Position>();

		Run(0.02f);
		GameObject first = GameObject.Find("Car");
		Assert.Equal(1.47f, first.transform.position.x);
		Assert.Equal(70.48f, first.transform.position.z, 3);
		Assert.Equal(1.456957f, twin.transform.position.x);
		Run(0.5f);
		// Over 25 frames the car moved 82.48 - 70.48 = 12, which is 24 units a second.
		Assert.Equal(82.48f, first.transform.position.z, 3);
		holder.position = 3;
		Run(0.02f);
		Assert.Equal(3.18f, holder.transform.position.x);
		holder.position = 1;
		Run(0.02f);
		Assert.Equal(-0.26f, holder.transform.position.x);

		player.SendMessage("Crash", SendMessageOptions.RequireReceiver);
		Run(3f);
		// After the crash no car is added in 3 s.
		Assert.Equal(1, Count("Car"));

		// A car more than SurpassDistance behind the player is removed.
		player.transform.position = new Vector3(0, 0, first.transform.position.z + 4);
		Run(0.02f);
		Assert.Equal(0, Count("Car"));
	}

	[Fact]
	public void FrontContactCrashesWithoutShieldOtherVehiclesAlways () {
		GameObject player = Player();
		GameObject car = Make("Car", 0, 10);
		car.AddComponent<AudioSource>();
		Vehicles_Collision_Detector front = Trigger(Make("Front", 0, 10, car), 1, 1).AddComponent<Vehicles_Collision_Detector>();
		Trigger(Make("Other", 0, 20, car), 1, 1).AddComponent<Vehicles_OtherVehicles_Detector>();
		Run(0.02f);

		Shield_Controller.shield = true;
		player.transform.position = new Vector3(0, 0, 10);
		Run(0.02f);
		Assert.False(Player_Handle.crashed);
		player.transform.position = new Vector3(0, 0, 20);
		// The shield covers only the front detector; touching the other-vehicles detector crashes
		// the player even while it is set.
		Run(0.02f);
		Assert.True(Player_Handle.crashed);

		Player_Handle.crashed = Shield_Controller.shield = false;
		player.transform.position = new Vector3(0, 0, 10);
		Run(0.02f);
		Assert.True(Player_Handle.crashed);

		Assert.False(front.crashed);
		car.GetComponent<AudioSource>().Play();
		Run(0.02f);
		// The front detector's own crashed flag stays false after the player's crash and turns
		// true once the car's AudioSource is playing.
		Assert.True(front.crashed);
	}

	[Fact]
	public void SideContactPinsThePlayerBesideTheCarWithoutShield () {
		GameObject player = Player(1.2f);
		GameObject car = Make("Car", 1.47f);
		Trigger(Make("Sides", 1.47f, 0, car), 1.2f, 2).AddComponent<Vehicles_Collision_Detector_Sides>();

		// The player lies left of the car (1.2 < 1.47), so it is set 1 to the left, 1.47 - 1 =
		// 0.47; at equal x it goes 1 to the right, to 2.47.
		Run(0.04f);
		Assert.Equal(0.47f, player.transform.position.x, 4);
		player.transform.position = new Vector3(1.47f, 0, 0);
		Run(0.04f);
		Assert.Equal(2.47f, player.transform.position.x, 4);
	}

	[Fact]
	public void ShieldedSideContactScoresTwiceAndCrashesTheCar () {
		GameObject player = Player(0, -10);
		GameObject car = Make("Car", 1.47f, 5);
		CrashCounter root = car.AddComponent<CrashCounter>();
		Vehicles_Collision_Detector_Sides sides = Trigger(Make("Sides", 1.47f, 5, car), 1.2f, 2).AddComponent<Vehicles_Collision_Detector_Sides>();
		sides.shoot_effect = Prefab("Effect");
		sides.shoot_effect_big = Prefab("EffectBig");
		sides.score_message_big = Prefab("Message");
		Shield_Controller.shield = true;
		Controller.times = 2;

		player.transform.position = new Vector3(1.47f, 0, 5);
		Run(0.02f);
		// The shielded hit scores 40 with times at 2, crashes the car root once, leaves the
		// player's x alone, spawns each effect once and places the big message 0.3 above the side
		// detector.
		Assert.Equal(40, Controller.score);
		Assert.True(sides.dead);
		Assert.Equal(1, root.crashes);
		Assert.Equal(1.47f, player.transform.position.x);
		Assert.Equal(1, Count("Effect"));
		Assert.Equal(1, Count("EffectBig"));
		Vector3 message = GameObject.Find("Message").transform.position;
		Assert.Equal((1.47f, 0.3f, 5f), (message.x, message.y, message.z));
	}

	[Fact]
	public void WheelButtonStepsTheWheelAndRedressesTheFourSlots () {
		GameObject[] models = new GameObject[10];
		for (int i = 0; i < models.Length; i++) models[i] = Prefab("Wheel" + (i + 1));
		Player_Wheel[] slots = new Player_Wheel[4];
		for (int i = 0; i < slots.Length; i++) {
			slots[i] = Make("Slot", i).AddComponent<Player_Wheel>();
			slots[i].wheels = models;
			slots[i].shown = Make("Wheel10", i, 0, slots[i].gameObject);
		}
		GameObject picker = Make("Picker");
		picker.AddComponent<AudioSource>();
		picker.AddComponent<Selection_Button_Wheel>();
		Player_Wheel.wheel = 10;
		Player_Wheel.wheel_update = 0;
		Run(0.02f);

		// Button steps wheel past 10 back to 1, and every slot swaps its model: all four Wheel10
		// copies go and four Wheel1 copies appear at their slots.
		picker.SendMessage("Button", SendMessageOptions.RequireReceiver);
		Run(0.1f);
		Assert.Equal(1, Player_Wheel.wheel);
		Assert.True(picker.GetComponent<AudioSource>().isPlaying);
		Assert.Equal(0, Count("Wheel10"));
		Assert.Equal(4, Count("Wheel1"));
		Assert.All(slots, slot => Assert.Equal(slot.transform.position.x, slot.shown.transform.position.x));

		Controller.showingQuestion = true;
		// While a question is showing, the press changes nothing.
		picker.SendMessage("Button", SendMessageOptions.RequireReceiver);
		Run(0.1f);
		Assert.Equal(1, Player_Wheel.wheel);
	}
}
