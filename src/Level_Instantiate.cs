/*
 * On start, spawns the level prefab at Level_Creator's shared index, then destroys itself.
 */
using UnityEngine;

[System.Serializable]
public class Level_Instantiate : MonoBehaviour {

	public GameObject[] level;
	public int levelQTY = 3;
	
	public virtual void Start () {

		Instantiate(level[Level_Creator.level_number]);
		Destroy (this.gameObject);
	}
}
