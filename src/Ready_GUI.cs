/*
 * Draws a fixed, scaled IMGUI button with separate portrait and landscape rectangles, sending
 * "Button" to this GameObject on click. Two seconds after starting, it spawns the go prefab and
 * removes itself.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Ready_GUI : MonoBehaviour 
{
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
	
	public string text;
	public float start_x;
	public float disabled_x = 3000;
	public bool start;
	
	public GameObject go;
	
	IEnumerator Start () {
		start_x = xPositionLandScape;
		start = true;
		yield return new WaitForSeconds (2.0f);
		// Spawning go first matters, because Destroy ends this object and the coroutine running
		// here.
		Instantiate (go);
		Destroy (this.gameObject);
	}
	
	
	
	public void OnGUI() 
	{
		
		GUI.depth = depth;
		GUI.skin = guiSkin;		
		
		// Scales the 1920x1080 layout to the real screen; on 1280x720 both factors are about
		// 0.667.
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;		
	
		GUI.matrix = Matrix4x4.TRS (new Vector3(0, 0, 0), Quaternion.identity, new Vector3 (rx, ry, 1));
			
		// An 800-pixel-wide screen forces the landscape rectangle.
		if(Screen.width == 800 || Screen.orientation == ScreenOrientation.LandscapeLeft || Screen.orientation == ScreenOrientation.LandscapeRight){
			if(GUI.Button(new Rect(xPositionLandScape, yPositionLandScape, xSizeLandScape, ySizeLandScape), text, style_1)){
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
	}
}
