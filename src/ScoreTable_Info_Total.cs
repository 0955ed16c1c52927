/*
 * Shows a running total score on screen, counting it up toward Controller.total. Start resets the
 * total, waits 0.2 seconds, sums the four score parts and adds the result to
 * Controller.totalAmount, then sets can_count. From then on, Update raises textCount until it
 * reaches the total and stops the parent's audio there. OnGUI scales a 1920x1080 layout to the
 * screen and draws the text in a landscape or a portrait rectangle.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ScoreTable_Info_Total : MonoBehaviour {
	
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
	public float textCount;
	public bool can_count;
	
	public void OnGUI () {
		
		GUI.depth = depth; 
	
		GUI.skin = guiSkin;

		// Screen.width is an int, but dividing by a float field gives a float; a 1280-pixel width
		// gives 1280 / 1920 ≈ 0.667.
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;

		GUI.matrix = Matrix4x4.TRS (new Vector3 (0,0,0), Quaternion.identity, new Vector3 (rx, ry, 1));
		
		// The landscape rectangle is used for either landscape orientation, and also whenever the
		// width is exactly 800.
		if(Screen.width == 800 || Screen.orientation == ScreenOrientation.LandscapeLeft || Screen.orientation == ScreenOrientation.LandscapeRight)
			GUI.Box(new Rect(xPositionLandScape,yPositionLandScape,xSizeLandScape,ySizeLandScape),text, style_1);
		
		else
			GUI.Box(new Rect(xPositionPortrait,yPositionPortrait,xSizePortrait,ySizePortrait),text, style_1);

	}
		
	public IEnumerator Start () {
		
		Controller.total = 0;
	
		// Until this delay ends, can_count is false, so Update only shows the current textCount.
		yield return new WaitForSeconds(0.2f);
		
		Controller.total = Controller.score + Controller.distance + Controller.overtakes + Controller.highspeed;
		
		Controller.totalAmount += Controller.total;
		
		can_count = true;
		
	}
	
	public void Update () {
		
		if(can_count == true) {
		
			// This skips most of a large count: for a total of 5000 and a textCount of 0, the
			// display jumps to 4200, then climbs 300 per second to 5000 in about 2.7 seconds.
			if(textCount < Controller.total - 1000) textCount = Controller.total - 800;
						
			if(textCount < Controller.total)
				textCount += 300 *Time.deltaTime;
			
			
			// The last step can overshoot, so the value is clamped to the total.
			if(textCount > Controller.total) {
				
				textCount = Controller.total;
				
				transform.parent.audio.Stop();

				
			}
			  
		}
		 
		text = textCount.ToString("F0");
		
	}
}
