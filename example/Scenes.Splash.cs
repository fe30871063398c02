// The splash scene: the spinning wheels, the blinking "touch to continue" and the loading sign.
using UnityEngine;

public static partial class Player
{
	static void Splash()
	{
		var root = Obj("Splash_UI", null, null, typeof(Splash), typeof(get_base_time_for_Splash));
		Label(Obj("touchScreen_continue", root), "触摸屏幕继续");
		Label(Obj("loading", root), "加载中...").SetActive(false);
		var wheels = new[] { Obj("Wheel_front", root, null, typeof(rotate_wheel)), Obj("Wheel_back", root, null, typeof(rotate_wheel)) };
		foreach (var w in wheels) w.GetComponent<rotate_wheel>().enabled = false;
		root.GetComponent<Splash>().Wheels = wheels;
	}

	static GameObject Label(GameObject g, string text)
	{
		(g.GetComponent<UILabel>() ?? g.AddComponent<UILabel>()).text = text;
		return g;
	}
}
