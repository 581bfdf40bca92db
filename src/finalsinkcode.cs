/*
 * When sur reaches the boat, swaps sur for cam and moves the boat along -z at 1 unit per second,
 * then loads the menu scene once it passes z = -570.
 */
using System;
using UnityEngine;

[Serializable]
public class finalsinkcode : MonoBehaviour
{
	public GameObject sur;
	public GameObject boat;
	public float distance;
	public GameObject cam;
	public float confirm;

    public void Update()
    {
        distance = Vector3.Distance(sur.transform.position, boat.transform.position);
        if (distance < 2f) 
		{ 
			sur.active = false; 
			cam.active = true; 
			// confirm stays 1, so the boat keeps moving even after the distance check stops
			// passing.
			confirm = 1; 
		}
       
        if (confirm == 1)
            boat.transform.position = new Vector3(boat.transform.position.x,boat.transform.position.y, (boat.transform.position.z + (-Time.deltaTime)));
        if (boat.transform.position.z < -570f) 
            Application.LoadLevel("menu");
	}
} 
