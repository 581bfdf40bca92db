// Stand-in for Unity's scene objects and components, not Unity itself: only the members that the scripts in src/
// call, and what the host in Player.cs needs to make a scene of them.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class GameObject
	{
		public string name;
		public string tag = "Untagged";
		public bool active = true;
		internal readonly List<Component> components = new List<Component> ();

		public GameObject (string name)
		{
			this.name = name;
			AddComponent<Transform> ();
			Player.objects.Add (this);
		}

		public Transform transform { get { return (Transform)components [0]; } }

		public T AddComponent<T> () where T : Component, new()
		{
			T c = new T ();
			c.gameObject = this;
			components.Add (c);
			return c;
		}

		public T GetComponent<T> () where T : Component
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		// Finds a component by its class name, as Unity does for GetComponent("Name").
		public Component GetComponent (string type)
		{
			return components.Find (c => c.GetType ().Name == type);
		}
	}

	public class Component
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T> (); }
		public Component GetComponent (string type) { return gameObject.GetComponent (type); }
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		// Moves along the object's own axes, turned by its rotation.
		public void Translate (float x, float y, float z)
		{
			position = position + rotation * new Vector3 (x, y, z);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
	}

	public class Light : Behaviour { }

	public class Rigidbody : Component
	{
		public Vector3 velocity;
	}

	public class AudioSource : Behaviour
	{
		public float time;
		public bool isPlaying { get; private set; }
		public void Play () { isPlaying = true; }
	}

	public class AudioListener : Behaviour
	{
		public static float volume = 1f;
	}

	public class Camera : Behaviour
	{
		// The enabled Camera on an active object tagged "MainCamera".
		public static Camera main {
			get {
				return Player.objects.Where (o => o.active && o.tag == "MainCamera")
					.Select (o => o.GetComponent<Camera> ()).FirstOrDefault (c => c != null && c.enabled);
			}
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}
}
