/*
 * Drives several door, valve and water events on one deck, each triggered by holding E within 2
 * units of a handle. Opening the pressure door makes the water rise at 0.2 units per second until
 * it passes 109.5. At that point the main door is replaced by its broken version and the pressure
 * door is closed again, which stops that rise. Opening the second door adds a slower rise, and
 * turning the valve starts a spray that pushes tablefly along +z.
 */
using System;
using UnityEngine;

[Serializable]
public class edeck : MonoBehaviour
{
	public GameObject sur;
	public GameObject doorknob;
	public GameObject doorknob3;
	public GameObject doorpressure;
	public GameObject doorpressureopen;
	public GameObject door;
	public GameObject infobox;
	public GameObject doorbreak;
	public GameObject water;
	public float watheight;
	public GameObject doorclosed;
	public GameObject doorclosed2;
	public GameObject dooropen2;
	public GameObject doorknob2;
	public GameObject dooropen;
	public GameObject valve;
	public GameObject valveup;
	public GameObject waterspray;
	public GameObject tablefly;
	public float distancedoorpress;
	public float distancedoor;
	public float distancedoor2;

	// Use this for initialization
    public void Start()
    {
        // watheight records the starting level once, while Update reads the live position instead.
        watheight = water.transform.position.y;
    }

	// Update is called once per frame
    public void Update()
    {
        distancedoorpress = Vector3.Distance(sur.transform.position, doorknob.transform.position);
        distancedoor = Vector3.Distance(sur.transform.position, doorknob2.transform.position);
        distancedoor2 = Vector3.Distance(sur.transform.position, doorknob3.transform.position);
        float distancevalve = Vector3.Distance(sur.transform.position, valve.transform.position);
        // Input.GetKey is true on every frame the key is held, so these branches repeat while E is
        // down, and after the first frame the repeats change nothing.
        if (distancedoorpress < 2f && Input.GetKey(KeyCode.E)) 
		{ 
			doorpressureopen.active = true; 
			doorpressure.active = false; 
		}  
        if (doorpressureopen.active) 
            water.transform.position = new Vector3(water.transform.position.x,(water.transform.position.y + (Time.deltaTime*0.2f)), water.transform.position.z);
		
        // Example: starting from 108, the water passes 109.5 after 7.5 seconds at 0.2 per second.
        // Clearing doorpressureopen here ends that rise, and pressing E near doorknob again can
        // reopen it.
        if (water.transform.position.y > 109.5f 
               && doorpressureopen.active)
        { 
			door.active = false; 
			infobox.active = false; 
			doorbreak.active = true; 
			doorpressureopen.active = false; 
		}  
        if (distancedoor < 2f && Input.GetKey(KeyCode.E))
        { 
			doorclosed.active = false; 
			dooropen.active = true; 
		}	 
        // This rise adds to the pressure-door rise when both doors are open.
        if (dooropen.active) 
            water.transform.position = new Vector3(water.transform.position.x,(water.transform.position.y + (Time.deltaTime*0.03f)), water.transform.position.z);
        if (distancedoor2 < 2f && Input.GetKey(KeyCode.E))
        {
            doorclosed2.active = false;
            dooropen2.active = true;
        }

        if (distancevalve < 2f && Input.GetKey(KeyCode.E))
        {
            valve.active = false;
            valveup.active = true;
            waterspray.active = true;
        }
        // tablefly moves 1 unit per second along world z while the spray stays active, with no
        // stopping point here.
        if (waterspray.active)
            tablefly.transform.position = new Vector3(tablefly.transform.position.x, tablefly.transform.position.y, (tablefly.transform.position.z + (Time.deltaTime)));
	}
} 
