/*
 * Runs the main deck scene each frame from the player's position and key presses. Near certain
 * objects, E enters piano or squash mode by swapping the player camera, and Q leaves it. The keys
 * 1–3 pick a water variant, a key unlocks the wheelhouse, and E teleports the player between the
 * boiler stairs and destination. The player's height then decides which deck objects are active,
 * so only nearby decks are loaded.
 */
using UnityEngine;

[System.Serializable]
public class DeckLoad : MonoBehaviour {

	public Vector3 originalPos;
	public GameObject sur;
	public GameObject edeck;
	public GameObject ddeck;
	public GameObject special;
	public GameObject promdeck;
	public GameObject boatdeck;
	public GameObject fdeck;
	public GameObject bcdeck;
	public GameObject water;
	public GameObject boilerStairs;
	public GameObject boilerDestination;
	public GameObject boilersounds;
	public GameObject wheelhouselocked;
	public GameObject obtainkeyshere;
	public GameObject wheelhousedoor;
	public GameObject key;


	public float gotKey;
	public float distanceDoor;
	public float distanceToObtain;
	public float distanceWheelHouse;

	public GameObject keysound;
	public float obtain;



	public GameObject chooseobject;
	public GameObject waterfast;
	public GameObject waterreal;


	public GameObject squashpress;
	public float distanceSquash;
	public GameObject sursquash;
	public GameObject surcam;
	public GameObject piano;
	public float distancePiano;

	public GameObject f;
	public GameObject g;
	public GameObject h;
	public GameObject j;


	// Use this for initialization
	public virtual void Start()
	{
		// Spawn point used to respawn the player after falling below y = −1.
		originalPos =sur.transform.position;
		Main ();
	}
	
	// Update is called once per frame
	public virtual void Update () {
		distanceToObtain = Vector3.Distance (sur.transform.position, obtainkeyshere.transform.position);
		distancePiano = Vector3.Distance (sur.transform.position, piano.transform.position);

		distanceSquash = Vector3.Distance (sur.transform.position, squashpress.transform.position);
		distanceWheelHouse = Vector3.Distance (sur.transform.position, wheelhouselocked.transform.position);
		distanceDoor = Vector3.Distance (sur.transform.position, boilerStairs.transform.position);
		float distanceDoor2;
		distanceDoor2 = Vector3.Distance (sur.transform.position, boilerDestination.transform.position);

		float chooseob;
		chooseob = Vector3.Distance (sur.transform.position, chooseobject.transform.position);




		if (sur.transform.position.y < -1) {
			sur.transform.position = originalPos;
		}

		if (distancePiano < 2) {
			if (Input.GetKey(KeyCode.E)) {
				surcam.active = false;
				piano.active = true;
			}
		}

		if (piano.active) {
			if (Input.GetKeyDown(KeyCode.F)) {
				// Turning each key object off and on in one frame makes its enable behaviour run
				// again, so every press retriggers it even while it is active.
				f.active = false;
				f.active = true;
			}
			if (Input.GetKeyDown(KeyCode.G)) {
				g.active = false;
				g.active = true;
			}
			if (Input.GetKeyDown(KeyCode.H)) {
				h.active = false;
				h.active = true;
			}
			if (Input.GetKeyDown(KeyCode.J)) {
				j.active = false;
				j.active = true;
			}
			if (Input.GetKey(KeyCode.Q)) {
				piano.active = false;
				surcam.active = true;
			}
		}

		if (distanceSquash < 2) {
			if (Input.GetKey(KeyCode.E)) {
				surcam.active = false;
				sursquash.active = true;
			}
		}

		if (sursquash.active) {
			if (Input.GetKey(KeyCode.Q)) {
				surcam.active = true;
				sursquash.active = false;
			}
		}



		// Each water variant starts only if the other two are inactive, and this script never
		// turns them off, so the first of 1, 2 or 3 pressed fixes the flood type.
		if (chooseob < 2) {
			if (Input.GetKey (KeyCode.Alpha2)) {
				if (waterfast.active == false) {
					if (waterreal.active == false) {
						water.active = true;
					}
				}
			}
		}

		if (chooseob < 2) {
			if (Input.GetKey (KeyCode.Alpha1)) {
				if (water.active == false) {
					if (waterreal.active == false) {
						waterfast.active = true;

					}
				}
			}
		}

		if (chooseob < 2) {
			if (Input.GetKey (KeyCode.Alpha3)) {
				if (water.active == false) {
					if (waterfast.active == false) {
						waterreal.active = true;

					}
				}
			}
		}

		if (distanceWheelHouse < 4) {
			// Latched once the player comes within 4 units of the locked wheelhouse, and from then
			// on it keeps the key marker shown.
			obtain = 1;
		}

		if (obtain == 1) {
			obtainkeyshere.active = true;

		}

		if (distanceToObtain < 2) {
			if (Input.GetKey (KeyCode.E)) {
				gotKey = 1;
				key.active = false;
				keysound.active = true;
				wheelhouselocked.active = false;
				obtainkeyshere.active = false;
			}
		}

		if (gotKey == 1) {
			// The distance is measured from wheelhouselocked even after it is hidden, since its
			// transform still exists.
			if (distanceWheelHouse < 2) {
				if (Input.GetKey (KeyCode.E)) {
					wheelhousedoor.active = false;
				}
			}
		}

		if (distanceDoor < 2) {
			// The boiler stairs work only while all three water objects are below y = 0.
			if (waterfast.transform.position.y < 0) {
				if (waterreal.transform.position.y < 0) {
					if (water.transform.position.y < 0) {
						if (Input.GetKey (KeyCode.E)) {
							sur.transform.position = boilerDestination.transform.position;
						}

					}
				}
			}

		}

		if (distanceDoor2 < 2) {
			if (Input.GetKey (KeyCode.E)) {
				sur.transform.position = boilerStairs.transform.position;
			}
		}

		float capH;
		capH = sur.transform.position.y;

		// Each deck is active only while the player's height is in its band. The bands overlap, so
		// at y = 16.0 the E, D and F decks are all active while special and bcdeck are off.
		if (12.40f < capH && capH < 16.6f){
			edeck.active = true;

		}
		else {
			edeck.active = false;}
		

		if (15.47f < capH && capH < 19.23f){
			ddeck.active = true;}
		else {
			ddeck.active = false;}


		if (16.6f < capH && capH < 19.23f){
			special.active = true;}
		else {
			special.active = false;}


		if (capH > 24.85f){
			promdeck.active = true;}
		else {
			promdeck.active = false;}


		if (capH > 24.85f){
			boatdeck.active = true;}
		else {
			boatdeck.active = false;}


		if (capH <= 17.50f) {
			bcdeck.active = false;}
		else {
			// Above 24.85 neither branch sets bcdeck, so it keeps its last state.
			if (capH < 24.85f){
				bcdeck.active = true;}}


		if (capH < 9.80f){
			boilersounds.active = true;}
		else {
			boilersounds.active = false;}


		if (10.47f < capH && capH < 16.6f){
			fdeck.active = true;}
		else {
			fdeck.active = false;}

		// Holding M returns to the menu scene from anywhere in this level.
		if (Input.GetKey(KeyCode.M))
		{
			Application.LoadLevel("menu");
		}
	}

	public virtual void Main ()
	{
		Cursor.visible = false;
	}

}
