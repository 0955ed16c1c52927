/*
 * When the player leaves this trigger, Level_Creator.changeLevel is cleared after 0.1 seconds, and
 * Update then destroys this object.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Level_Division : MonoBehaviour {

	
	public IEnumerator OnTriggerExit (Collider other) {
		
		if(other.tag == "Player") {
			
			yield return new WaitForSeconds(0.1f);
			
			Level_Creator.changeLevel = false;
			
		}
		
	}
	
	public void Update () {
		
		if(Level_Creator.changeLevel == false) Destroy(gameObject);

		
	}
	}
