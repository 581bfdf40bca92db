/*
 * Flickers lights on a five-second cycle: they turn off at 4 s, on at 4.1 s, off at 4.3 s and on
 * at 4.45 s, and the timer resets at 5 s.
 */
using System;
using UnityEngine;

[Serializable]
public class knipperbom : MonoBehaviour
{
	public float timer;
	public GameObject lights;

    public void Update()
    {
        timer += Time.deltaTime;
        // Later checks override earlier ones in the same frame, so at timer 4.2 the lights are set
        // off, then on, and end up on.
        if (timer > 4) lights.active = false; 
        if (timer > 4.1f) lights.active = true; 
        if (timer > 4.3f) lights.active = false; 
        if (timer > 4.45f) lights.active = true; 
        if (timer > 5) timer = 0;

	}
} 
