/*
 * Plays a click sound, shows an interstitial ad and spawns loading, leaving Controller.level
 * unchanged.
 */
using UnityEngine;

public class ScoreTable_Button_Restart : MonoBehaviour {
	
	public GameObject loading;
	
		public void Button(){
		
		audio.Play();
		AdmobAd.Instance().ShowInterstitialAd();
		Instantiate(loading);
		}
	
}
