/*
 * Drives the start menu. Public handlers show the deck chooser or the options menu, quit, start
 * loading, and set master volume and texture quality. Update reads the keyboard to close menus, or
 * to load a deck scene once the chooser is shown.
 */
using UnityEngine;

[System.Serializable]
public class Pressstart : MonoBehaviour {

	public GameObject choosedeck;

	public float timer;

	public GameObject but1;
	public GameObject but2;

	public float audiovar = 1;
	public GameObject audioobject;
	public GameObject optionsmenu;

	// Use this for initialization
	public virtual void Start () 
	{
		// Resets time to normal speed and shows the cursor for menu use.
		Time.timeScale = 1;
		Cursor.visible = true;
	}
	
	// Update is called once per frame
	public virtual void Update () 
	{
		if (optionsmenu.active) {
			if (Input.GetKey (KeyCode.Escape)) {
				optionsmenu.active = false;
			}
		}


		if (Input.GetKeyDown (KeyCode.Return)) {
			if (choosedeck.active) {
				Application.LoadLevel ("Loading");
			}
		}

		// Escape also hides the chooser and restores both buttons, and it runs before the deck
		// keys below, so a letter pressed in the same frame does nothing.
		if (Input.GetKey (KeyCode.Escape)) {
			timer = 0f;
			choosedeck.active = false;
			but1.active = true;
			but2.active = true;
		}


		if (choosedeck.active) {
			if (Input.GetKeyDown (KeyCode.E)) {
				Application.LoadLevel ("sinkE");
			}

			if (Input.GetKeyDown (KeyCode.D)) {
				Application.LoadLevel ("sinkD");
			}

			// The letters don't match scene names: B loads sinkC and A loads sinkProm.
			if (Input.GetKeyDown (KeyCode.B)) {
				Application.LoadLevel ("sinkC");
			}

			if (Input.GetKeyDown (KeyCode.A)) {
				Application.LoadLevel ("sinkProm");
			}
				

			timer = timer + Time.deltaTime;
		}

	}
	public virtual void Buttonpress()
	{
		choosedeck.active = true;
	}
	public virtual void Options()
	{
		optionsmenu.active = true;
	}

	public virtual void Quit()
	{
		Application.Quit ();
	}

	public virtual void Press1()
	{
		choosedeck.active = true;
		but1.active = false;
		but2.active = false;
	}

	public virtual void Press2()
	{
		Application.LoadLevelAsync ("loading2");
	}
	public virtual void Slider()
	{
		Component slider = audioobject.GetComponent ("Slider");
		// Reads "value" through reflection from a component found by the type name "Slider" and
		// uses it as the global listener volume.
		AudioListener.volume = (float) slider.GetType ().GetProperty ("value").GetValue (slider, null);
	}

	public virtual void Low()
	{
		// A limit of 1 uses half-resolution textures (the next mip level), and 0 restores full
		// resolution.
		QualitySettings.masterTextureLimit = 1;
	}

	public virtual void High()
	{
		QualitySettings.masterTextureLimit = 0;
	}
}
