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
}
