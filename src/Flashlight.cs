using UnityEngine;

[System.Serializable]
public class Flashlight : MonoBehaviour {

	public GameObject flash;
	public float timer = 0f;


	// Update is called once per frame
	public virtual void Update() {
		timer = timer + Time.deltaTime;


		// The 0.1 s wait keeps the press that turned the light on from turning it off at once.
		// Pressing it again turns it off.
		if (Input.GetKeyDown (KeyCode.F)) {
			if (flash.active == false) {
				timer = 0f;
				flash.active = true;
			}
		}

		if (flash.active) {

			if (Input.GetKeyDown (KeyCode.F)) {
				if (timer > 0.1f) {

					flash.active = false;
					timer = 0f;
				}
			}
		}


	}
}
