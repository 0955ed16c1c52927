/*
 * Draws one IMGUI button on a 1920x1080 design grid and forwards clicks as a "Button" message to
 * this GameObject. Start stores the portrait x in start_x and moves the button to -1600. After 0.4
 * s it sets Controller.canPlay and raises start for 1.6 s. Meanwhile Update slides the portrait
 * button toward start_x while start is set, and past -2000 otherwise. The landscape rectangle
 * never moves.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Go_GUI : MonoBehaviour 
{
	public float native_width = 1920;
	public float native_height =1080;
	
	public float xPositionPortrait = 1;
	public float yPositionPortrait = 1;
	public float xSizePortrait = 1;
	public float ySizePortrait = 1;
	
	public float xPositionLandScape =1;
	public float yPositionLandScape =1;
	public float xSizeLandScape = 1;
	public float ySizeLandScape = 1;
	
	public GUISkin guiSkin;
	public GUIStyle style_1;
	public int depth =1;
	
	public string text;
	public float start_x;
	public bool start;
	
	IEnumerator Start () {

		start_x = xPositionPortrait;
		xPositionPortrait = -1600;
		
		yield return new WaitForSeconds (0.4f);
		Controller.canPlay = true;
		start= true;
		yield return new WaitForSeconds (1.6f);
		start = false;
		

	}
	
	
	
	public void OnGUI() 
	{
		
		GUI.depth = depth;
		GUI.skin = guiSkin;
	
		
		// Screen.width is an int divided by a float, so the result is fractional; a 960-pixel-wide
		// screen gives rx 0.5, drawing design x 1920 at pixel 960.
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;		
	
		GUI.matrix = Matrix4x4.TRS (new Vector3(0, 0, 0), Quaternion.identity, new Vector3 (rx, ry, 1));
			
		// An 800-pixel-wide screen always uses the landscape rectangle, whatever the reported
		// orientation.
		if(Screen.width == 800 || Screen.orientation == ScreenOrientation.LandscapeLeft || Screen.orientation == ScreenOrientation.LandscapeRight){
			if(GUI.Button(new Rect(xPositionLandScape, yPositionLandScape, xSizeLandScape, ySizeLandScape), text, style_1)){
				// RequireReceiver logs an error if no component on this object defines Button.
				SendMessage("Button", SendMessageOptions.RequireReceiver);
		}
		}else{
			if(GUI.Button(new Rect(xPositionPortrait, yPositionPortrait, xSizePortrait, ySizePortrait), text, style_1)){
				SendMessage("Button", SendMessageOptions.RequireReceiver);
		}
		

		}
	}
	
	void Update()
	{
		if(start == true){
			if(xPositionPortrait < start_x){
				xPositionPortrait += 10000 * Time.deltaTime;
		}
		}else{
			 // This also runs during the first 0.4 s, before start is set, pushing the button from
			 // -1600 past -2000.
			 if(xPositionPortrait > -2000){
					xPositionPortrait -= 20000 * Time.deltaTime;
			}
		}
		// A frame's step of 10000 * deltaTime can overshoot, so x is clamped back to start_x.
		if(xPositionPortrait > start_x){
			xPositionPortrait = start_x;
		}
		
	}
}
