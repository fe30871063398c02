// Drives the game as the start does: a new world from empty PlayerPrefs, the player's commands, what the screen shows.
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Play
{
	public static string folder;

	// a new world on the splash scene, with its own PlayerPrefs file and streamingAssets folder
	public static void Fresh(bool keepPrefs = false)
	{
		if (!keepPrefs) folder = Directory.CreateTempSubdirectory("racing_test").FullName;
		Environment.SetEnvironmentVariable("UNITY_PREFS_FILE", Path.Combine(folder, "PlayerPrefs.txt"));
		Environment.SetEnvironmentVariable("UNITY_STREAMING_ASSETS", Path.Combine(folder, "StreamingAssets"));
		// the statics a new process starts with, that an unfinished race or an open dialog would leave behind
		totalALL.isDialogue_money = totalALL.isShopping = totalALL.isModifying = totalALL.is_introduce_car = false;
		scene01_control.canCount_gameTime000 = pauseGameBtn.showFace = lastLap_tip.NeedShow = chooseMap02.show_face = false;
		scene01_control.gameDuration = 0;
		Phone.billing_answer = "0";
		Phone.pay_codes.Clear();
		Player.Boot();
	}

	// from the splash to the menu scene's title screen
	public static void Menu(bool keepPrefs = false)
	{
		Fresh(keepPrefs);
		Do("tap", "wait 1");
	}

	public static void Do(params string[] commands)
	{
		foreach (var c in commands) Player.Do(c);
	}

	public static GameObject Find(string name) { return Player.Find(name); }
	public static bool Shown(string name) { return Host.Find(name) is GameObject g && g.activeInHierarchy; }
	public static string Text(string name) { return Find(name).GetComponent<UILabel>().text; }
	public static void NoErrors() { Assert.Empty(Host.errors); }
}
