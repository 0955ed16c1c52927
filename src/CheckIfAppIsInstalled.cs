/*
 * Loads the next scene by build index unless a question is showing.
 */
using UnityEngine;

[System.Serializable]
public class CheckIfAppIsInstalled : MonoBehaviour {
	
	public virtual void  Button (){
		if (!Controller.showingQuestion) {
			Application.LoadLevel(Application.loadedLevel +1);
		}
	}
}
