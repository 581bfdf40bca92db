/*
 * After time seconds, starts loading the scene named level asynchronously.
 */
using System;
using UnityEngine;

[Serializable]
public class loading : MonoBehaviour
{
	public string level = "titanic";
	public float time;
	public float timer;

	// Update is called once per frame
    public void Update()
    {
        timer += Time.deltaTime;
        // Setting timer to -1000 keeps it below time for a long while, so the load is not
        // requested again on each frame.
        if (timer > time) { Application.LoadLevelAsync(level); timer = -1000; }
	}
} 
