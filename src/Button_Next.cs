/*
 * Unless a question is showing, plays the click sound and loads the next scene in build order.
 */
using UnityEngine;

[System.Serializable]
public class Button_Next : MonoBehaviour {

	public virtual void  Button (){
		if (!Controller.showingQuestion) {
			audio.Play();
			Application.LoadLevel(Application.loadedLevel +1);
		}
	}
}
