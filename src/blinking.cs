/*
 * Toggles this object's Light on and off every timer seconds, for as long as the object runs.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[Serializable]
public class blinking : MonoBehaviour
{
	public float timer = 1f;

	/// <summary>
	/// Unity runs an IEnumerator Start as a coroutine, so the endless loop yields each wait instead
	/// of blocking the frame.
	/// </summary>
	public IEnumerator Start() {
		while (true) {
			yield return new WaitForSeconds(timer);
			GetComponent<Light>().enabled = !GetComponent<Light>().enabled;
		}
	}
} 
