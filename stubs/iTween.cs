// Stand-in for iTween (the tweening library): MoveTo, MoveBy and ScaleBy really move or scale the object over the
// given time (linear), with "delay" and loopType "pingPong"; one component a tween, replaced by a new one of its kind, removed when it ends.
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	Vector3 from, to;
	bool scale, relative, pingPong, begun;
	float time, delay, elapsed;

	public static Hashtable Hash(params object[] args)
	{
		var h = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) h[args[i]] = args[i + 1];
		return h;
	}

	// to a place, or (relative) by an amount or scale factor from where the object stands when the tween begins
	static void Add(GameObject target, bool scale, bool relative, Vector3 to, float time, float delay = 0, bool pingPong = false)
	{
		foreach (iTween old in target.GetComponents(typeof(iTween)))
			if (old.scale == scale) Destroy(old);	// a new tween of the same kind replaces the running one
		var t = target.AddComponent<iTween>();
		t.scale = scale;
		t.relative = relative;
		t.to = to;
		t.time = time;
		t.delay = delay;
		t.pingPong = pingPong;
	}

	public static void MoveTo(GameObject target, Vector3 position, float time) { Add(target, false, false, position, time); }
	public static void MoveBy(GameObject target, Vector3 amount, float time) { Add(target, false, true, amount, time); }
	public static void ScaleBy(GameObject target, Vector3 amount, float time) { Add(target, true, true, amount, time); }
	public static void ScaleBy(GameObject target, Hashtable args)
	{
		var amount = new Vector3(F(args, "x", 1), F(args, "y", 1), F(args, "z", 1));
		Add(target, true, true, amount, F(args, "time", 1), F(args, "delay", 0), (string)args["loopType"] == "pingPong");
	}

	static float F(Hashtable h, string key, float d) { return h.ContainsKey(key) ? System.Convert.ToSingle(h[key]) : d; }

	void Update()
	{
		elapsed += Time.deltaTime;
		float t = time <= 0 ? 1 : (elapsed - delay) / time;
		if (t < 0) return;
		if (!begun)
		{
			begun = true;
			from = scale ? transform.localScale : transform.position;
			if (relative) to = scale ? Vector3.Scale(from, to) : from + to;
		}
		if (pingPong) { t %= 2; if (t > 1) t = 2 - t; }
		Vector3 v = Vector3.Lerp(from, to, t);
		if (scale) transform.localScale = v; else transform.position = v;
		if (!pingPong && t >= 1) Destroy(this);
	}
}
