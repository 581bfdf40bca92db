/*
 * While the player is within 110 units, time builds up and for the first limit seconds the door
 * slides along its local z at factor units per second, which is −0.5 units in total by default.
 * After that the water rises 0.1 units per second and the drain sound turns on, at any distance.
 */
using UnityEngine;

[System.Serializable]
public class DoorMove : MonoBehaviour {

	public GameObject door;
	public GameObject sur;
	public GameObject water;

	public float time = 0f;
	public float limit = 5;
	public float factor = -0.1f;
	public float distance;

	public GameObject drainsound;


	public virtual void Update () 
	{
		distance = Vector3.Distance (sur.transform.position, door.transform.position);
		if (distance < 110) {
			time = time + Time.deltaTime;
			if (time < limit) {
				door.transform.Translate (0, 0, Time.deltaTime * factor);
			}
		}

		if (time > limit) {
			float yvalue;
			yvalue = water.transform.position.y + (Time.deltaTime * 0.1F);
			Vector3 ywater;
			ywater = water.transform.position;
			ywater.y = yvalue;
			water.transform.position = ywater;
			drainsound.active = true;
		}
	}
}
