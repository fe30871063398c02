/*
 * Drives the menu scene through Play's text commands. After each step it checks what the panels
 * show, the statics of chooseMap02 and totalALL, and the saved PlayerPrefs. Each test starts a new
 * world from empty prefs through Play.MapScreen or Play.Menu. Passing keepPrefs: true relaunches
 * over the same prefs file instead, to check what survives a launch. Buttons are pressed as "click
 * <object> <method>" commands, so the order of clicks follows which panel is open. Every test ends
 * with Play.NoErrors, so an error logged during the run fails the test even when all assertions
 * pass.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The menus of scene_firstOK01, played from the splash through the start's commands.
public class MenuTests
{
	/// <summary>
	/// Sends one click command per method name, in the given order, all to the same object.
	/// </summary>
	static void Click(string obj, params string[] methods) { foreach (var m in methods) Play.Do("click " + obj + " " + m); }

	/// <summary>
	/// Opens the coin shop from the map screen, buys one pack and returns, so the map screen is
	/// left as it was but with the pack's coins added.
	/// </summary>
	static void Shop(string pack) { Click("Panel_chooseMap02", "btn_go_shopping"); Click("Panel_shopping", pack); Click("Panel_chooseMap02", "btn_return_from_shopping"); }

	[Fact]
	public void Launch_gift_gives_100_the_first_time_and_88_on_each_later_launch()
	{
		// Menu rather than MapScreen, so the gift dialog is left open here to be checked instead
		// of being dismissed by the helper.
		Play.Menu();
		Play.Do("click Panel_title btn_startGame", "wait 0.1");
		Assert.True(Play.Shown("Panel_Give_money"));
		// While the gift dialog is open the map arrow must not move the map: the map shown is read
		// before the click and compared after it.
		int map = chooseMap02.current_showMap;
		Click("Panel_chooseMap02", "nextMap_button");
		Assert.Equal(map, chooseMap02.current_showMap);
		Click("Panel_Give_money", "btn_return");
		Assert.False(Play.Shown("Panel_Give_money"));
		// The first launch's gift leaves the label at 200. The relaunch below keeps the prefs, and
		// its gift adds 88 to give 288, both on the label and in the saved your_money.
		Assert.Equal("200", Play.Text("Label_money"));
		Play.MapScreen(keepPrefs: true);
		Assert.Equal("288", Play.Text("Label_money"));
		Assert.Equal(288, PlayerPrefs.GetInt("your_money"));
		Play.NoErrors();
	}

	[Fact]
	public void Map_screen_browses_maps_1_to_6_then_13_14_by_arrows_and_swipes()
	{
		Play.MapScreen();
		// On map 1 the price, best time and world rank are read as one string, so a label still
		// holding another map's text fails the assertion.
		Assert.Equal("0 暂 无 暂无", Play.Text("Label_map_price") + " " + Play.Text("Label_bestTime_new") + " " + Play.Text("Label_worldRank_total"));
		Assert.False(Play.Shown("left_btn") || Play.Shown("lock_total_02"));
		// Eight clicks from map 1 record the map shown after each one. The order runs 2 to 6, then
		// jumps to 13 and 14, and the eighth click on the last map stays on 14.
		var seen = Enumerable.Range(0, 8).Select(i => { Click("Panel_chooseMap02", "nextMap_button"); return chooseMap02.current_showMap; }).ToArray();
		Assert.Equal(new[] { 2, 3, 4, 5, 6, 13, 14, 14 }, seen);
		Assert.Equal("250", Play.Text("Label_map_price"));
		Assert.Equal("未解锁", Play.Text("lock_total_02"));
		Assert.False(Play.Shown("right_btn") || Play.Shown("Label_worldRank_total"));
		// Two swipes in a row from 14 move back only one map, to 13, so each later swipe follows a
		// 0.4 s wait. A positive swipe goes back (13 to 6) and a negative one goes forward (6 to
		// 13).
		Play.Do("swipe 5", "swipe 5");
		Assert.Equal(13, chooseMap02.current_showMap);
		Play.Do("wait 0.4", "swipe 5");
		Assert.Equal(6, chooseMap02.current_showMap);
		// 150 is map 6's price, against 250 on map 14.
		Assert.Equal("150", Play.Text("Label_map_price"));
		Play.Do("wait 0.4", "swipe -5");
		Assert.Equal(13, chooseMap02.current_showMap);
		Play.NoErrors();
	}

	[Fact]
	public void Buying_a_map_unlocks_it_and_too_few_coins_open_the_top_up_dialog()
	{
		Play.MapScreen();
		// Map 2 is bought out of the gift's 200 coins, leaving 150. Buying map 3 next opens the
		// top-up dialog at its first step, and declining it must keep both the lock and the coins.
		Click("Panel_chooseMap02", "nextMap_button", "btn_buy_map");
		Assert.False(Play.Shown("lock_total_02"));
		Assert.Equal("150", Play.Text("Label_money"));
		Assert.Equal("成就: 新旅途", Play.Text("new_trip_prefab(Clone)"));
		// The bitwise and is 1 only when both the purchase flag and the achievement flag are 1.
		Assert.Equal(1, PlayerPrefs.GetInt("Map_has_Bought2") & PlayerPrefs.GetInt("new_trip"));
		Click("Panel_chooseMap02", "nextMap_button", "btn_buy_map");
		Assert.Equal("1 元 1000金币?", Play.Text("need_money") + " " + Play.Text("need_coins"));
		Click("Panel_jifei_money_not_enough", "btn_No_Money_not_enough");
		Assert.True(Play.Shown("lock_total_02") && !Play.Shown("Panel_jifei_money_not_enough"));
		Assert.Equal("150", Play.Text("Label_money"));
		Play.NoErrors();
	}

	[Fact]
	public void Choosing_an_owned_map_opens_the_car_screen_for_3_laps_and_a_locked_one_does_nothing()
	{
		Play.MapScreen();
		// Map 2 is not owned in a new world, so choosing it must leave the car screen closed; map
		// 1, one click back, is owned.
		Click("Panel_chooseMap02", "nextMap_button", "chooseMap_button");
		Assert.False(Play.Shown("Panel_chooseCar"));
		Click("Panel_chooseMap02", "lastMap_button", "chooseMap_button");
		// The tests read Show_only_one_scene as 102 on the car screen and 101 on the map screen.
		Assert.Equal(102, totalALL.Show_only_one_scene);
		Assert.True(Play.Shown("Panel_chooseCar") && Play.Shown("Label_money") && !Play.Shown("Label_map_price"));
		// StagePass__need_lap is one more than the lap count in the test names: 4 here for three
		// laps, and 3 on maps 13 and 14 for two.
		Assert.Equal(4, totalALL.StagePass__need_lap);
		Play.NoErrors();
	}

	[Fact]
	public void Car_screen_browses_the_9_cars_with_lock_price_owned_sign_and_introduction()
	{
		Play.MapScreen();
		Play.CarScreen();
		// Car 1 is owned from the start. Car 2 is locked at a price of 20, and two clicks back
		// from car 2 wrap round to car 9 at 2400.
		Assert.True(Play.Shown("car_model_1") && Play.Shown("sign_haveCar") && !Play.Shown("car_lock"));
		Click("Panel_chooseCar", "nextCar_button");
		Assert.True(Play.Shown("car_model_2") && Play.Shown("car_lock") && !Play.Shown("car_model_1") && !Play.Shown("sign_haveCar"));
		Assert.Equal("20", Play.Text("car_label_price_update"));
		Assert.True(Play.Shown("carInfo2") && !Play.Shown("carInfo1"));
		Click("Panel_chooseCar", "Btn_go_to_introduce");
		// The introduction page follows the car shown (page 2 for car 2) and hides the car model
		// while it is open.
		Assert.Equal("介绍: 宝马i8", Play.Text("introduce_page2"));
		Assert.False(Play.Shown("car_model_2") || Play.Shown("introduce_page1"));
		Click("Panel_chooseCar", "btn_return_from_introduce", "lastCar_button", "lastCar_button");
		Assert.True(Play.Shown("car_model_9") && !Play.Shown("Panel_Car_introduce"));
		Assert.Equal("2400", Play.Text("car_label_price_update"));
		Click("Panel_chooseCar", "return_Btn");
		Assert.Equal(101, totalALL.Show_only_one_scene);
		Assert.False(Play.Shown("Panel_chooseCar") || Play.Shown("car_model_9"));
		Play.NoErrors();
	}

	[Fact]
	public void Buying_a_car_deducts_its_price_and_too_few_coins_open_the_top_up_dialog()
	{
		Play.MapScreen();
		Play.CarScreen();
		Click("Panel_chooseCar", "nextCar_button", "buy_car");
		// The purchase is checked through the coin total, the owned sign, the popup and the two
		// flags together.
		Assert.Equal("380", Play.Text("Label_money"));
		Assert.True(Play.Shown("suc_sign") && Play.Shown("sign_haveCar") && !Play.Shown("car_lock"));
		Assert.Equal("成就: 穿越七十年代", Play.Text("cross_time_prefab(Clone)"));
		Assert.Equal(1, PlayerPrefs.GetInt("Car2") & PlayerPrefs.GetInt("new_car"));
		// The purchase sign is gone after 3 s.
		Play.Do("wait 3");
		Assert.False(Play.Shown("suc_sign"));
		// Two clicks back from car 2 reach car 9. Its price of 2400 against 380 coins leaves a gap
		// of 2020, which falls in the 3500 step. The dialog hides the car model until it is
		// declined.
		Click("Panel_chooseCar", "lastCar_button", "lastCar_button", "buy_car");
		Assert.Equal("3 元 3500金币?", Play.Text("need_money") + " " + Play.Text("need_coins"));
		Assert.False(Play.Shown("car_model_9"));
		Click("Panel_jifei_money_not_enough", "btn_No_Money_not_enough");
		Assert.True(Play.Shown("car_model_9") && !Play.Shown("Panel_jifei_money_not_enough"));
		Assert.Equal("380", Play.Text("Label_money"));
		Play.NoErrors();
	}

	[Fact]
	public void Player_name_is_kept_with_each_forbidden_word_of_the_shipped_list_starred()
	{
		Play.MapScreen();
		// type fills the name input, and choosing the map saves it under playerName_input.
		Play.Do("type Input_name_map 飞车小王");
		Click("Panel_chooseMap02", "chooseMap_button");
		Assert.Equal("飞车小王", PlayerPrefs.GetString("playerName_input"));
		// Each forbidden word placed between 小 and 王 turns into one star whatever its length, and
		// the starred name is what gets saved. return_Btn on the car screen leads back to the map
		// screen for the next word.
		foreach (var w in new[] { "fuck", "shit", "傻逼", "法轮" })
		{
			Click("Panel_chooseCar", "return_Btn");
			Play.Do("type Input_name_map 小" + w + "王");
			Assert.Equal("小*王", Play.Find("Input_name_map").GetComponent<UIInput>().text);
			Click("Panel_chooseMap02", "chooseMap_button");
			Assert.Equal("小*王", PlayerPrefs.GetString("playerName_input"));
		}
		// Two forbidden words in one name are each replaced, giving two stars.
		Play.Do("type Input_name_map fuck小shit王");
		Assert.Equal("*小*王", Play.Find("Input_name_map").GetComponent<UIInput>().text);
		Play.NoErrors();
	}

	[Fact]
	public void Settings_volume_effects_and_tilt_are_saved_and_shown_on_reopening()
	{
		Play.MapScreen();
		Click("Panel_chooseMap02", "btn_gameSetup");
		Click("Panel_gameSetup", "btn_soundVolume_02", "toggle_SpecialEffects");
		// No command drags the tilt bar, so its value is set directly.
		Play.Find("Gravity_UIScrollBar").GetComponent<UIScrollBar>().scrollValue = 1;
		Click("Panel_gameSetup", "btn_return");
		Assert.False(Play.Shown("Panel_gameSetup"));
		// A relaunch over the same prefs, so the settings must come back from what was saved.
		Play.MapScreen(keepPrefs: true);
		Click("Panel_chooseMap02", "btn_gameSetup");
		// Builds T or F for volume marks 1 to 5; "TTFFF" means marks 1 and 2 are lit after volume
		// button 2, with the listener volume at 0.25.
		Assert.Equal("TTFFF", string.Concat(Enumerable.Range(1, 5).Select(i => Play.Shown("show_soundVolume_0" + i) ? "T" : "F")));
		Assert.True(Play.Shown("show_specialEffect_off") && !Play.Shown("show_specialEffect_on"));
		Assert.Equal(0.25f, AudioListener.volume);
		Assert.Equal(1f, Play.Find("Gravity_UIScrollBar").GetComponent<UIScrollBar>().scrollValue, 3);
		Click("Panel_chooseMap02", "btn_Return_gameSetup", "btn_gameHelp");	// the map screen's own return frees its buttons
		Assert.True(Play.Shown("Panel_gameHelp") && !Play.Shown("Panel_gameSetup"));
		Click("Panel_chooseMap02", "btn_Return_gameHelp");
		Play.NoErrors();
	}

	[Fact]
	public void Title_leads_to_the_maps_and_back_and_help_about_praise_more_games_quit_work()
	{
		Play.MapScreen();
		Click("Panel_chooseMap02", "return_button");
		Assert.True(Play.Shown("Panel_title") && !Play.Shown("Panel_chooseMap02"));
		Click("Panel_title", "btn_startGame");
		Assert.Equal(101, totalALL.Show_only_one_scene);
		Click("Panel_chooseMap02", "btn_gameHelp");
		// Three next clicks from page 1 reach page 4, and a fourth wraps back to page 1.
		Click("Panel_gameHelp", "btn_nextPage", "btn_nextPage", "btn_nextPage");
		Assert.Equal("帮助 4/4", Play.Text("help_page4"));
		Click("Panel_gameHelp", "btn_nextPage");
		Assert.True(Play.Shown("help_page1") && !Play.Shown("help_page4"));
		Click("Panel_chooseMap02", "btn_Return_gameHelp", "btn_about");
		Assert.True(Play.Shown("Panel_about"));
		Click("Panel_about", "btn_return");
		Click("Panel_chooseMap02", "btn_about");
		Click("Panel_about", "btn_return");
		// After two visits to the about panel the label reads 400, against 200 after the gift; the
		// more-games press later brings it to 900.
		Assert.Equal("400", Play.Text("Label_money"));
		Click("Panel_chooseMap02", "btn_praise");
		Click("Panel_praise", "btn_yes_return");
		// Both name inputs must be enabled again once the praise dialog is closed.
		Assert.True(Play.Find("Input_name_map").GetComponent<UIInput>().enabled && Play.Find("Input_name_map02").GetComponent<UIInput>().enabled);
		Click("Panel_chooseMap02", "btn_more_Games");
		Assert.Equal("900", Play.Text("Label_money"));
		// The URLs Host recorded as opened must be exactly these two, in this order.
		Assert.Equal(new[] { "http://www.gamestudio.example/rxkb_hw.html", "http://app.vmall.com/" }, Host.openedUrls);
		Click("Panel_chooseMap02", "btn_quitGame", "btn_Return_quitGame_No");
		// No closes the quit dialog and leaves Host.quit false; Yes then sets it.
		Assert.False(Host.quit || Play.Shown("Panel_quitGame"));
		Click("Panel_chooseMap02", "btn_quitGame", "btn_Return_quitGame_Yes");
		Assert.True(Host.quit);
		Click("Panel_chooseMap02", "btn_Return_quitGame_No");	// chooseMap02.show_face outlives this world
		Play.NoErrors();
	}

	[Fact]
	public void Achievements_show_11_pages_with_each_earned_or_not_earned_sign()
	{
		Play.MapScreen();
		// The about visit comes first, so one achievement can be seen in its earned state below.
		Click("Panel_chooseMap02", "btn_about");
		Click("Panel_about", "btn_return");
		Click("Panel_chooseMap02", "btn_game_achieve");
		Assert.True(Play.Shown("achieve_page1") && Play.Shown("no_newComer") && !Play.Shown("yes_newComer"));
		// btn_lastPage on page 1 wraps to page 11; two more reach page 9, and three next clicks
		// from there wrap to page 1.
		Click("Panel_game_achieve", "btn_lastPage");
		Assert.True(Play.Shown("achieve_page11") && Play.Shown("no_challege") && !Play.Shown("achieve_page1"));
		Click("Panel_game_achieve", "btn_lastPage", "btn_lastPage");
		Assert.True(Play.Shown("yes_friend_of_hali") && !Play.Shown("no_friend_of_hali"));
		Click("Panel_game_achieve", "btn_nextPage", "btn_nextPage", "btn_nextPage");
		Assert.True(Play.Shown("achieve_page1"));
		Click("Panel_game_achieve", "btn_return");
		Assert.False(Play.Shown("Panel_game_achieve"));
		Play.NoErrors();
	}

	[Fact]
	public void Maps_13_and_14_are_raced_over_2_laps()
	{
		Play.MapScreen();
		// Pack 01 pays for both maps. The while loop walks forward to each map in turn, and it
		// ends on 14 because forward clicks stop there.
		Shop("btn_buy_money_01");
		foreach (int map in new[] { 13, 14 })
		{
			while (chooseMap02.current_showMap != map) Click("Panel_chooseMap02", "nextMap_button");
			Click("Panel_chooseMap02", "btn_buy_map", "chooseMap_button");
			Assert.Equal(3, totalALL.StagePass__need_lap);
			Click("Panel_chooseCar", "return_Btn");
		}
		Play.NoErrors();
	}

	[Fact]
	public void Owning_every_forward_map_earns_trip_all_place_and_purchases_survive_a_relaunch()
	{
		Play.MapScreen();
		Shop("btn_buy_money_02");
		// Pack 02 pays for every forward map. Seven rounds of next and buy cover maps 2 to 6, 13
		// and 14 in browsing order, leaving 8400.
		for (int i = 0; i < 7; i++) Click("Panel_chooseMap02", "nextMap_button", "btn_buy_map");
		Assert.Equal("8400", Play.Text("Label_money"));
		Assert.Equal(1, PlayerPrefs.GetInt("trip_all_place"));
		Play.MapScreen(keepPrefs: true);
		Assert.Equal("8488", Play.Text("Label_money"));	// the 500 bonus was saved too; the gift adds 88
		// After the relaunch, each of those seven maps must show no lock.
		for (int i = 0; i < 7; i++) { Click("Panel_chooseMap02", "nextMap_button"); Assert.False(Play.Shown("lock_total_02")); }
		Play.NoErrors();
	}

	[Fact]
	public void Buying_cars_earns_each_car_achievement_once_and_all_nine_earn_landOwener()
	{
		Play.MapScreen();
		Shop("btn_buy_money_07");	// +90000
		Play.CarScreen();
		// Eight rounds of next and buy cover cars 2 to 9, so together with car 1 all nine cars are
		// owned.
		for (int i = 0; i < 8; i++) Click("Panel_chooseCar", "nextCar_button", "buy_car");
		// One saved flag per achievement, each of which must read 1. The coin total after every
		// price and reward is fixed at 88260.
		foreach (var a in new[] { "cross_time", "city_manager_02", "new_car", "time_forward", "rich_boy", "friend_of_audi", "landOwener" })
			Assert.Equal(1, PlayerPrefs.GetInt(a));
		Assert.Equal("88260", Play.Text("Label_money"));
		Play.NoErrors();
	}

	[Fact]
	public void An_empty_name_keeps_the_last_one_across_a_relaunch()
	{
		Play.MapScreen();
		Play.Do("type Input_name_map 小王");
		Click("Panel_chooseMap02", "chooseMap_button");
		Play.MapScreen(keepPrefs: true);
		// type with no text leaves the input empty. Choosing the map must then keep the name saved
		// on the previous launch, both in totalALL and in the prefs.
		Play.Do("type Input_name_map");
		Click("Panel_chooseMap02", "chooseMap_button");
		Assert.Equal("小王", totalALL.playerName_input);
		Assert.Equal("小王", PlayerPrefs.GetString("playerName_input"));
		Play.NoErrors();
	}
}
