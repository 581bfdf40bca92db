// Stand-in for the Unity player, not Unity itself: the host that runs the scripts of src/ frame by frame, and the
// engine state they read and set (time, input, levels, cursor, quality). There are no scenes: the example and the
// tests build the objects a scene would hold.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public enum KeyCode { A, B, D, E, F, G, H, J, M, Q, Return, Escape, Alpha1, Alpha2, Alpha3, Mouse0 }

	public static class Player
	{
		internal static readonly List<GameObject> objects = new List<GameObject> ();
		static readonly List<Routine> routines = new List<Routine> ();

		class Routine
		{
			public IEnumerator steps;
			public float wait;
		}

		// An empty scene: no objects, no keys held, time scale 1, no level loaded, playing.
		public static void Reset ()
		{
			objects.Clear ();
			routines.Clear ();
			Input.held = new HashSet<KeyCode> ();
			Input.before = Input.held;
			Time.timeScale = 1f;
			Time.deltaTime = 0f;
			Application.loadedLevelName = "";
			Application.isPlaying = true;
			Cursor.visible = true;
			AudioListener.volume = 1f;
			QualitySettings.masterTextureLimit = 0;
		}

		// One frame of the given length, with the given keys held: Start once for each script not yet started,
		// then Update, then the coroutines whose wait has passed (a wait counts from the frame after its yield).
		public static void Frame (float seconds, params KeyCode[] held)
		{
			if (!Application.isPlaying)
				return;
			Input.before = Input.held;
			Input.held = new HashSet<KeyCode> (held);
			Time.deltaTime = seconds * Time.timeScale;
			List<Routine> waiting = routines.ToList ();
			List<MonoBehaviour> scripts = objects.SelectMany (o => o.components.OfType<MonoBehaviour> ()).ToList ();
			foreach (MonoBehaviour b in scripts.Where (b => !b.started && Live (b))) {
				b.started = true;
				if (Call (b, "Start") is IEnumerator steps)
					Resume (new Routine { steps = steps });
			}
			foreach (MonoBehaviour b in scripts.Where (b => b.started))
				if (Live (b))
					Call (b, "Update");
			foreach (Routine r in waiting) {
				r.wait -= Time.deltaTime;
				if (r.wait <= 0f) {
					routines.Remove (r);
					Resume (r);
				}
			}
		}

		static bool Live (MonoBehaviour b)
		{
			return b.enabled && b.gameObject.active;
		}

		static object Call (MonoBehaviour b, string message)
		{
			MethodInfo m = b.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, System.Type.EmptyTypes);
			return m == null ? null : m.Invoke (b, BindingFlags.DoNotWrapExceptions, null, null, null);
		}

		// Runs a coroutine to its next yield; a WaitForSeconds sets how long it sleeps.
		static void Resume (Routine r)
		{
			if (!r.steps.MoveNext ())
				return;
			r.wait = r.steps.Current is WaitForSeconds w ? w.seconds : 0f;
			routines.Add (r);
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1f;
	}

	public static class Input
	{
		internal static HashSet<KeyCode> held = new HashSet<KeyCode> (), before = held;

		public static bool GetKey (KeyCode key) { return held.Contains (key); }
		public static bool GetKeyDown (KeyCode key) { return held.Contains (key) && !before.Contains (key); }
		public static bool GetMouseButtonDown (int button) { return button == 0 && GetKeyDown (KeyCode.Mouse0); }
	}

	// There are no scenes to load: a load only records the level's name.
	public static class Application
	{
		public static string loadedLevelName { get; internal set; } = "";
		public static bool isPlaying { get; internal set; } = true;

		public static void LoadLevel (string name) { loadedLevelName = name; }
		public static void LoadLevelAsync (string name) { LoadLevel (name); }
		public static void Quit () { isPlaying = false; }
	}

	public static class Cursor
	{
		public static bool visible = true;
	}

	public static class QualitySettings
	{
		public static int masterTextureLimit;
	}
}
