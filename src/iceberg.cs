/*
 * Runs an intro camera sequence on a timer, then a collision sequence driven by how far p has
 * moved along x. Reaching the sign activates p and the bell. While p is between -330 and -225 the
 * titanic is shifted and shaken, past -192 the view switches to cam1, and past -110 the next scene
 * loads.
 */
using System;
using UnityEngine;

[Serializable]
public class iceberg : MonoBehaviour
{
	public GameObject sur;
	public GameObject p;
	public GameObject sign;
	public float distance;
	public GameObject bell;
	public GameObject titanic;
	public GameObject shakeobject;
	public GameObject cam1;
	public GameObject camintro;
	public GameObject campos2;
	public float timer;

    public void Update()
    {
        timer += Time.deltaTime; 
        // At 60 fps about six frames fall inside this 0.1 second window, and each one copies
        // campos2's position again.
        if (timer > 3f && timer < 3.1f) 
		{ 
			camintro.transform.position = campos2.transform.position; 
			campos2.active = true; 
		}
        if (timer > 5f && camintro.active)
        { 
			camintro.active = false; 
			sur.active = true; 
		}
		 
        distance = Vector3.Distance(sur.transform.position, sign.transform.position);
        if (distance < 10) { p.active = true; bell.active = true; }
        if (p.transform.position.x > -330 && p.transform.position.x < -225)
		{ 
			// Time.deltaTime is small, so its sine is close to it; at 60 fps x ≈ 4 × 0.0167 − 26.4
			// ≈ −26.33.
			float x = 4 * Mathf.Sin(Time.deltaTime) - 26.4f; 
			titanic.transform.position = new Vector3(x, titanic.transform.position.y, titanic.transform.position.z);
			shakeobject.active = true; 
		}  
        if (p.transform.position.x > -192f) 
		{ 
			sur.active = false; 
			cam1.active = true; 
			shakeobject.active = false; 
		}
        if (p.transform.position.x > -110f) 
            Application.LoadLevel("sinkF");
	}
} 
