/*
 * Shows the time, date and year texts at 2, 4 and 6 seconds, then after 8 seconds moves from the
 * "dates" scene to "Iceberghit".
 */
using UnityEngine;

[System.Serializable]
public class Date : MonoBehaviour {

	public GameObject timetext;
	public GameObject datetext;
	public GameObject year;


	public float timer = 0f;




	// Update is called once per frame
	public virtual void Update () {

		timer += Time.deltaTime;
		if (timer > 2) {
			timetext.active = true;
		}
		if (timer > 4) {
			datetext.active = true;
		}
		if (timer > 6) {
			year.active = true;
		}
		if (timer > 8) {
			if (Application.loadedLevelName.Equals("dates")) {
				
				Application.LoadLevel("Iceberghit");
			}
		}

	}
}
