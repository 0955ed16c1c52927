using UnityEngine;

[System.Serializable]
public class Shield_Controller : MonoBehaviour {

	// While set, the detectors let the player break through traffic instead of crashing.
	public static bool shield;
}
