/*
 * Each frame copies surcam's world rotation onto cam, so cam turns with it while its position is
 * left alone.
 */
using System;
using UnityEngine;

[Serializable]
public class copyrotation : MonoBehaviour
{
	public GameObject cam;
	public GameObject surcam;

    public void Update()
    {
        cam.transform.rotation = surcam.transform.rotation;
	}
} 
