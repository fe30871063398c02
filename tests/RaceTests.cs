/*
 * Plays races on map 1 with car 1 and checks driving, the countdown, laps and places, rewards,
 * pause, cameras, the banner and road streaming. Race starts a new world and goes through the map
 * and car screens, running any garage commands on the way. It then waits 6.5 s for the countdown
 * before pressing the throttle. Laps are driven by trigger commands on checkpoint boxes 30, 60 and
 * 0, and a lap counts only when all three come in that order. Speed is the forward part of the
 * car's Rigidbody velocity, so reversing gives a negative value.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RaceTests
{
	static GameObject Car { get { return Play.Find("car"); } }
	static float Speed { get { return Vector3.Dot(Car.GetComponent<Rigidbody>().velocity, Car.transform.forward); } }
	/// <summary>
	/// AI_car1's constraints show whether the AI cars are still held at the start.
	/// </summary>
	static RigidbodyConstraints AI { get { return Play.Find("AI_car1").GetComponent<Rigidbody>().constraints; } }

	// a new launch, map 1, car 1, the start (and GO)
	static void Race(bool go = true, params string[] garage)
	{
		Play.MapScreen();
		Play.CarScreen();
		// Garage commands run on the car screen before the start button, so their upgrades are on
		// the car that races.
		Play.Do(garage);
		Play.Do("click Panel_chooseCar chooseCar_Btn");
		// 6.5 s passes the countdown, which the first test sees end within 7 s.
		if (go) Play.Do("wait 6.5", "click Panel_gameBtn ButtonPress_throttle_Forward");
	}

	static void Lap(string who, int laps = 1)
	{
		// One lap, for the named car, is box 30, then box 60, then box 0.
		for (int i = 0; i < laps; i++) Play.Do("trigger stay checkpoint_box30 " + who, "trigger stay checkpoint_box60 " + who, "trigger stay checkpoint_box0 " + who);
	}

	// 3 laps and the line; the player's finish opens the results
	static void Finish(string who)
	{
		// The first box 0 starts lap 1 (the label reads 1/3 after it), and three full laps bring
		// box 0 to four passes before the finish line is entered.
		Play.Do("trigger stay checkpoint_box0 " + who);
		Lap(who, 3);
		Play.Do("trigger enter finish_line " + who, "wait 0.1");
	}

	[Fact]
	public void Start_puts_the_car_on_its_slot_counts_down_and_releases_AIs_and_timer_at_GO()
	{
		Race(go: false);
		Assert.True(Play.Shown("Panel_loading"));
		Play.Do("wait 0.1");
		Assert.False(Play.Shown("Panel_loading"));
		// bornPoint3 goes with body size 3, the default.
		Assert.Equal(Play.Find("bornPoint3").transform.position, Car.transform.position);	// body size 3
		Assert.Equal(RigidbodyConstraints.FreezeAll, AI);
		string seen = "";
		// 70 steps of 0.1 s poll the countdown. A label's text is appended when it is shown,
		// unless it is the text last appended, so 3, 2, 1 and GO! build "321GO!".
		for (int i = 0; i < 70; i++)
		{
			Play.Do("wait 0.1");
			foreach (var n in new[] { "startnb3", "startnb2", "startnb1", "start" })
				if (Play.Shown(n) && !seen.EndsWith(Play.Text(n))) seen += Play.Text(n);
			// Fewer than 6 characters means GO! has not shown yet, and until then the timer must
			// stay at 0:00:00.
			if (seen.Length < 6) Assert.Equal("0:00:00", Play.Text("game_time"));
		}
		Assert.Equal("321GO!", seen);
		Assert.Equal(RigidbodyConstraints.None, AI);
		Assert.NotEqual("0:00:00", Play.Text("game_time"));
		Play.NoErrors();
	}

	[Fact]
	public void Throttle_brake_reverse_and_tilt_drive_the_car_only_after_GO_and_a_better_car_is_faster()
	{
		Race(go: false);
		// The throttle pressed 2 s into the countdown leaves the car on its slot.
		Play.Do("click Panel_gameBtn ButtonPress_throttle_Forward", "wait 2");	// too early: nothing
		Assert.Equal(Play.Find("bornPoint3").transform.position, Car.transform.position);
		// 7 s in all passes GO. Two seconds of throttle give a speed of 10 to 14, and five more
		// reach the top speed of 25.
		Play.Do("wait 5", "click Panel_gameBtn ButtonPress_throttle_Forward", "wait 2");
		Assert.InRange(Speed, 10, 14);
		Play.Do("wait 5");
		Assert.Equal(25, Speed, 2);
		// One second of full tilt turns the car to 55–65 degrees of yaw.
		Play.Do("tilt 1", "wait 1", "tilt 0");
		Assert.InRange(Car.transform.eulerAngles.y, 55, 65);
		// 1.5 s of brake stops the car, and 3 s of reverse gives -7.5.
		Play.Do("click Panel_gameBtn ButtonRelease_throttle_forward", "click Panel_gameBtn ButtonPress_brake", "wait 1.5");
		Assert.Equal(0, Speed);
		Play.Do("click Panel_gameBtn ButtonRelease_brake", "click Panel_gameBtn ButtonPress_throttle_Back", "wait 3");
		Assert.Equal(-7.5, Speed, 2);
		// While paused, releasing the reverse and waiting 1 s must leave both position and speed
		// unchanged.
		Play.Do("click Panel_gameBtn Button_menuPause");
		var at = Car.transform.position;
		Play.Do("click Panel_gameBtn ButtonRelease_throttle_back", "wait 1");
		Assert.Equal(at, Car.transform.position);
		Assert.Equal(-7.5, Speed, 2);

		// A second race in the same test, with one MaxSpeed level bought in the garage, tops out
		// at 27.5 instead of 25.
		Race(true, "click Panel_chooseCar Btn_go_to_modifying", "click Panel_Car_modify Btn_MaxSpeed_level_Up", "click Panel_chooseCar btn_return_from_modifying");
		Play.Do("wait 8");
		Assert.Equal(27.5, Speed, 2);
		Car.GetComponent<Rigidbody>().velocity += Vector3.up * -5;	// off a drop: what gravity gives is kept
		Play.Do("wait 0.1");
		Assert.Equal(-5, Car.GetComponent<Rigidbody>().velocity.y, 2);
		Play.NoErrors();
	}

	[Fact]
	public void NO2_is_offered_without_the_kit_and_a_boost_spends_a_charge_and_fills_the_bar()
	{
		Race();
		// With no kit, the NO2 button opens the offer and freezes the car's Rigidbody while it is
		// open.
		Play.Do("click Panel_gameBtn Button_accel");
		Assert.True(Play.Shown("Panel_DanQi_modify"));
		Assert.Equal(RigidbodyConstraints.FreezeAll, Car.GetComponent<Rigidbody>().constraints);
		Phone.billing_answer = "1";
		Play.Do("click Panel_DanQi_modify Button_yes_modify", "wait 1");
		Assert.False(Play.Shown("Panel_DanQi_modify"));
		Assert.Equal("1", Play.Text("air_Num"));
		// A boost spends the single charge: the count hides, and the bar and speed popup appear.
		Play.Do("click Panel_gameBtn Button_accel", "wait 0.1");
		Assert.True(Play.Shown("ShowProgress_07") && Play.Shown("velocity_prefab(Clone)"));
		Assert.False(Play.Shown("air_Num"));
		Play.Do("wait 2");
		Assert.True(Speed > 20);	// the throttle alone gives 12 by now
		Play.Do("wait 1.5");
		Assert.False(Play.Shown("ShowProgress_01"));
		// Entering NO2_cube gives back one charge.
		Play.Do("trigger enter NO2_cube car", "wait 0.1");
		Assert.Equal("1", Play.Text("air_Num"));
		Play.NoErrors();
	}

	[Fact]
	public void Boxes_count_laps_and_place_the_last_lap_blinks_and_a_wrong_way_car_is_put_back()
	{
		Race();
		// One pass of box 0 gives lap 1/3 and 1st of 6.
		Play.Do("trigger stay checkpoint_box0 car", "wait 0.1");
		Assert.Equal("1/3 1/6", Play.Text("updateMyLap_label") + " " + Play.Text("updateMyRank_label"));
		// AI_car1 makes box 0 and one full lap, one pass ahead of the car, which drops to 2/6.
		Play.Do("trigger stay checkpoint_box0 AI_car1");
		Lap("AI_car1");
		Play.Do("wait 0.1");
		Assert.Equal("2/6", Play.Text("updateMyRank_label"));
		// Two laps and the finish line take the car to 3/3 and back to 1/6. They also show the
		// last-lap tip, which is gone 3.5 s later.
		Lap("car", 2);
		Play.Do("trigger enter finish_line car", "wait 0.1");
		Assert.Equal("3/3 1/6", Play.Text("updateMyLap_label") + " " + Play.Text("updateMyRank_label"));
		Assert.True(Play.Shown("lastLap_Tip"));
		Play.Do("wait 3.5");
		Assert.False(Play.Shown("lastLap_Tip"));

		// Four seconds of full tilt turn the car round, and held in box 30 it shows the wrong-way
		// sign within 2.1 s.
		Play.Do("tilt 1", "wait 4", "tilt 0", "trigger stay checkpoint_box30 car", "wait 2.1");
		Assert.True(Play.Shown("signOF_opposite_Button"));
		// After the car leaves the box and 8.5 s pass, it is set back 3 units above box 30.
		Play.Do("trigger exit checkpoint_box30 car", "wait 8.5");
		var box = Play.Find("checkpoint_box30").transform;
		Assert.True(Vector3.Distance(box.position + Vector3.up * 3, Car.transform.position) < 1);
		// Another pass through box 30 clears the sign, and 3 s of driving takes the car over 10
		// away. Button_Reborn then puts it back at the same point.
		Play.Do("trigger stay checkpoint_box30 car", "trigger exit checkpoint_box30 car", "wait 3");
		Assert.False(Play.Shown("signOF_opposite_Button"));
		Assert.True(Vector3.Distance(box.position + Vector3.up * 3, Car.transform.position) > 10);
		Play.Do("click Panel_gameBtn Button_Reborn", "wait 0.3");
		Assert.True(Vector3.Distance(box.position + Vector3.up * 3, Car.transform.position) < 1);
		Play.NoErrors();
	}

	[Fact]
	public void Finish_shows_all_six_adds_and_saves_the_coins_and_keeps_the_best_time_for_the_map_screen()
	{
		Race();
		// AI_car2 finishes first, so the car is second. Row 1 holds a name other than the player's
		// label, row 2 the player, and rows 3 to 6 the four unfinished cars.
		Finish("AI_car2");
		Play.Do("wait 1");
		// Coins are read after the AI's finish, so only the car's own rewards are counted.
		int coins = totalALL.your_money;
		Finish("car");
		Assert.True(Play.Shown("Panel_PaiMing"));
		Assert.False(Play.Shown("Panel_gameBtn"));
		Assert.DoesNotContain(Play.Text("PaiMing_name1"), new[] { "", "玩家" });
		Assert.Equal("玩家", Play.Text("PaiMing_name2"));
		Assert.Equal(4, Enumerable.Range(3, 4).Count(i => Play.Text("PaiMing_time" + i) == "失败..."));
		Assert.True(Play.Shown("point_to_wanjia2"));
		Assert.Equal("金币: [00ffff]+25", Play.Text("PaiMing_income2"));
		Assert.Equal(coins + 25 + 100 + 88, totalALL.your_money);	// 2nd on map 1, the "second" and "challenge yourself" achievements
		Assert.Equal(totalALL.your_money, PlayerPrefs.GetInt("your_money"));
		// The shown time is saved as map 1's best and, after btn_sure, appears on the map screen.
		string best = Play.Text("PaiMing_time2");
		Assert.Equal(best, PlayerPrefs.GetString("mapbestTimeString01"));
		Play.Do("click Panel_PaiMing btn_sure", "wait 0.2");
		Assert.Equal(best, Play.Text("Label_bestTime_new"));
		Play.NoErrors();
	}

	[Fact]
	public void In_race_achievements_pay_once_each()
	{
		Race();
		int coins = totalALL.your_money;
		// Box 0, the finish line and two bumps on AI_car3, all in one go, bring up three
		// achievement popups.
		Play.Do("trigger stay checkpoint_box0 car", "trigger enter finish_line car", "bump car AI_car3", "bump car AI_car3", "wait 0.1");
		Assert.True(new[] { "newComer", "first_get_first", "man_of_man" }.All(a => Play.Shown(a + "_prefab(Clone)")));
		// Leaving box 60 and pressing Button_Reborn puts the car back on the jump, which shows two
		// more popups.
		Play.Do("trigger stay checkpoint_box30 car", "trigger stay checkpoint_box60 car", "trigger exit checkpoint_box60 car", "click Panel_gameBtn Button_Reborn", "wait 0.5");
		Assert.True(Play.Shown("repostion_prefab(Clone)") && Play.Shown("fly_prefab(Clone)"));	// put back on the jump
		Play.Do("trigger stay checkpoint_box0 car");
		Lap("car", 2);
		Play.Do("trigger enter finish_line car", "wait 0.1");
		Assert.True(Play.Shown("First_prefab(Clone)"));
		Assert.Equal(coins + 50 * 5 + 50 + 150 + 88, totalALL.your_money);	// five signs, 1st place on map 1, first place sign, challenge
		Play.NoErrors();
	}

	[Fact]
	public void Camera_toggle_cycles_far_near_and_the_cars_own()
	{
		Race();
		var follow = Play.Find("mainCamera").GetComponent<SmoothFollow>();
		var own = Car.transform.Find("toggle_Camera").GetComponent<Camera>();
		// The start view follows at distance 12 and height 8 with the car camera off. Each toggle,
		// 0.6 s apart, goes to near (11, 3.5), then to the car's own camera with the main camera
		// hidden, then back to far.
		Assert.Equal((12f, 8f, false), (follow.distance, follow.height, own.enabled));
		Play.Do("click Panel_gameBtn Button_toggle_Camera", "wait 0.6");
		Assert.Equal((11f, 3.5f), (follow.distance, follow.height));
		Play.Do("click Panel_gameBtn Button_toggle_Camera", "wait 0.6");
		Assert.True(own.enabled && !Play.Shown("mainCamera"));
		Play.Do("click Panel_gameBtn Button_toggle_Camera", "wait 0.6");
		Assert.True(!own.enabled && Play.Shown("mainCamera") && follow.distance == 12);
		Play.NoErrors();
	}

	[Fact]
	public void Pause_freezes_the_race_and_offers_settings_restart_and_quit()
	{
		Race();
		Play.Do("trigger stay checkpoint_box0 car", "wait 1", "click Panel_gameBtn Button_menuPause");
		// The time read on pause must not change over 2 s, and the brake pressed meanwhile is
		// ignored.
		string time = Play.Text("game_time");
		Play.Do("click Panel_gameBtn ButtonPress_brake", "wait 2");
		Assert.True(Play.Shown("pause_GameBtn"));
		Assert.Equal(time, Play.Text("game_time"));
		Play.Do("click pause_GameBtn Button_to_Setup", "wait 0.1");
		Assert.True(Play.Shown("Panel_gameSetup"));
		// Settings opened from pause close with the map screen's own return button, which leaves
		// the map screen hidden.
		Play.Do("click Panel_chooseMap02 btn_Return_gameSetup", "wait 0.1");
		Assert.False(Play.Shown("Panel_gameSetup") || Play.Shown("Panel_chooseMap02"));
		Play.Do("click pause_GameBtn Button_back_to_Game", "wait 0.5");
		Assert.False(Play.Shown("pause_GameBtn"));
		Assert.True(Speed > 5);	// the brake pressed while paused was ignored
		Play.Do("click Panel_gameBtn Button_menuPause", "click pause_GameBtn Button_to_restart_Ask", "wait 0.1");
		Assert.True(Play.Shown("Panel_reStartGameRace_Ask"));
		// After 1.6 s the restart has the car on its slot, the timer at 0:00:00, lap 1/3 and the
		// countdown at 3.
		Play.Do("click Panel_reStartGameRace_Ask btn_yes_reStart_GameRace", "wait 1.6");
		Assert.Equal(Play.Find("bornPoint3").transform.position, Car.transform.position);
		Assert.Equal("0:00:00 1/3 3", Play.Text("game_time") + " " + Play.Text("updateMyLap_label") + " " + Play.Text("startnb3"));
		Assert.True(Play.Shown("startnb3") && !Play.Shown("pause_GameBtn"));
		// Box 0, the line and two laps reach the last lap and set NeedShow. Quitting must clear it
		// and load the menu with the map screen and its showcase camera.
		Play.Do("wait 5", "trigger stay checkpoint_box0 car", "trigger enter finish_line car");
		Lap("car", 2);
		Play.Do("trigger enter finish_line car");
		Assert.True(lastLap_tip.NeedShow);	// the last lap's tip blinks, until the race is quit
		Play.Do("click Panel_gameBtn Button_menuPause", "click pause_GameBtn Button_back_to_MainMenu", "wait 0.1");
		Assert.True(Play.Shown("Panel_quitGameRace_Ask"));
		Play.Do("click Panel_quitGameRace_Ask btn_yes_quitGameRace", "wait 0.2");
		Assert.Equal("nullForSecne", Host.loadedScene);
		Assert.True(Play.Shown("Panel_chooseMap02") && Play.Shown("camera_for_showCar") && !Play.Shown("mainCamera"));
		Assert.False(lastLap_tip.NeedShow);
		Play.NoErrors();
	}

	[Fact]
	public void Banner_shows_while_loading_and_on_results_only()
	{
		Race(go: false);
		// The banner shows during loading and the countdown, hides once racing starts, and shows
		// on the results. Replay and the menu button hide it again.
		Assert.True(Phone.banner_visible);
		Play.Do("wait 6.5");
		Assert.False(Phone.banner_visible);
		Finish("car");
		Assert.True(Phone.banner_visible);
		Play.Do("click Panel_PaiMing btn_replay", "wait 0.1");
		Assert.False(Phone.banner_visible || Play.Shown("PaiMing_title"));
		Assert.True(Play.Shown("Panel_gameBtn"));
		Play.Do("wait 6.5", "click Panel_gameBtn ButtonPress_throttle_Forward");
		Finish("car");
		Assert.True(Phone.banner_visible);
		Play.Do("click Panel_PaiMing btn_Menu", "wait 0.2");
		Assert.False(Phone.banner_visible);
		Assert.True(Play.Shown("Panel_chooseMap02"));
		Play.NoErrors();
	}

	[Fact]
	public void Road_pieces_come_at_the_start_and_once_per_streaming_trigger()
	{
		Race();
		// Counts objects whose names start with DT_.
		int Pieces() { return Host.All.Count(g => g.name.StartsWith("DT_")); }
		Assert.Equal(3, Pieces());
		// Entering the same trigger twice adds three pieces, not six.
		Play.Do("trigger enter loadModels_trigger car", "trigger enter loadModels_trigger car");
		Assert.Equal(6, Pieces());
		Play.NoErrors();
	}

	// the rules a race rests on
	[Fact]
	public void A_lap_counts_only_after_every_checkpoint_in_order()
	{
		Race();
		Play.Do("trigger stay checkpoint_box0 car", "trigger stay checkpoint_box60 car", "trigger stay checkpoint_box0 car", "wait 0.1");
		Assert.Equal("1/3", Play.Text("updateMyLap_label"));	// skipped 30: no progress
		Play.Do("trigger stay checkpoint_box30 car", "trigger stay checkpoint_box0 car", "wait 0.1");
		Assert.Equal("1/3", Play.Text("updateMyLap_label"));	// 30 is not enough
		Play.Do("trigger stay checkpoint_box30 car", "trigger stay checkpoint_box60 car", "trigger stay checkpoint_box0 car", "wait 0.1");
		Assert.Equal("2/3", Play.Text("updateMyLap_label"));
	}

	[Fact]
	public void Reward_follows_the_place_and_only_a_better_time_replaces_the_best()
	{
		Race();
		Finish("car");
		// First place pays +50.
		Assert.Equal("金币: [00ffff]+50", Play.Text("add_Money"));
		string best = PlayerPrefs.GetString("mapbestTimeString01");
		// After the replay the car waits 3 s more while all five AIs finish first, so the car ends
		// 6th.
		Play.Do("click Panel_PaiMing btn_replay", "wait 6.5", "click Panel_gameBtn ButtonPress_throttle_Forward", "wait 3");
		foreach (var ai in new[] { "AI_car1", "AI_car2", "AI_car3", "AI_car4", "AI_car5" }) Finish(ai);
		int coins = totalALL.your_money;
		Finish("car");
		Assert.True(Play.Shown("point_to_wanjia6"));
		Assert.Equal("金币: [00ffff]+5", Play.Text("add_Money"));
		Assert.Equal(coins + 5 + 50, totalALL.your_money);	// 6th and the "last place" sign
		// The later finish must leave map 1's stored best unchanged.
		Assert.Equal(best, PlayerPrefs.GetString("mapbestTimeString01"));
		Play.NoErrors();
	}
}
