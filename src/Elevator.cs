/*
 * Snaps the player to 1 unit above the elevator's position once they come within 2 units of it.
 */
using UnityEngine;

[System.Serializable]
public class Elevator : MonoBehaviour {

	public GameObject player;
	public GameObject elevator;
	public float distance;

	// Update is called once per frame
	public virtual void Update () 
	{

		distance = Vector3.Distance (player.transform.position, elevator.transform.position);
		// After a snap the player stays about 1 unit away, inside both bounds, so they are held on
		// the elevator every frame as it moves.
		if (distance < 2f) {
			if (distance > 0.1f) {
				Vector3 position;
				position = player.transform.position;
				position.x = elevator.transform.position.x;
				position.z = elevator.transform.position.z;
				position.y = elevator.transform.position.y + 1f;
				player.transform.position = position;
			}
		}
	}
}
