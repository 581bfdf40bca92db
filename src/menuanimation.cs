/*
 * Restores the normal time scale on start, then after 22 seconds switches from cam1 to cam2 and
 * activates can.
 */
using System;
using UnityEngine;

[Serializable]
public class menuanimation : MonoBehaviour
{
	public GameObject cam1;
	public GameObject cam2;
	public GameObject can;
	public float timer;

    public void Start()
    {
        // The pause script leaves timeScale at 0.01 if M loads the menu while paused, so it is
        // reset here.
        Time.timeScale = 1;
    }

    public void Update()
    {
        timer += Time.deltaTime;
        if (timer > 22f) 
		{ 
			cam2.active = true; 
			cam1.active = false; 
			can.active = true; }
	}
} 
