/*
 * Drives a spawner forward along z at 24 units per second and snaps it to one of three lane x
 * positions. Every 56 units of travel it picks a new lane and spawns a random vehicle 10 units
 * ahead, unless the player has crashed.
 */
using UnityEngine;

[System.Serializable]
public class Vehicles_Emitter_Holder : MonoBehaviour {

	public GameObject player;
	private float distanceFromPlayer = 60;
	private float time;
	public GameObject[] vehicles;
	public int vehiclesQTY = 1;
	public float count_start;
	public float count_actual;
	private int speed = 24;
	public int position = 1;
	
	public virtual void Start () {
		player = GameObject.Find ("Player");
		time = Random.Range(4,6);
	}

	public virtual void Update () {

		Vector3 holderPosition = transform.position;
		holderPosition.z = transform.position.z + speed * Time.deltaTime;
		transform.position = holderPosition;

		if (position == 1) {
			holderPosition = transform.position;
			holderPosition.x = -0.26f;
			transform.position = holderPosition;
		}
		
		if (position == 2) {
			holderPosition = transform.position;
			holderPosition.x = 1.47f;
			transform.position = holderPosition;
		}
		
		if (position == 3) {
			holderPosition = transform.position;
			holderPosition.x = 3.18f;
			transform.position = holderPosition;
		}
		
		count_actual = transform.position.z;
	
		// At 24 units per second this fires about every 2.3 seconds; with count_start at 0, the
		// first spawn waits until z passes 56.
		if (count_actual > count_start + 56) {
			count_start = count_actual;
			Emitt ();
		}
	}

	public virtual void  Emitt (){

		// The new lane takes effect only in the next Update, so this car uses the holder's current
		// lane.
		position = Random.Range(1,4);

		if(!Player_Handle.crashed){
			GameObject tempCar = (GameObject)Instantiate(vehicles[Random.Range(0,vehiclesQTY)]);
			Vector3 carPosition = tempCar.transform.position;
			carPosition.x = transform.position.x;
			carPosition.z = transform.position.z + 10;
			tempCar.transform.position = carPosition;
		}
	}
}
