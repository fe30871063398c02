// Unity's part: the scene loader with a builder per scene name, the Inspector's wiring, the frame loop at 1/30 s and
// the player's commands.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static partial class Player
{
	static Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

	// a new world on the splash scene
	public static void Boot()
	{
		Host.Reset();
		prefabs.Clear();
		Scene("Splash", Splash);
		Scene("scene_firstOK01", Menu);
		Scene("nullForSecne", () => { });
		foreach (var track in new[] { "Saidao1", "Saidao2", "Saidao4", "Saidao5", "Saidao6", "Saidao9" })
		{
			Scene(track + "_test_suc_ok", Race);
			Scene(track + "_R_test_suc_ok", Race);
		}
		Scene("Saidao7_big_test_suc_ok", Race);
		Scene("Saidao8_big_test_suc_ok", Race);
		Host.LoadScene("Splash");
	}

	// a builder, then the Inspector: a public field left unassigned gets the scene object (or prefab) of its name
	static void Scene(string name, Action build)
	{
		Host.RegisterScene(name, () =>
		{
			var before = new HashSet<GameObject>(Host.All);
			build();
			foreach (var b in Host.All.Where(g => !before.Contains(g)).Concat(prefabs.Values).SelectMany(g => g.GetComponents(typeof(MonoBehaviour))).Cast<MonoBehaviour>())
				foreach (var f in b.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
				{
					if (f.GetValue(b) as UnityEngine.Object || (f.FieldType != typeof(GameObject) && !f.FieldType.IsSubclassOf(typeof(Component)))) continue;
					GameObject g = Host.Find(f.Name) ?? (prefabs.ContainsKey(f.Name) ? prefabs[f.Name] : null);
					if (g != null) f.SetValue(b, f.FieldType == typeof(GameObject) ? (object)g : g.GetComponent(f.FieldType));
				}
		});
	}

	// an object under a parent, with a tag and scripts
	static GameObject Obj(string name, GameObject parent = null, string tag = null, params Type[] scripts)
	{
		var g = new GameObject(name);
		if (tag != null) g.tag = tag;
		if (parent != null) g.transform.parent = parent.transform;
		foreach (var t in scripts) g.AddComponent(t);
		return g;
	}

	static GameObject Prefab(string name, params Type[] scripts)
	{
		return prefabs[name] = Host.Prefab(Obj(name, null, null, scripts));
	}

	public static void Do(string line)
	{
		string[] a = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (a.Length == 0 || a[0].StartsWith("#")) return;
		Host.StartPending();
		switch (a[0])
		{
			case "tap": Host.Tap(); break;
			case "click": Find(a[1]).SendMessage(a[2], a.Length > 3 ? Find(a[3]) : null); break;
			case "type":
				var input = Find(a[1]).GetComponent<UIInput>();
				input.text = string.Join(" ", a.Skip(2));
				(input.eventReceiver ?? input.gameObject).SendMessage(input.functionName);
				break;
			case "scroll": Find(a[1]).GetComponent<UIScrollBar>().scrollValue = F(a[2]); break;
			case "tilt": Host.tilt = new Vector3(F(a[1]), 0, 0); break;
			case "swipe": Host.swipe = F(a[1]); break;
			case "trigger": Host.Trigger(a[1], Find(a[2]), Find(a[3])); break;
			case "bump": Host.Bump(Find(a[1]), Find(a[2])); break;
			case "wait": Host.Run(F(a[1])); return;
			case "screen": Console.WriteLine(Screen()); return;
			case "prefs": PlayerPrefs.Save(); Console.WriteLine(System.IO.File.ReadAllText(Host.PrefsFile)); return;
			case "quit": Host.quit = true; return;
			default: Console.WriteLine("unknown command: " + a[0]); return;
		}
		Host.Frame();
	}

	static float F(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	// the car is found by its tag (the player's car is a copy of a prefab), anything else by its name
	public static GameObject Find(string name)
	{
		GameObject g = name == "car" ? GameObject.FindWithTag("carPlayer") : Host.Find(name);
		if (g == null) throw new ArgumentException("no object named " + name);
		return g;
	}

	// what the player sees: the screen number, the panels shown, every visible label, the coins
	public static string Screen()
	{
		var s = new System.Text.StringBuilder();
		s.AppendLine("scene " + Host.loadedScene + "  screen " + totalALL.Show_only_one_scene + "  coins " + totalALL.your_money);
		s.AppendLine("shown: " + string.Join(" ", Host.All.Where(g => g.activeInHierarchy && g.name.StartsWith("Panel")).Select(g => g.name)));
		foreach (var g in Host.All.Where(g => g.activeInHierarchy && g.activeSelf))
		{
			var l = g.GetComponent<UILabel>();
			if (l != null && l.enabled && l.text != "") s.AppendLine("  " + g.name + ": " + l.text);
		}
		return s.ToString().TrimEnd();
	}
}
