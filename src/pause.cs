/*
 * Escape toggles a pause screen. Opening it slows time to 0.01, disables sur's
 * FirstPersonController and the main camera's AudioListener, and enables its DepthOfField; a
 * second Escape undoes all of this. M loads the menu scene at any time.
 */
using System;
using UnityEngine;

[Serializable]
public class pause : MonoBehaviour
{
	public GameObject pauseimage;
	public GameObject sur;
	public float timer;

    public void Update()
    {
        timer += Time.deltaTime;
        // The opening block sets timer to 0, so the closing check below fails on the same frame
        // and one Escape press cannot both open and close the screen.
        if (Input.GetKeyDown(KeyCode.Escape) && !pauseimage.active) 
		{ 
			timer = 0; 
			pauseimage.active = true; 
			Time.timeScale = 0.01f; 
			((Behaviour)sur.GetComponent("FirstPersonController")).enabled = false; 
			((Behaviour)Camera.main.GetComponent("DepthOfField")).enabled = true; 
			((AudioListener)Camera.main.GetComponent("AudioListener")).enabled = false; 
		}  
        // Opening sets timer to 0; at 60 fps each frame adds about 0.00017, so a new press closes
        // it only after six frames.
        if (pauseimage.active && Input.GetKeyDown(KeyCode.Escape) && timer > 0.001f)
        { 
			pauseimage.active = false; 
			Time.timeScale = 1f; 
			((Behaviour)sur.GetComponent("FirstPersonController")).enabled = true; 
			((Behaviour)Camera.main.GetComponent("DepthOfField")).enabled = false; 
			((AudioListener)Camera.main.GetComponent("AudioListener")).enabled = true; 
			timer = 0; 
		}  
        if (Input.GetKeyDown(KeyCode.M)) 
            Application.LoadLevelAsync("menu");

	}
} 
