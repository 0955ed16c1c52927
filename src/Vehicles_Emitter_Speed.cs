/*
 * Moves this object forward along z at 24 units per second and destroys it once it falls
 * SurpassDistance behind the player, which is 3 units by default.
 */
using UnityEngine;

[System.Serializable]
public class Vehicles_Emitter_Speed : MonoBehaviour {

	private int speed = 24;
	public Transform player;
	public float SurpassDistance = 3;

	public virtual void Start () {
		player = GameObject.Find ("Player").transform;
	}

	public virtual void Update () {
	
		Vector3 emitterPosition = transform.position;
		emitterPosition.z = transform.position.z + speed * Time.deltaTime;
		transform.position = emitterPosition;
		
		if (transform.position.z <= player.position.z - SurpassDistance) {
			Destroy (this.gameObject);
		}
	}
}
