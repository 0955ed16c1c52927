using UnityEngine;

[System.Serializable]
public class Player_Handle : MonoBehaviour {

	// Read by Vehicles_Emitter_Holder, which emits no more traffic once it is set.
	public static bool crashed;

	public virtual void Start () {
		crashed = false;
	}

	// Sent by the vehicle detectors on contact.
	public virtual void Crash () {
		crashed = true;
	}
}
