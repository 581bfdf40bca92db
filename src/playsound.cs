/*
 * Starts test playing from 37 seconds into its clip when the object starts.
 */
using System;
using UnityEngine;

[Serializable]
public class playsound : MonoBehaviour
{
	public AudioSource test;

    public void Start()
    {
        test.time = 37f;
	    test.Play();
	}
} 
