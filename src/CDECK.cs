/*
 * Runs a flooding-deck sequence each frame from the distances between the player object sur and
 * scene markers, and shows each change by swapping paired objects on and off. Coming near
 * steamsprayshake starts a countdown. When the countdown runs out, the shaking door is replaced by
 * its open version and the water starts rising, unless the piano has already reached goodpoint,
 * which activates good and stops the rise. Separately, picking up the key with E lets the final
 * door open.
 */
using UnityEngine;

[System.Serializable]
public class CDECK : MonoBehaviour {

	public GameObject sur;
	public GameObject doorclosed1;
	public GameObject doorbreakopen;
	public GameObject steamspray;
	public GameObject shakingdoor;
	public float distancedoorbreak;
	public GameObject shakeopendoor;
	public float speed = 1f;
	public GameObject steamsprayshake;
	public float timerstart;
	public float timer = 60f;
	public GameObject water;
	public GameObject good;
	public GameObject piano;
	public GameObject goodpoint;
	public float pianodoordistance;
	public GameObject doorknob;
	public GameObject key;
	public GameObject keyobtain;
	public float distancekey;
	public float distancedoorknob;
	public GameObject doorfinal;
	public GameObject doorfinalopen;



	// Update is called once per frame
	public virtual void Update () 
	{
		float distance;

		Vector3 shakeposition;
		shakeposition = shakingdoor.transform.position;
		// Sets y every frame to 126.65 plus 0.1–0.13, so the door jitters between about 126.75 and
		// 126.78 instead of drifting.
		shakeposition.y = 126.65f + Random.Range (0.1f, 0.13f);
		shakingdoor.transform.position = shakeposition;

		distancedoorbreak = Vector3.Distance (sur.transform.position, steamspray.transform.position);

		distance = Vector3.Distance (sur.transform.position, steamsprayshake.transform.position);

		pianodoordistance = Vector3.Distance (piano.transform.position, goodpoint.transform.position);

		distancekey = Vector3.Distance (sur.transform.position, key.transform.position);

		distancedoorknob = Vector3.Distance (sur.transform.position, doorknob.transform.position);

		if (distancedoorbreak < 5) {
			doorclosed1.active = false;
			doorbreakopen.active = true;
		}


		if (distance < 20) {
			// Latched: nothing resets timerstart, so the countdown keeps running after the player
			// leaves the 20-unit range.
			timerstart = 1f;
		}


		if (timerstart == 1) {
			timer = timer - Time.deltaTime;
			// With the default 60, the door opens about 59 seconds after the latch; timer keeps
			// falling below 1, so this branch runs every later frame.
			if (timer < 1) {
				if (good.active == false) {
					shakingdoor.active = false;
					shakeopendoor.active = true;
					float yvalue;
					// Raises the water 0.3 units per second, independent of frame rate because of
					// deltaTime.
					yvalue = water.transform.position.y + (Time.deltaTime * 0.3F);
					Vector3 ywater;
					ywater = water.transform.position;
					ywater.y = yvalue;
					water.transform.position = ywater;
				}

			}
		}


		if (pianodoordistance < 3) {
			good.active = true;		
		}

		if (distancekey < 2) {
			if (Input.GetKey (KeyCode.E)) {
				keyobtain.active = true;
				key.active = false;

			}


		}

		// keyobtain being active is the only has-key flag.
		if (keyobtain.active) {
			if (distancedoorknob < 2) {
				if (Input.GetKey (KeyCode.E)) {
					doorfinal.active = false;
					doorfinalopen.active = true;
				}
			}
		}



	}
}
