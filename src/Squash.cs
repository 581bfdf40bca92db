/*
 * Gives the ball a new velocity when the left mouse button is pressed within 2 units of sur, and
 * sets check to 1.
 */
using System;
using UnityEngine;

[Serializable]
public class Squash : MonoBehaviour
{
	public GameObject sur;
	public GameObject ball;
	public int check;

    public void Update()
    {
        var distance = Vector3.Distance(sur.transform.position, ball.transform.position);
        if (distance < 2 && Input.GetMouseButtonDown(0))
        {
            // The integer overload of Random.Range excludes its upper bound, so the x speed is -2,
            // -1, 0 or 1.
            ball.GetComponent<Rigidbody>().velocity = new Vector3(UnityEngine.Random.Range(-2, 2), 6, -6);
            check = 1;
        }
	}
} 
