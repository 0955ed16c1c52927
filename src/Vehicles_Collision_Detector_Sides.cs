/*
 * These are a vehicle's side colliders. Without a shield they hold the player one unit to either
 * side. With a shield, a hit destroys the vehicle for points and spawns effects and a score popup
 * parented to it.
 */
using UnityEngine;

[System.Serializable]
public class Vehicles_Collision_Detector_Sides : MonoBehaviour {

	public int health = 20;
	public bool dead;
	public GameObject shoot_effect;
	public GameObject shoot_effect_big;
	public GameObject score_message_big;

	public virtual void  OnTriggerStay ( Collider other  ){
		if (other.tag == "Player" && (Shield_Controller.shield == false)) {
		
			// Pushes the player back to the side it is already on, exactly one unit from this
			// collider's x.
			if (other.transform.position.x < this.transform.position.x) {
				Vector3 otherPosition = other.transform.position;
				otherPosition.x = this.transform.position.x - 1;
				other.transform.position = otherPosition;
			} else {
				Vector3 otherPosition = other.transform.position;
				otherPosition.x = this.transform.position.x + 1;
				other.transform.position = otherPosition;
			}
		}
	}

	public virtual void  OnTriggerEnter ( Collider other  ){
		
		if (other.tag == "Player" && Shield_Controller.shield == true) {
			GameObject effect = (GameObject)Instantiate(shoot_effect);
			effect.transform.position = transform.position;
			effect.transform.parent = transform;
			
			// With health at 20, the first hit scores and drops health to -10. Dead then scores
			// again, so when times is 2, one shielded hit adds 40.
			if (health > 0) {
				Controller.score += 10 * Controller.times;
				if (other.tag == "Player") {
					health -= 30;
				}
			}
			Dead();
		}
	}

	public virtual void  Dead (){
		dead = true;

		//Instantiate Shoot Effect when Destroyed
		GameObject effect = (GameObject)Instantiate(shoot_effect_big);
		effect.transform.position = transform.position;
		effect.transform.parent = transform;
		
		//Instantiate Score Message when Destroyed
		GameObject score_message = (GameObject)Instantiate(score_message_big);
		Vector3 messagePosition = transform.position;
		messagePosition.y = transform.position.y + 0.3f;
		score_message.transform.position = messagePosition;
		score_message.transform.parent = transform;
		
		Controller.score += 10 * Controller.times;
		// The parent vehicle handles Crash if it has a receiver.
		transform.parent.SendMessage("Crash", SendMessageOptions.DontRequireReceiver);
	}
}
