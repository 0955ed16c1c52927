/*
 * Sends Crash to the player on contact unless the shield is up, and sets crashed once the parent's
 * AudioSource starts playing.
 */
using UnityEngine;

[System.Serializable]
public class Vehicles_Collision_Detector : MonoBehaviour {

	public bool crashed;

	public virtual void Start () {
		crashed = false;
	}

	public virtual void  OnTriggerEnter ( Collider other  ){
		if (other.tag == "Player" && (Shield_Controller.shield == false)) {
			other.SendMessage("Crash", SendMessageOptions.DontRequireReceiver);
		}
	}

	public virtual void Update () {
		if (transform.parent.audio.isPlaying == true && crashed == false) {
			crashed = true;
		}
	}
}
