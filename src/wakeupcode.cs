/*
 * After 25 seconds, activates sur and deactivates cam, and keeps doing so every frame after that.
 */
using System;
using UnityEngine;

[Serializable]
public class wakeupcode : MonoBehaviour
{
	public GameObject sur;
	public GameObject cam;
	public float timer;

    public void Update()
    {
        timer += Time.deltaTime;
        if (timer > 25f) 
		{ 
			sur.active = true; 
			cam.active = false; 
		}
	}
} 
