/*
 * After 0.2 s, asks the "Controller" object to run SetInt. Four seconds later it stores a random
 * level_number from 0 to 5 and loads "Level_01".
 */
using UnityEngine;
using System.Collections;

public class Loading_Start : MonoBehaviour {

	public GameObject controller;
	
	IEnumerator Start () {
		
		controller = GameObject.Find("Controller");
		yield return new WaitForSeconds (0.2f);
		controller.SendMessage("SetInt", SendMessageOptions.RequireReceiver);
		
		yield return new WaitForSeconds (4.0f);
		Level_Creator.level_number = Random.Range (0,6);
		Application.LoadLevel("Level_01");
	}
}
