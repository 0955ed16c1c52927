/*
 * Extends the track: when the player enters this trigger, a level prefab is spawned distance ahead
 * of the current piece, and this trigger then destroys itself. The static counters are shared by
 * every instance. Once level_count reaches 10, the next trigger resets it and switches to a
 * randomly chosen prefab index, which Level_Instantiate also reads.
 */
using UnityEngine;

[System.Serializable]
public class Level_Creator : MonoBehaviour {

	public GameObject[] level;
	public int levelQTY = 3;
	public GameObject player;
	public float distance;
	[System.NonSerialized]
	public static int level_count = 1;
	[System.NonSerialized]
	public static bool changeLevel;
	
	[System.NonSerialized]
	public static int level_number;

	public virtual void Start () {
		level_count++;
		player = GameObject.Find ("Player");
		Controller.levelPositionZ = transform.parent.position.z;
	}

	public virtual void  OnTriggerEnter ( Collider other  ){
		if (other.tag == "Player") {
			
			if (level_count < 10) {
				GameObject level_instance = (GameObject)Instantiate(level[level_number]);
				Vector3 instancePosition = level_instance.transform.position;
				instancePosition.z = Controller.levelPositionZ + distance;
				level_instance.transform.position = instancePosition;

				Destroy (this.gameObject);

			}else {
				level_count = 1;

				changeLevel = true;
				// Random.Range with ints excludes the top value, so a levelQTY of 3 yields 0, 1 or
				// 2.
				level_number = Random.Range (0,levelQTY);

				GameObject level_other = (GameObject)Instantiate(level[level_number]);
				Vector3 otherPosition = level_other.transform.position;
				otherPosition.z = Controller.levelPositionZ + distance;
				level_other.transform.position = otherPosition;
		
				Destroy (this.gameObject);
			}

		}
	}
}
