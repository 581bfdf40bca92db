/*
 * Runs an F-deck puzzle through distance and the E key: the player picks up an axe to break a door
 * and a key to open a fence. The active states of axeobtain and keyobtain stand for what the
 * player holds, and doorknob is shown only while the player stays within 2 units and has pressed
 * E.
 */
using UnityEngine;

[System.Serializable]
public class Fdeck : MonoBehaviour {

	public GameObject sur;
	public GameObject doorknob;
	public GameObject door;
	public GameObject axe;
	public GameObject fence;
	public GameObject infobox;
	public GameObject doorbreak;

	public GameObject axeobtain;
	public GameObject key;
	public GameObject keyobtain;
	public GameObject axehand;
	public GameObject doorfall;



	// Update is called once per frame
	public virtual void Update () {
		float distanceKnob;
		float distanceAxe;
		float distanceKey;
		float distanceFence;

		distanceKnob = Vector3.Distance (sur.transform.position, doorknob.transform.position);
		distanceAxe = Vector3.Distance (sur.transform.position, axe.transform.position);
		distanceKey = Vector3.Distance (sur.transform.position, key.transform.position);
		distanceFence = Vector3.Distance (sur.transform.position, fence.transform.position);

		if (distanceKnob < 2) {
			if (Input.GetKey(KeyCode.E)) {
				doorknob.active = true;
			}
		}

		if (distanceKnob > 2) {
			doorknob.active = false;
		}


		if (distanceAxe < 2) {
			if (Input.GetKey(KeyCode.E)) {
				axeobtain.active = true;
				axe.active = false;
				axehand.active = true;
			}
		}


		// Runs after the knob activation above, so in a frame where the axe is held the knob is
		// hidden again here.
		if (distanceKnob < 2) {
			if (Input.GetKey (KeyCode.E)) {
				if (axeobtain.active) {
					door.active = false;
					doorbreak.active = true;
					doorknob.active = false;
					doorfall.active = true;
					axehand.active = false;
				}

			}
		}

		if (distanceKey < 2) {
			if (Input.GetKey(KeyCode.E)) {
				keyobtain.active = true;
				key.active = false;
			}
		}


		if (distanceFence < 2) {
			if (Input.GetKey(KeyCode.E)) {
				// The fence opens only while keyobtain is active, and its info box is hidden at
				// the same time.
				if (keyobtain.active) {
					fence.active = false;
					infobox.active = false;
				}
			}
		}
	}
}
