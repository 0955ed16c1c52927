using UnityEngine;
using System.Collections;

public class Reward : MonoBehaviour {

	/// <summary>
	/// After 2 s, plays this object's AudioSource and adds 16000 to Controller.totalAmount.
	/// </summary>
	IEnumerator Start () {
	
		yield return new WaitForSeconds (2.0f);
		audio.Play();
		Controller.totalAmount += 16000;	
	}
}
