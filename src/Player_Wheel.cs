using UnityEngine;

[System.Serializable]
public class Player_Wheel : MonoBehaviour {

	// The model chosen, 1 to 10, and how many of the four wheel slots still have to show it.
	public static int wheel = 1;
	public static int wheel_update;

	// One slot of the car: the ten wheel models and the one it shows.
	public GameObject[] wheels;
	public GameObject shown;

	public virtual void Update () {
		if (Selection_Button_Wheel.destroy_wheels == true && shown != null) {
			Destroy(shown);
			shown = null;
		}

		if (wheel_update > 0 && shown == null) {
			shown = (GameObject)Instantiate(wheels[wheel - 1]);
			shown.transform.position = transform.position;
			shown.transform.parent = transform;
			wheel_update--;
		}
	}
}
