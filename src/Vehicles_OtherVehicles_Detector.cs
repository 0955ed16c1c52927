/*
 * Sends Crash to the player on contact, whether or not the shield is up.
 */
using UnityEngine;

[System.Serializable]
public class Vehicles_OtherVehicles_Detector : MonoBehaviour {

	public virtual void  OnTriggerEnter ( Collider other  ){
		if (other.tag == "Player") {
			other.SendMessage("Crash", SendMessageOptions.DontRequireReceiver);
		}
	}
}
