// Stand-in for the Unity engine, which is not rebuilt: its static services and its own part, the frame loop
// that runs the scripts. The host builds the scenes (BuildScene), sets the input and runs the frames.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Engine
	{
		public static readonly List<GameObject> Scene = new List<GameObject> ();
		/// <summary>The camera's view: a fixed rectangle of this size around the origin.</summary>
		public static readonly Vector2 View = new Vector2 (16, 10);
		public static Action<int> BuildScene;
		public static bool HasQuit;
		internal static List<(MonoBehaviour who, string method, float at, float every)> calls = new List<(MonoBehaviour, string, float, float)> ();
		internal static int next = -1;
		static HashSet<(GameObject, GameObject)> touching = new HashSet<(GameObject, GameObject)> ();

		public static void Click (Vector3 at) { Input.mouseDown = true; Input.mousePosition = at; }
		public static void Release (KeyCode key) { Input.keyUp = key; }
		public static void Tilt (Vector3 acceleration) { Input.acceleration = acceleration; }

		/// <summary>Ends the current scene and has the host build the given one.</summary>
		public static void Load (int level)
		{
			Scene.ForEach (o => o.destroyed = true);
			Scene.Clear ();
			calls.Clear ();
			touching.Clear ();
			next = -1;
			Application.loadedLevel = level;
			BuildScene?.Invoke (level);
		}

		public static void Run (float seconds)
		{
			for (float t = 0; t < seconds; t += Time.deltaTime)
				Frame ();
		}

		public static void Frame ()
		{
			List<GameObject> now = Scene.ToList ();
			foreach (GameObject o in now)
				foreach (MonoBehaviour b in o.components.OfType<MonoBehaviour> ().ToList ())
					if (o.active && !o.destroyed && !b.started) {
						b.started = true;
						b.Call ("Start", null);
					}
			foreach (GameObject o in now)
				if (o.active)
					o.SendMessage ("Update");
			foreach (var c in calls.Where (c => c.at <= Time.time).ToList ()) {
				calls.Remove (c);
				if (c.who.gameObject.destroyed)
					continue;
				if (c.every > 0)
					calls.Add ((c.who, c.method, c.at + c.every, c.every));
				c.who.Call (c.method, null);
			}
			Touch ();
			foreach (GameObject o in Scene.ToList ()) {
				bool seen = o.active && Overlaps (o, new Vector3 (), View);
				if (seen != o.visible) {
					o.visible = seen;
					o.SendMessage (seen ? "OnBecameVisible" : "OnBecameInvisible");
				}
			}
			Input.keyUp = null;
			Input.mouseDown = false;
			Input.acceleration = new Vector3 ();
			Time.time += Time.deltaTime;
			if (next >= 0)
				Load (next);
		}

		static void Touch ()
		{
			List<GameObject> boxes = Scene.Where (o => o.active && o.collider2D != null).ToList ();
			var was = touching;
			touching = new HashSet<(GameObject, GameObject)> ();
			for (int i = 0; i < boxes.Count; i++)
				for (int j = i + 1; j < boxes.Count; j++)
					if (Overlaps (boxes [i], boxes [j].transform.position, Size (boxes [j])))
						touching.Add ((boxes [i], boxes [j]));
			foreach (var (a, b) in touching.Where (pair => !was.Contains (pair)).ToList ()) {
				a.SendMessage ("OnTriggerEnter2D", b.collider2D);
				b.SendMessage ("OnTriggerEnter2D", a.collider2D);
			}
		}

		internal static bool Overlaps (GameObject o, Vector3 center, Vector2 size)
		{
			Vector3 p = o.transform.position;
			Vector2 s = Size (o);
			return Math.Abs (p.x - center.x) * 2 < s.x + size.x && Math.Abs (p.y - center.y) * 2 < s.y + size.y;
		}

		static Vector2 Size (GameObject o)
		{
			BoxCollider2D box = o.GetComponent<BoxCollider2D> ();
			return box == null ? new Vector2 () : box.size;
		}
	}

	public static class Time
	{
		public static float deltaTime = 1f / 64;
		public static float time;
	}

	public static class Random
	{
		static System.Random random = new System.Random ();

		public static void InitState (int seed) { random = new System.Random (seed); }
		public static int Range (int min, int max) { return random.Next (min, max); }
	}

	public static class Resources
	{
		/// <summary>A prefab out of the scene: a boxed GameObject with that component, or for GameObject the script named path.</summary>
		public static Object Load (string path, Type systemTypeInstance)
		{
			GameObject prefab = new GameObject (path);
			Engine.Scene.Remove (prefab);
			prefab.AddComponent<BoxCollider2D> ();
			bool whole = systemTypeInstance == typeof (GameObject);
			Component c = prefab.AddComponent (whole ? typeof (Resources).Assembly.GetType (path) : systemTypeInstance);
			return whole ? prefab : c;
		}
	}

	public static class Application
	{
		public static int loadedLevel;
		public static void LoadLevel (int index) { Engine.next = index; }
		public static void Quit () { Engine.HasQuit = true; }
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, object> prefs = new Dictionary<string, object> ();

		public static int GetInt (string key) { return prefs.TryGetValue (key, out object v) && v is int i ? i : 0; }
		public static void SetInt (string key, int value) { prefs [key] = value; }
		public static string GetString (string key) { return prefs.TryGetValue (key, out object v) && v is string s ? s : ""; }
		public static void SetString (string key, string value) { prefs [key] = value; }
		public static void DeleteAll () { prefs.Clear (); }
	}

	public enum KeyCode { LeftArrow, RightArrow }

	/// <summary>What the host sets holds for one frame.</summary>
	public static class Input
	{
		internal static KeyCode? keyUp;
		internal static bool mouseDown;
		public static Vector3 mousePosition { get; internal set; }
		public static Vector3 acceleration { get; internal set; }

		public static bool GetKeyUp (KeyCode key) { return keyUp == key; }
		public static bool GetMouseButtonDown (int button) { return button == 0 && mouseDown; }
	}

	/// <summary>Screen and world are the same here.</summary>
	public class Camera
	{
		public static Camera main = new Camera ();
		public Vector3 ScreenToWorldPoint (Vector3 position) { return position; }
	}

	public static class Physics2D
	{
		public static Collider2D OverlapPoint (Vector2 point)
		{
			return Engine.Scene.Where (o => o.active && o.collider2D != null && Engine.Overlaps (o, point, new Vector2 ())).Select (o => o.collider2D).FirstOrDefault ();
		}
	}

	public static class Debug
	{
		public static void Log (object message) { Console.WriteLine (message); }
	}
}
