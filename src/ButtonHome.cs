/*
 * On a single touch that ends over this object's GUITexture, plays its AudioSource and spawns the
 * ShowAds and home-loading prefabs.
 */
using UnityEngine;

[System.Serializable]
public class ButtonHome : MonoBehaviour {

	public GameObject ShowAds;
	public GameObject backGroundLoadingHome;

	public virtual void Update () {
		
		if (Input.touchCount == 1) {
			Touch touch = Input.touches [0];
			
			if (touch.phase == TouchPhase.Ended && guiTexture.HitTest (touch.position)) {
				
				audio.Play ();
				Instantiate(ShowAds);
				Instantiate(backGroundLoadingHome);
			}
		}
	}
}
