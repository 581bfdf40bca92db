/*
 * Raises the water while sur is near it, and once sur is within 5 units it swaps the whole glass
 * object for the broken one.
 */
using System;
using UnityEngine;

[Serializable]
public class adeck : MonoBehaviour
{
    public GameObject sur;
    public GameObject water;
    public GameObject glasswhole;
    public GameObject glassbroken;
    public float distance;

    public void Update()
    {
        distance = Vector3.Distance(sur.transform.position, water.transform.position);
        if (distance < 15f)
        {
            water.transform.position = new Vector3(water.transform.position.x, (water.transform.position.y + (Time.deltaTime*0.05f)), water.transform.position.z);
        }

        // Both conditions hold under 5 units, so the two rises add up: 0.05 + 0.17 = 0.22 units
        // per second.
        if (distance < 5f)
        {
            water.transform.position =
                                            new Vector3(water.transform.position.x, (water.transform.position.y + (Time.deltaTime*0.17f)),
                                                water.transform.position.z);
            // This is re-applied every frame while sur stays in range, and nothing here switches
            // the glass back.
            glasswhole.active = false;
            glassbroken.active = true;
        }
	}
} 
