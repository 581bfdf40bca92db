using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static, so tests run one at a time, each on an empty scene.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public abstract class SceneTest
{
	protected SceneTest () { Player.Reset (); }

	protected static GameObject Obj (float x = 0, float y = 0, float z = 0, bool active = true)
	{
		GameObject o = new GameObject ("o");
		o.transform.position = new Vector3 (x, y, z);
		o.active = active;
		return o;
	}

	protected static T Put<T> () where T : Component, new()
	{
		return new GameObject (typeof (T).Name).AddComponent<T> ();
	}

	// Puts the script on an object and points each GameObject field at an object of its own, 1000 apart along x.
	protected static T Wire<T> () where T : MonoBehaviour, new()
	{
		T script = Put<T> ();
		int i = 0;
		foreach (var f in typeof (T).GetFields ().Where (f => f.FieldType == typeof (GameObject)))
			f.SetValue (script, Obj (1000 * ++i));
		return script;
	}

	protected static void At (GameObject who, GameObject where, float dx = 0)
	{
		who.transform.position = where.transform.position + new Vector3 (dx, 0, 0);
	}

	// Stands who 1.5 from where and holds E for a frame.
	protected static void PressE (GameObject who, GameObject where)
	{
		At (who, where, 1.5f);
		Player.Frame (0.02f, KeyCode.E);
	}

	protected static float Y (GameObject o) { return o.transform.position.y; }
}
