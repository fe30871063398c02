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
		// keepPrefs reuses the last folder, so the new world reads the prefs the last one saved,
		// as a relaunch would.
		if (!keepPrefs) folder = Directory.CreateTempSubdirectory("racing_test").FullName;
		// Each test gets its own prefs file and streaming folder, so one test's saves never reach
		// another's.
		Environment.SetEnvironmentVariable("UNITY_PREFS_FILE", Path.Combine(folder, "PlayerPrefs.txt"));
		Environment.SetEnvironmentVariable("UNITY_STREAMING_ASSETS", Path.Combine(folder, "StreamingAssets"));
		// the statics a new process starts with, that an unfinished race or an open dialog would leave behind
		totalALL.isDialogue_money = totalALL.isShopping = totalALL.isModifying = totalALL.is_introduce_car = false;
		scene01_control.canCount_gameTime000 = pauseGameBtn.showFace = lastLap_tip.NeedShow = chooseMap02.show_face = false;
		scene01_control.gameDuration = 0;
		// Unpaid by default; a test that wants a paid answer sets "1" itself.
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

	// the title screen, then the launch gift taken: the map screen on map 1 (the map and car shown outlive a world)
	public static void MapScreen(bool keepPrefs = false)
	{
		Menu(keepPrefs);
		Do("click Panel_title btn_startGame", "wait 0.1", "click Panel_Give_money btn_return");
		// The map shown outlives the world. At most 8 steps back (one per map) return it to map 1.
		for (int i = 0; i < 8 && chooseMap02.current_showMap > 1; i++) Do("click Panel_chooseMap02 lastMap_button");
	}

	// from the map screen on an owned map to the car screen on car 1
	public static void CarScreen()
	{
		Do("click Panel_chooseMap02 chooseMap_button");
		// The car arrows wrap over the 9 cars, so at most 9 steps reach car 1.
		for (int i = 0; i < 9 && chooseCar02.current_showCar != 1; i++) Do("click Panel_chooseCar nextCar_button");
	}

	public static void Do(params string[] commands)
	{
		foreach (var c in commands) Player.Do(c);
	}

	public static GameObject Find(string name) { return Player.Find(name); }
	/// <summary>
	/// A name that is not found counts as not shown.
	/// </summary>
	public static bool Shown(string name) { return Host.Find(name) is GameObject g && g.activeInHierarchy; }
	public static string Text(string name) { return Find(name).GetComponent<UILabel>().text; }
	public static void NoErrors() { Assert.Empty(Host.errors); }
}
