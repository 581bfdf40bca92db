/*
 * Raises the water while sur is within 35 units and handles a key-and-door interaction on the E
 * key. Picking up the key activates keyobtain, and that flag decides whether using the door opens
 * it or shows lockedbox.
 */
using System;
using UnityEngine;

[Serializable]
public class dinnerscript : MonoBehaviour
{
	public GameObject wat;
	public GameObject sur;
	public GameObject door;
	public GameObject dooropen;
	public GameObject doorknob;
	public GameObject key;
	public float factor = 0.5f;
	public float distance;
	public float distancedoor;
	public float distancekey;
	public GameObject keyobtain;
	public GameObject lockedbox;

	// water rises an locked box and key
    public void Update()
    {
        distance = Vector3.Distance(sur.transform.position, wat.transform.position);
        distancedoor = Vector3.Distance(sur.transform.position, doorknob.transform.position);
        distancekey = Vector3.Distance(sur.transform.position, key.transform.position);
        // Translate moves in local space by default, so the water rises along wat's own up axis at
        // factor units per second.
        if (distance < 35f)
            wat.transform.Translate(0, Time.deltaTime*factor, 0); 
        if (distancekey < 2f && Input.GetKey(KeyCode.E))  
		{
			key.active = false; 
			keyobtain.active = true;
		}  
        if (distancedoor < 2f && Input.GetKey(KeyCode.E) 
               && keyobtain.active) 
		{ 
			door.active = false; 
			dooropen.active = true; 
		}  
        // lockedbox is only ever shown here, never hidden, so it stays up even after the door is
        // later opened.
        if (distancedoor < 2f && Input.GetKey(KeyCode.E) && !keyobtain.active) lockedbox.active = true;
    }
} 
