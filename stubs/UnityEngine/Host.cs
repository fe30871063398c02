// Stand-in for the Unity 4 player loop and its static services (Time, Input, Application, PlayerPrefs, Resources,
// Screen, Debug). The host (example/ or a test) registers scene builders, sets the input and runs frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Host
	{
		public const float frameTime = 1f / 30;
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Coroutine> coroutines = new List<Coroutine>();
		internal static List<Tuple<Object, float>> destroyQueue = new List<Tuple<Object, float>>();
		internal static List<Tuple<float, Action>> later = new List<Tuple<float, Action>>();
		static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		internal static string pendingScene;
		public static string loadedScene;
		public static bool quit, tapped;
		public static Vector3 tilt;
		public static float swipe;
		public static List<string> openedUrls = new List<string>();
		public static List<Exception> errors = new List<Exception>();

		// as Unity: a script's exception is logged and the frame goes on
		internal static void Error(Exception e) { errors.Add(e); Console.WriteLine(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace); }

		// a new world: no objects, time 0, PlayerPrefs read again from the file the setting names
		public static void Reset()
		{
			objects.Clear(); coroutines.Clear(); destroyQueue.Clear(); later.Clear(); scenes.Clear(); openedUrls.Clear(); errors.Clear();
			pendingScene = loadedScene = null;
			quit = tapped = false; tilt = Vector3.zero; swipe = 0;
			Time.time = 0; AudioListener.volume = 1;
			Random.rnd = new System.Random(1);
			PlayerPrefs.values = null;
		}

		public static string PrefsFile { get { return Settings.Path("UNITY_PREFS_FILE", "PlayerPrefs.txt"); } }

		public static void RegisterScene(string name, Action build) { scenes[name] = build; }

		// what Application.LoadLevel does: every object not kept is destroyed, then the scene is built
		public static void LoadScene(string name)
		{
			if (!scenes.ContainsKey(name)) { Debug.Log("Level '" + name + "' couldn't be loaded because it has not been added to the build settings."); return; }
			foreach (var g in objects.Where(g => g.transform.parent == null && !g.keep).ToList()) Kill(g);
			loadedScene = name;
			scenes[name]();
		}

		public static void Tap() { tapped = true; }
		public static GameObject Find(string name)
		{
			return objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy) ?? objects.FirstOrDefault(g => g.name == name);
		}
		public static IEnumerable<GameObject> All { get { return objects.Where(g => !g.destroyed); } }

		// a template that is not in the scene (a prefab): it never runs and is not found
		public static GameObject Prefab(GameObject g)
		{
			foreach (Transform t in Tree(g.transform)) objects.Remove(t.gameObject);
			g.prefab = true;
			return g;
		}

		static IEnumerable<Transform> Tree(Transform t) { return new[] { t }.Concat(t.children.SelectMany(Tree)); }

		public static void Run(float seconds) { for (int n = (int)Math.Round(seconds / frameTime); n > 0 && !quit; n--) Frame(); }

		public static void Frame()
		{
			// The step is fixed at 1/30 s, whereas Unity's deltaTime is the measured length of the
			// last frame.
			Time.deltaTime = frameTime;
			Time.time += frameTime;
			foreach (var a in later.Where(a => a.Item1 <= Time.time).ToList()) { later.Remove(a); a.Item2(); }
			var live = StartPending();
			void Call(string m) { foreach (var b in live.Where(b => b.started && b.enabled && b.gameObject.activeInHierarchy && !b.destroyed)) b.Call(m); }
			foreach (var r in objects.Where(g => g.activeInHierarchy).Select(g => g.GetComponent<Rigidbody>()).Where(r => r != null && r.enabled).ToList())
				r.Move(frameTime);
			// The stub never calls FixedUpdate; Unity calls it on enabled scripts at each physics
			// step.
			Call("Update");
			tapped = false; swipe = 0;
			foreach (var co in coroutines.ToList())
			{
				if (co.done || co.owner.destroyed || !co.owner.gameObject.activeInHierarchy) { co.done = true; continue; }
				if (Time.time >= co.waitUntil) Step(co);
			}
			coroutines.RemoveAll(c => c.done);
			Call("LateUpdate");
			foreach (var d in destroyQueue.Where(d => d.Item2 <= Time.time).ToList())
			{
				destroyQueue.Remove(d);
				if (d.Item1 is GameObject g) Kill(g);
				else if (d.Item1 is Component c) { c.destroyed = true; c.gameObject.components.Remove(c); }
			}
			if (pendingScene != null) { string s = pendingScene; pendingScene = null; LoadScene(s); }
		}

		// Awake, then Start, for the scripts of active objects that have not had them yet (before a frame, or a click)
		public static List<MonoBehaviour> StartPending()
		{
			var live = objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
			foreach (var b in live.Where(b => !b.awoken)) { b.awoken = true; b.Call("Awake"); }
			foreach (var b in live.Where(b => !b.started && b.enabled && !b.destroyed)) { b.started = true; b.Call("Start"); }
			return live;
		}

		static void Kill(GameObject g)
		{
			foreach (Transform t in Tree(g.transform).ToList())
			{
				t.gameObject.destroyed = true;
				foreach (var c in t.gameObject.components) c.destroyed = true;
				objects.Remove(t.gameObject);
			}
			g.transform.parent?.children.Remove(g.transform);
		}

		internal static void Step(Coroutine co)
		{
			bool more;
			try { more = co.routine.MoveNext(); }
			catch (Exception e) { Error(e); more = false; }
			if (!more) { co.done = true; return; }
			co.waitUntil = co.routine.Current is WaitForSeconds w ? Time.time + w.seconds : 0;
		}

		// raised by the host when two objects touch: both sides hear it, as do the objects holding their Rigidbodies
		public static void Trigger(string kind, GameObject trigger, GameObject other)
		{
			string m = "OnTrigger" + char.ToUpper(kind[0]) + kind.Substring(1);
			Tell(trigger, m, Collider.Of(other));
			Tell(other, m, Collider.Of(trigger));
		}

		public static void Bump(GameObject a, GameObject b)
		{
			Tell(a, "OnCollisionEnter", new Collision { transform = b.transform });
			Tell(b, "OnCollisionEnter", new Collision { transform = a.transform });
		}

		static void Tell(GameObject g, string method, object arg)
		{
			var targets = new List<GameObject> { g };
			for (Transform t = g.transform.parent; t != null; t = t.parent)
				if (t.GetComponent<Rigidbody>() != null) { targets.Add(t.gameObject); break; }
			foreach (var b in targets.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList()) b.Call(method, arg);
		}
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		/// <summary>
		/// This returns game time advanced by frames, whereas Unity counts real seconds since
		/// start-up.
		/// </summary>
		public static float realtimeSinceStartup { get { return time; } }
	}

	public struct Touch
	{
		public Vector2 position { get; internal set; }
		public Vector2 deltaPosition { get; internal set; }
		public TouchPhase phase { get; internal set; }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
	public enum KeyCode { None, A = 97 }

	public static class Input
	{
		public static bool GetMouseButtonDown(int button) { return button == 0 && Host.tapped; }
		/// <summary>
		/// The stub always answers false, whereas Unity reports the key's real state.
		/// </summary>
		public static bool GetKeyDown(KeyCode key) { return false; }
		public static Vector3 acceleration { get { return Host.tilt; } }
		// a swipe on the right part of the screen, as the host's "swipe" gives it for one frame
		public static int touchCount { get { return Host.swipe != 0 ? 1 : 0; } }
		public static Touch GetTouch(int index)
		{
			// The index is ignored: the one touch always sits at 70% of the width and moves by the
			// host's swipe.
			return new Touch { position = new Vector2(Screen.width * 0.7f, Screen.height / 2), deltaPosition = new Vector2(Host.swipe, 0), phase = TouchPhase.Moved };
		}
	}

	public static class Screen
	{
		/// <summary>
		/// The stub fixes the screen at 800×480, whereas Unity gives the device's screen size.
		/// </summary>
		public static int width { get { return 800; } }
		public static int height { get { return 480; } }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public class AsyncOperation
	{
		internal string scene;
		public bool isDone { get { return Host.loadedScene == scene && Host.pendingScene == null; } }
		public float progress { get { return isDone ? 1 : 0; } }
	}

	public static class Application
	{
		public static AsyncOperation LoadLevelAsync(string levelName)
		{
			Host.pendingScene = levelName;
			return new AsyncOperation { scene = levelName };
		}
		// no browser here: the address is printed
		public static void OpenURL(string url) { Host.openedUrls.Add(url); Console.WriteLine("OpenURL " + url); }
		public static void Quit() { Host.quit = true; }
		public static string streamingAssetsPath { get { return Settings.Path("UNITY_STREAMING_ASSETS", "StreamingAssets"); } }
	}

	static class Settings
	{
		public static string Path(string variable, string name)
		{
			return Environment.GetEnvironmentVariable(variable) ?? System.IO.Path.Combine(System.IO.Path.GetTempPath(), "racing_game", name);
		}
	}

	// kept in a text file (UNITY_PREFS_FILE), one "key<TAB>type<TAB>value" a line
	public static class PlayerPrefs
	{
		internal static Dictionary<string, object> values;
		static string file { get { return Host.PrefsFile; } }

		static Dictionary<string, object> All
		{
			get
			{
				if (values != null) return values;
				values = new Dictionary<string, object>();
				if (File.Exists(file))
					foreach (var l in File.ReadAllLines(file).Select(l => l.Split('\t')).Where(p => p.Length == 3))
						values[l[0]] = l[1] == "i" ? int.Parse(l[2]) : l[1] == "f" ? float.Parse(l[2], System.Globalization.CultureInfo.InvariantCulture) : (object)l[2].Replace("\\n", "\n");
				return values;
			}
		}

		public static int GetInt(string key, int defaultValue = 0) { return All.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
		public static float GetFloat(string key, float defaultValue = 0) { return All.TryGetValue(key, out object v) && v is float f ? f : defaultValue; }
		public static string GetString(string key, string defaultValue = "") { return All.TryGetValue(key, out object v) && v is string s ? s : defaultValue; }
		public static bool HasKey(string key) { return All.ContainsKey(key); }
		public static void SetInt(string key, int value) { All[key] = value; }
		public static void SetFloat(string key, float value) { All[key] = value; }
		public static void SetString(string key, string value) { All[key] = value; }
		public static void DeleteAll() { All.Clear(); }
		public static void Save()
		{
			Directory.CreateDirectory(System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(file)));
			File.WriteAllLines(file, All.Select(p => p.Key + "\t" + (p.Value is int ? "i" : p.Value is float ? "f" : "s") + "\t" +
				(p.Value is float f ? f.ToString("R", System.Globalization.CultureInfo.InvariantCulture) : p.Value.ToString().Replace("\n", "\\n"))));
		}
	}

	// reads the game's Resources folder, shipped beside the build
	public static class Resources
	{
		public static Object Load(string path, Type systemTypeInstance)
		{
			// The type argument is ignored and only a .txt file becomes a TextAsset, whereas Unity
			// loads any asset type from Resources.
			string f = System.IO.Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt");
			return File.Exists(f) ? new TextAsset { text = File.ReadAllText(f) } : null;
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute { }
}
