// Stand-in for the Unity engine (namespace UnityEngine), which can't be had here. No rendering,
// physics or sound: only the members that the scripts, the iTween replacement and the example use.
// Engine, at the end, plays the engine's own loop for a host (the example, the tests): frames,
// Start and Update, Invoke, clicks and level loads.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 forward { get { return new Vector3 (0, 0, 1); } }
		public static implicit operator Vector2 (Vector3 v) { return new Vector2 (v.x, v.y); }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect (float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains (Vector2 point) { return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height; }
		public override string ToString () { return string.Format (CultureInfo.InvariantCulture, "(x:{0:0.00}, y:{1:0.00}, width:{2:0.00}, height:{3:0.00})", x, y, width, height); }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color (float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public class Texture
	{
		public int width { get; protected set; }
		public int height { get; protected set; }
	}

	public class Texture2D : Texture
	{
		public Texture2D (int width, int height) { this.width = width; this.height = height; }
	}

	public class Transform
	{
		public Vector3 localScale = new Vector3 (1, 1, 1);
	}

	public class Component
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public GUITexture guiTexture { get { return gameObject.guiTexture; } }
		public AudioSource audio { get { return gameObject.audio; } }
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public static void print (object message) { Console.WriteLine (message); }

		public void Invoke (string methodName, float time) { Engine.invokes.Add (Tuple.Create (this, methodName, Engine.time + time)); }
	}

	public class GUITexture : Component
	{
		public Texture texture;
		public Rect pixelInset;
		public Color color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
		/// <summary>
		/// Returns pixelInset as it stands; Unity also places and sizes a GUITexture on screen by
		/// its transform's position and scale, which this stub ignores.
		/// </summary>
		public Rect GetScreenRect () { return pixelInset; }
	}

	public class AudioSource : Component
	{
		/// <summary>
		/// Prints the object's name and plays nothing, where Unity plays the source's clip.
		/// </summary>
		public void Play () { Console.WriteLine ("AudioSource " + gameObject.name + " plays"); }
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	public class Joint : Component { }

	public class Collision { }

	public class GameObject
	{
		public string name;
		public Transform transform = new Transform ();
		internal List<Component> components = new List<Component> ();
		bool active = true;

		public GameObject (string name) { this.name = name; Engine.objects.Add (this); }

		public GameObject gameObject { get { return this; } }
		public bool activeInHierarchy { get { return active; } }
		public GUITexture guiTexture { get { return components.OfType<GUITexture> ().FirstOrDefault (); } }
		public AudioSource audio { get { return components.OfType<AudioSource> ().FirstOrDefault (); } }

		public void SetActive (bool value) { active = value; }

		/// <summary>
		/// Calls no Awake or OnEnable here; Unity calls Awake at once on an active object, while in
		/// this stub Start in a later engine frame is the first call a script gets.
		/// </summary>
		public T AddComponent<T> () where T : Component, new ()
		{
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			if (component is MonoBehaviour)
				Engine.behaviours.Add (component as MonoBehaviour);
			return component;
		}

		public static GameObject Find (string name) { return Engine.objects.Find (o => o.active && o.name == name); }
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public static class Input
	{
		internal static bool down, up;
		public static Vector3 mousePosition;
		/// <summary>
		/// Only button 0 can ever be down or up; any other button gives false, unlike Unity.
		/// </summary>
		public static bool GetMouseButtonDown (int button) { return button == 0 && down; }
		public static bool GetMouseButtonUp (int button) { return button == 0 && up; }
	}

	// 1280x800 unless the host sets it.
	public static class Screen
	{
		public static int width = 1280, height = 800;
	}

	public static class Time
	{
		public static float timeScale = 1, deltaTime;
	}

	public enum RuntimePlatform { OSXPlayer, WindowsPlayer, IPhonePlayer, Android, LinuxPlayer }

	public static class Application
	{
		// The platform named by UNITY_PLATFORM, a desktop player when unset.
		public static RuntimePlatform platform
		{
			get
			{
				string name = Environment.GetEnvironmentVariable ("UNITY_PLATFORM");
				return string.IsNullOrEmpty (name) ? RuntimePlatform.LinuxPlayer : (RuntimePlatform) Enum.Parse (typeof (RuntimePlatform), name);
			}
		}

		// As in the engine, the current scene ends at the end of the frame.
		public static void LoadLevel (string name)
		{
			Console.WriteLine ("LoadLevel " + name);
			Engine.levelsLoaded.Add (name);
			Engine.levelToLoad = name;
		}

		/// <summary>
		/// Only prints the address; Unity hands it to the browser or the app that opens it.
		/// </summary>
		public static void OpenURL (string url) { Console.WriteLine ("OpenURL " + url); }
	}

	// Kept in memory, and in the key=value file that PLAYERPREFS_FILE names, written on every Set.
	public static class PlayerPrefs
	{
		static string file = Environment.GetEnvironmentVariable ("PLAYERPREFS_FILE");
		static Dictionary<string, string> values = string.IsNullOrEmpty (file) || !File.Exists (file)
			? new Dictionary<string, string> ()
			: File.ReadAllLines (file).Where (l => l.Contains ('=')).ToDictionary (l => l.Substring (0, l.IndexOf ('=')), l => l.Substring (l.IndexOf ('=') + 1));

		// For the host, which prints them.
		public static IEnumerable<string> keys { get { return values.Keys.OrderBy (k => k, StringComparer.Ordinal); } }

		public static bool HasKey (string key) { return values.ContainsKey (key); }

		public static int GetInt (string key)
		{
			int value;
			// Parses the stored text, so a key set with SetString reads as its number; Unity keeps
			// int and string values apart and returns 0 for a key not set as an int.
			return int.TryParse (GetString (key), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : 0;
		}

		public static string GetString (string key)
		{
			string value;
			return values.TryGetValue (key, out value) ? value : "";
		}

		public static void SetInt (string key, int value) { SetString (key, value.ToString (CultureInfo.InvariantCulture)); }

		public static void SetString (string key, string value)
		{
			values [key] = value;
			Save ();
		}

		public static void DeleteAll ()
		{
			values.Clear ();
			Save ();
		}

		static void Save ()
		{
			if (!string.IsNullOrEmpty (file))
				File.WriteAllLines (file, values.Select (v => v.Key + "=" + v.Value));
		}
	}

	public static class Debug
	{
		public static void Log (object message) { Console.WriteLine (message); }
	}

	public static class Mathf
	{
		public static float Abs (float f) { return Math.Abs (f); }
	}

	public static class Random
	{
		static System.Random random = new System.Random ();
		public static int Range (int min, int max) { return random.Next (min, max); }
	}

	// The engine's own loop, which the host drives: it holds the scene and runs its frames.
	public static class Engine
	{
		public const float step = 0.02f;
		public static List<string> levelsLoaded = new List<string> ();
		internal static List<GameObject> objects = new List<GameObject> ();
		internal static List<MonoBehaviour> behaviours = new List<MonoBehaviour> ();
		internal static List<Tuple<MonoBehaviour, string, double>> invokes = new List<Tuple<MonoBehaviour, string, double>> ();
		internal static double time;
		internal static string levelToLoad;

		public static void Frame ()
		{
			Time.deltaTime = step * Time.timeScale;
			time += Time.deltaTime;
			foreach (MonoBehaviour behaviour in behaviours.ToArray ())
				if (!behaviour.started && behaviour.gameObject.activeInHierarchy) {
					behaviour.started = true;
					Call (behaviour, "Start");
				}
			if (Input.down)
				foreach (GameObject pressed in objects.Where (o => o.activeInHierarchy && o.guiTexture != null && o.guiTexture.GetScreenRect ().Contains (Input.mousePosition)).ToArray ())
					foreach (MonoBehaviour behaviour in pressed.components.OfType<MonoBehaviour> ())
						Call (behaviour, "OnMouseDown");
			foreach (MonoBehaviour behaviour in behaviours.ToArray ())
				if (behaviour.started && behaviour.gameObject.activeInHierarchy)
					Call (behaviour, "Update");
			foreach (var due in invokes.Where (i => i.Item3 <= time + 1e-6).ToArray ()) {
				invokes.Remove (due);
				if (!Call (due.Item1, due.Item2))
					Console.WriteLine ("Trying to Invoke method: " + due.Item2 + " couldn't be called.");
			}
			if (levelToLoad != null)
				EndScene ();
		}

		// The scene's objects and pending Invokes end with it.
		static void EndScene ()
		{
			objects.Clear ();
			behaviours.Clear ();
			invokes.Clear ();
			levelToLoad = null;
		}

		public static void Run (float seconds)
		{
			for (int frame = 0; frame < Math.Round (seconds / step); frame++)
				Frame ();
		}

		// A press at the point in one frame, its release in the next.
		public static void Click (Vector2 point)
		{
			Input.mousePosition = new Vector3 (point.x, point.y, 0);
			Input.down = true;
			Frame ();
			Input.down = false;
			Input.up = true;
			Frame ();
			Input.up = false;
		}

		// A fresh engine, as at the player's start: for the tests.
		public static void Reset ()
		{
			EndScene ();
			levelsLoaded.Clear ();
			time = 0;
			Time.timeScale = 1;
			AudioListener.volume = 1;
			Screen.width = 1280;
			Screen.height = 800;
		}

		static bool Call (MonoBehaviour behaviour, string method)
		{
			MethodInfo found = behaviour.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (found == null)
				return false;
			try {
				found.Invoke (behaviour, null);
			} catch (TargetInvocationException e) {
				ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
			}
			return true;
		}
	}
}
