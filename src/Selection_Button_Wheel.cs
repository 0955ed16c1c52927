/*
 * A button handler that plays its sound and raises the static destroy_wheels flag for about 0.01
 * seconds. Unless a question is showing, it also sets Player_Wheel.wheel_update to 4 and steps
 * Player_Wheel.wheel forward by one.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Selection_Button_Wheel : MonoBehaviour {
	
	
	public static bool destroy_wheels;
	
	
	public void Start () {
		destroy_wheels = false;
	}

	public IEnumerator Button (){
	
		audio.Stop();
		audio.Play();
		
		destroy_wheels = true;
		
		// The flag stays true only for this short wait, so other scripts must read it during that
		// time.
		yield return new WaitForSeconds (0.01f);

		destroy_wheels = false;
		
		
		if(Controller.showingQuestion == false) {
		
			Player_Wheel.wheel_update = 4;
			
			// A wheel of 10 is reset to 0 and then incremented, so repeated presses cycle 1
			// through 10.
			if(Player_Wheel.wheel == 10)
				Player_Wheel.wheel = 0;
			
			if(Player_Wheel.wheel < 10)
				Player_Wheel.wheel += 1;
			
		}
	
	}	
	
	
}
