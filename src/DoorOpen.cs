/*
 * Opens the door with E within 1 unit of its indicator and shuts it beyond 2 units.
 */
using UnityEngine;

[System.Serializable]
public class DoorOpen : MonoBehaviour {

	public GameObject sur;
	public GameObject doorclose;
	public GameObject doorcloseind;
	public GameObject dooropen;
	public float distance;


	// Update is called once per frame
	public virtual void Update () {
		distance = Vector3.Distance (sur.transform.position, doorcloseind.transform.position);


		if (distance < 1) {
			if (Input.GetKey(KeyCode.E)) {
				doorclose.active = false;
				dooropen.active = true;
			}
		}

		// Between 1 and 2 units neither branch runs, so the door keeps its state.
		if (distance > 2) {
			doorclose.active = true;
			dooropen.active = false;
		}
	}
}
