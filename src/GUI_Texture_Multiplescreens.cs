/*
 * Draws one empty-labelled IMGUI button, placed in a 1920x1080 design space and scaled to the
 * screen, and chooses the landscape or portrait rect on each GUI pass. A click sends Button to the
 * components on this GameObject, with no error if none of them handles it.
 */
using UnityEngine;

[System.Serializable]
public class GUI_Texture_Multiplescreens : MonoBehaviour {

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

	public virtual void  OnGUI (){

		GUI.depth = depth;
		GUI.skin = guiSkin;

		// The scale is not uniform: on 1280x720 rx = ry = 0.667, but on 1024x768 rx = 0.533 and ry
		// = 0.711, so the button stretches vertically.
		float rx = Screen.width / native_width; 
		float ry = Screen.height / native_height; 
		
		GUI.matrix = Matrix4x4.TRS (new Vector3(0f, 0f, 0f), Quaternion.identity, new Vector3(rx, ry, 1)); 
		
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
