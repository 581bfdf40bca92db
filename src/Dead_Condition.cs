/*
 * Ends the level in one of two ways each frame: sinking too far below the water loads the
 * game-over scene, and reaching the objective shows the loading image and loads the next level.
 */
using UnityEngine;

[System.Serializable]
public class Dead_Condition : MonoBehaviour {

	public GameObject sur;
	public GameObject wat;
	public GameObject objective;
	public string level = "enter here";
	public float preset = 1f;
	public float diff = 0.8f;
	public string gameoverlevel = "gameover";
	public GameObject loadingimage;


	// Use this for initialization
	public virtual void Start () 
	{
		Cursor.visible = false;
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		float playerHeight;
		float waterHeight;
		playerHeight = sur.transform.position.y;
		waterHeight = wat.transform.position.y;
		// With diff 0.8 and water at y 10, a player at y 9.2 gives −0.8 ≤ −0.8 and loses.
		if ((playerHeight - waterHeight) <= (-diff)) 
		{
			Application.LoadLevel (gameoverlevel);
		}
		float distance;
		distance = Vector3.Distance (sur.transform.position, objective.transform.position);
		if (distance < preset)
		{
			loadingimage.active = true;
			Application.LoadLevel (level);
		}
	}
}
