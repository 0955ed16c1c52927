/*
 * Button fires from a "Button" message and advances the campaign. It increments Controller.level,
 * sets the matching level flag, and asks the Controller object to run SetInt. It then plays a
 * sound, shows an interstitial ad and spawns the loading object. Start turns level 0 into 1, so
 * the first advance reaches 2.
 */
using UnityEngine;

public class ScoreTable_Button_Next : MonoBehaviour {
	
	public GameObject loading;
	
	public GameObject controller;
	
	public void Start(){
		if(Controller.level == 0){
			Controller.level = 1;
		}
	}
	
	public void Button(){
		
		// Must be found before SetInts, which sends SetInt through it.
		controller = GameObject.Find("Controller");
		
		SetInts();
		
		audio.Play();
		AdmobAd.Instance().ShowInterstitialAd();
		Instantiate(loading);
	}
	
	public void SetInts(){
		// For example, level 4 becomes 5 and sets level_05. A level above 12 sets no flag, but
		// SetInt is still sent.
		Controller.level ++;
		
		if(Controller.level == 2){
			Controller.level_02 = 1;
		}
		
		if(Controller.level == 3){
			Controller.level_03 = 1;
		}
		
		if(Controller.level == 4){
			Controller.level_04 = 1;
		}
		
		if(Controller.level == 5){
			Controller.level_05 = 1;
		}
		
		if(Controller.level == 6){
			Controller.level_06 = 1;
		}
		
		if(Controller.level == 7){
			Controller.level_07 = 1;
		}
		
		if(Controller.level == 8){
			Controller.level_08 = 1;
		}
		
		if(Controller.level == 9){
			Controller.level_09 = 1;
		}
		
		if(Controller.level == 10){
			Controller.level_10 = 1;
		}
		
		if(Controller.level == 11){
			Controller.level_11 = 1;
		}
		
		if(Controller.level == 12){
			Controller.level_12 = 1;
		}
		
		controller.SendMessage("SetInt", SendMessageOptions.RequireReceiver);
		
		
	}
}
