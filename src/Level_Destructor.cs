/*
 * Destroys the whole parent level piece once the player leaves this trigger.
 */
using UnityEngine;

[System.Serializable]
public class Level_Destructor : MonoBehaviour {

	public virtual void  OnTriggerExit ( Collider other  ){
		if (other.tag == "Player") {
			Destroy (this.transform.parent.gameObject);
		}
	}
}
