/*
 * Spawns the loading prefab from either the Button message or the Escape key, but not while
 * Controller.showingQuestion is set.
 */
using UnityEngine;

[System.Serializable]
public class Button_Back : MonoBehaviour {

	public GameObject loading;

	public virtual void  Button (){
		if (!Controller.showingQuestion) {
			Instantiate(loading);
		}
	}

	public virtual void Update () {
		if (Input.GetKeyDown(KeyCode.Escape)){
			if (!Controller.showingQuestion) {
				Instantiate(loading);
			}
		}
	}
}
