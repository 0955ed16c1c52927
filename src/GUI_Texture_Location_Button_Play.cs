/*
 * Draws an empty-labelled IMGUI button, placed in a 1920x1080 design space and scaled to the real
 * screen. A click sends a Button message to the components on this GameObject, with no error if
 * none handles it. Clearing the button flag stops it from being drawn or clicked.
 */
using UnityEngine;

[System.Serializable]
public class GUI_Texture_Location_Button_Play : MonoBehaviour {

	public float native_width = 1920;
	public float native_height = 1080;
	
	public float xPositionPortrait = 1;
	public float yPositionPortrait = 1;
	public float xSizePortrait = 1;
	public float ySizePortrait = 1;
	
	public float xPositionLandScape = 1;
	public float yPositionLandScape = 1;
	public float xSizeLandScape = 1;
	public float ySizeLandScape = 1;
	
	public GUISkin guiSkin;
	public GUIStyle style_1;
	public int depth = 1;
	
	public bool button = true;


	public virtual void  OnGUI (){
		
		GUI.depth = depth;
		GUI.skin = guiSkin;
		
		// These are the stretch factors from design units to screen pixels: a 960x540 screen gives
		// rx = ry = 0.5, so a rect of (100,100,200,200) draws at (50,50,100,100).
		float rx = Screen.width / native_width; 
		float ry = Screen.height / native_height; 
		
		GUI.matrix = Matrix4x4.TRS (new Vector3(0f, 0f, 0f), Quaternion.identity, new Vector3(rx, ry, 1)); 
		
		if (button == true) {
			// An 800-pixel-wide screen uses the landscape rect whatever the reported orientation.
			if (Screen.width == 800 || Screen.orientation == ScreenOrientation.LandscapeLeft
			    || Screen.orientation == ScreenOrientation.LandscapeRight){
				if (GUI.Button(new Rect (xPositionLandScape,yPositionLandScape,xSizeLandScape,ySizeLandScape) ,"",style_1)){
					SendMessage("Button", SendMessageOptions.DontRequireReceiver);
				}
			}else{
				if (GUI.Button(new Rect (xPositionPortrait,yPositionPortrait,xSizePortrait,ySizePortrait) ,"",style_1)){
					SendMessage("Button", SendMessageOptions.DontRequireReceiver);
				}
			}
		}
	}

	public virtual void Update () {
	
	}
}
