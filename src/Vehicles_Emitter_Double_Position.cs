/*
 * Moves this emitter once at start to a fixed x, keeping y and z; Update does nothing.
 */
using UnityEngine;

[System.Serializable]
public class Vehicles_Emitter_Double_Position : MonoBehaviour {

	public virtual void Start () {
		Vector3 emitterPosition = transform.position;
		emitterPosition.x = 1.456957f;
		transform.position = emitterPosition;
	}

	public virtual void Update () {
	
	}
}
