/*
 * Checks the coin and billing paths of the menus and the race: garage upgrades bought with coins,
 * paid extras that go through billing, the coin shop, and the top-up dialog opened when coins run
 * short. Play.Fresh sets Phone.billing_answer to "0" (unpaid) for each world, and a test sets it
 * to "1" to see a paid result. Phone.pay_codes collects the codes sent, so the order and count of
 * requests can be compared with Codes. IAPTools.isNoIAPVersion is turned off only inside try, and
 * finally puts it back so a failed assertion does not change it for later tests.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Money: garage, paid extras through the billing stand-in (unpaid unless a test says paid), coin shop, top-up.
public class MoneyTests
{
	// a button; a payment it asks for is answered a second later
	static void Click(string obj, params string[] methods)
	{
		foreach (var m in methods)
		{
			Play.Do("click " + obj + " " + m);
			// A purchase in progress gets one second of game time, so its answer is in before the
			// next click is sent.
			if (IAPTools.isNowBuying) Play.Do("wait 1");
		}
	}
	static string[] Times(int n, string m) { return Enumerable.Repeat(m, n).ToArray(); }
	static string Coins { get { return Play.Text("Label_money"); } }
	static string Dialog { get { return Play.Text("need_money") + " " + Play.Text("need_coins"); } }
	/// <summary>
	/// Appends 100 + i to "3000" for each index, so Codes(7, 2) gives "3000107" and "3000108".
	/// </summary>
	static string[] Codes(int from, int n) { return Enumerable.Range(from, n).Select(i => "3000" + (100 + i)).ToArray(); }

	// a new launch (no dialog open) and its gift (200 coins): the map screen on map 1, then the car screen on car 1
	static void Menus(bool car = true)
	{
		Play.MapScreen();
		if (car) Play.CarScreen();
	}

	[Fact]
	public void Garage_levels_each_part_up_to_5_for_coins_per_car_with_knife_cow_and_modify_er_and_offers_a_top_up_when_short()
	{
		Menus();
		Click("Panel_chooseCar", "Btn_go_to_modifying");
		Assert.True(Play.Shown("Panel_Car_modify") && !Play.Shown("car_model_1"));
		Assert.Equal("10", Play.Text("price_Torque"));
		Click("Panel_Car_modify", "Btn_Torque_level_Up");
		Assert.Equal("290", Coins);	// 200 + 100 (knife_cow) - 10
		Assert.Equal("成就: 杀鸡用牛刀", Play.Text("knife_cow_prefab(Clone)"));
		Assert.True(Play.Shown("level_Torque1") && !Play.Shown("level_Torque2"));
		Assert.Equal("20", Play.Text("price_Torque"));
		// Four of these take Torque from level 1 to 5 and the coins from 290 to 130. The fifth
		// finds the button and price hidden at level 5 and changes nothing.
		Click("Panel_Car_modify", Times(5, "Btn_Torque_level_Up"));	// the last is one too many
		Assert.Equal("130", Coins);
		Assert.True(Play.Shown("level_Torque5") && !Play.Shown("Btn_Torque_level_Up") && !Play.Shown("price_Torque"));
		// One NO2, one throttle and four MaxSpeed upgrades spend the 130 down to exactly 0.
		Click("Panel_Car_modify", "Btn_NO2_MaxSpeed_level_Up", "Btn_Throttle_level_Up", "Btn_MaxSpeed_level_Up", "Btn_MaxSpeed_level_Up", "Btn_MaxSpeed_level_Up", "Btn_MaxSpeed_level_Up");
		Assert.Equal("0", Coins);
		Assert.True(Play.Shown("level_MaxSpeed4") && Play.Shown("level_NO2_Speed1") && Play.Shown("level_Throttle1") && !Play.Shown("level_Throttle2"));
		// Per-car keys end with the car number, so Car_Torque1 is car 1's torque level.
		Assert.Equal("5 4 1 1", string.Join(" ", "Torque MaxSpeed NO2_Speed Throttle".Split(' ').Select(p => PlayerPrefs.GetInt("Car_" + p + "1"))));
		// A gap of 60 with 0 coins falls in the first step, shown as 1 元 1000.
		Click("Panel_Car_modify", "Btn_MaxSpeed_level_Up");	// 60 needed
		Assert.Equal("1 元 1000金币?", Dialog);
		Click("Panel_jifei_money_not_enough", "btn_No_Money_not_enough");
		Assert.False(Play.Shown("Panel_jifei_money_not_enough") || Play.Shown("level_MaxSpeed5"));

		// every car upgraded: modify_er with the last one (the coins from the shop)
		Click("Panel_chooseCar", "btn_return_from_modifying", "Btn_go_to_shopping");
		Click("Panel_shopping", "btn_buy_money_02");
		Click("Panel_chooseCar", "btn_return_from_shopping");
		// Each of cars 2 to 9 is bought, opened in the garage with no torque level, and given one
		// throttle level. The modify_er popup must not appear before the ninth car gets its
		// upgrade.
		for (int car = 2; car <= 9; car++)
		{
			Assert.Null(Host.Find("modify_er_prefab(Clone)"));
			Click("Panel_chooseCar", "nextCar_button", "buy_car", "Btn_go_to_modifying");
			Assert.True(Play.Shown("Btn_Torque_level_Up") && !Play.Shown("level_Torque1"));
			Click("Panel_Car_modify", "Btn_Throttle_level_Up");
			Click("Panel_chooseCar", "btn_return_from_modifying");
		}
		Assert.Equal("成就: 改二", Play.Text("modify_er_prefab(Clone)"));
		// The bitwise and is 1 only when the achievement and the throttle flags of cars 9 and 1
		// are all 1.
		Assert.Equal(1, PlayerPrefs.GetInt("modify_er") & PlayerPrefs.GetInt("Car_Throttle9") & PlayerPrefs.GetInt("Car_Throttle1"));
		Play.NoErrors();
	}

	[Fact]
	public void Body_size_and_NO2_kit_go_through_billing_unpaid_grants_nothing_paid_changes_the_car_within_sizes_1_to_5()
	{
		Menus();
		Click("Panel_chooseCar", "Btn_go_to_modifying");
		// Play.Do rather than Click, so no wait is added: the buying panel is seen while the
		// payment is open, and seen closed a second later.
		Play.Do("click Panel_Car_modify btn_Volume_add");
		Assert.True(Play.Shown("Panel_buying"));
		Play.Do("wait 1");
		Assert.False(Play.Shown("Panel_buying"));
		// The kit is unpaid as well: two codes are sent, the size stays at 3 and no kit sign
		// appears.
		Click("Panel_Car_modify", "btn_danqi_modify_first");
		Assert.Equal(Codes(7, 2), Phone.pay_codes);
		Assert.True(Play.Shown("level_Volume3") && !Play.Shown("level_Volume4") && Play.Shown("Btn_danqi_modify") && !Play.Shown("sign_Of_has_modify_danqi"));

		Phone.billing_answer = "1";
		// From size 3 two adds reach 5, and the third is past the limit and sends no code. Five
		// minus presses from 5 reach 1 in four steps, and the fifth sends none.
		Click("Panel_Car_modify", Times(3, "btn_Volume_add"));
		Assert.True(Play.Shown("level_Volume5"));
		Assert.Equal(5, PlayerPrefs.GetInt("Car_Volume1"));
		Click("Panel_Car_modify", Times(5, "btn_Volume_minus"));
		Assert.True(Play.Shown("level_Volume1") && !Play.Shown("level_Volume2"));
		// The kit is bought once and the second press sends nothing; then one add takes size 1 to
		// 2. Codes: 2 unpaid + 2 adds + 4 minus + 1 kit + 1 add = 10.
		Click("Panel_Car_modify", "btn_danqi_modify_first", "btn_danqi_modify_first", "btn_Volume_add");	// the kit at size 1, once
		Assert.Equal(10, Phone.pay_codes.Count);	// none past the limits
		Assert.True(Play.Shown("sign_Of_has_modify_danqi") && !Play.Shown("Btn_danqi_modify") && !Play.Shown("modify_price"));
		// Paid extras take no coins, so the gift's 200 remains.
		Assert.Equal("200 2 1", Coins + " " + PlayerPrefs.GetInt("Car_Volume1") + " " + PlayerPrefs.GetInt("Car_NO21"));
		Click("Panel_chooseCar", "btn_return_from_modifying", "chooseCar_Btn");
		Play.Do("wait 0.2");
		// Body size 2 puts the car on bornPoint2, where RaceTests sees bornPoint3 for the default
		// size 3.
		Assert.Equal(Play.Find("bornPoint2").transform.position, Play.Find("car").transform.position);
		Assert.Equal(66.88f, Play.Find("car").transform.localScale.x);
		Play.NoErrors();
	}

	[Fact]
	public void Coin_shop_opens_on_map_and_car_screens_and_grants_each_pack_free_or_through_billing_with_the_flag_off()
	{
		Menus(car: false);
		Play.Do("click Panel_chooseMap02 btn_go_shopping Panel_chooseMap02");
		// With isNoIAPVersion on, the seven packs come without billing and add 287000 to the 200,
		// both on the label and in the saved your_money.
		for (int i = 1; i <= 7; i++) Click("Panel_shopping", "btn_buy_money_0" + i);
		Assert.Equal("287200 287200", Coins + " " + PlayerPrefs.GetInt("your_money"));
		IAPTools.isNoIAPVersion = false;
		try
		{
			// With the flag off and unpaid, each pack sends its code and grants nothing. Paid, the
			// same seven codes go again and 287200 + 287000 = 574200.
			for (int i = 1; i <= 7; i++) Click("Panel_shopping", "btn_buy_money_0" + i);
			Assert.Equal("287200", Coins);
			Phone.billing_answer = "1";
			for (int i = 1; i <= 7; i++) Click("Panel_shopping", "btn_buy_money_0" + i);
			Assert.Equal(Codes(0, 7).Concat(Codes(0, 7)), Phone.pay_codes);
			Assert.Equal("574200", Coins);
		}
		finally { IAPTools.isNoIAPVersion = true; }
		// Back on the map screen, chooseMap opens the car screen so the shop can be opened from
		// there too.
		Click("Panel_chooseMap02", "btn_return_from_shopping", "chooseMap_button");
		Assert.False(Play.Shown("Panel_shopping"));
		Click("Panel_chooseCar", "Btn_go_to_shopping");
		Assert.True(Play.Shown("Panel_shopping") && !Play.Shown("car_model_1"));
		Click("Panel_chooseCar", "btn_return_from_shopping");
		Assert.True(!Play.Shown("Panel_shopping") && Play.Shown("car_model_1"));
		Play.NoErrors();
	}

	[Fact]
	public void Top_up_dialog_shows_the_gap_step_sends_it_to_billing_and_no_closes_it_and_shows_the_car_again()
	{
		Menus();
		// Car 9, one click back from car 1, costs 2400 against 200 coins. The gap of 2200 falls in
		// step 403, shown as 3 元 3500 and requested with Codes(12, 1), the third of the Codes(10,
		// 7) run in the gap test.
		Click("Panel_chooseCar", "lastCar_button", "buy_car");	// 2400 with 200: gap 2200
		Assert.Equal("3 元 3500金币?", Dialog);
		Assert.False(Play.Shown("car_model_9"));
		// Yes while unpaid sends the code but keeps both the dialog and the coins.
		Click("Panel_jifei_money_not_enough", "btn_Yes_Money_not_enough");
		Assert.Equal(Codes(12, 1), Phone.pay_codes);
		Assert.True(Play.Shown("Panel_jifei_money_not_enough"));
		Assert.Equal("200", Coins);
		Click("Panel_jifei_money_not_enough", "btn_No_Money_not_enough");
		Assert.True(!Play.Shown("Panel_jifei_money_not_enough") && Play.Shown("car_model_9"));
		Click("Panel_chooseCar", "buy_car");
		Phone.billing_answer = "1";
		// Paid, the dialog closes without a No press and the step's coins are added: 200 + 3500 =
		// 3700, also saved.
		Click("Panel_jifei_money_not_enough", "btn_Yes_Money_not_enough");
		Assert.True(!Play.Shown("Panel_jifei_money_not_enough") && Play.Shown("car_model_9"));
		Assert.Equal("3700 3700", Coins + " " + PlayerPrefs.GetInt("your_money"));
		Play.NoErrors();
	}

	// the three copies of the gap table (map, car, garage): each step's upper bound and one past it
	[Fact]
	public void Gap_steps_401_to_407_give_their_money_coins_and_top_up_order_in_all_three_screens()
	{
		Menus();
		// Each gap is paired with the row it must show: 1000 and 1001 sit either side of step
		// one's bound, 3500 and 3501 of step three's, and 7000 and 7001 of step five's; 13000 is
		// step seven's bound.
		int[] gaps = { 1000, 1001, 3500, 3501, 7000, 7001, 13000 };
		string[] shown = { "1 元 1000", "2 元 2000", "3 元 3500", "4 元 5000", "5 元 7000", "6 元 9000", "8 元 13000" };
		foreach (var screen in new[] { "Panel_chooseMap02", "Panel_chooseCar", "Panel_Car_modify" })
			for (int k = 0; k < 7; k++)
			{
				// The gap is set through each screen's own decide_jifei_money_between, but the
				// dialog is opened by the car screen's handler for all three. It is therefore that
				// screen's copy of the table that sets jifei_index_new.
				Play.Find(screen).SendMessage("decide_jifei_money_between", gaps[k]);
				Click("Panel_chooseCar", "show_jifei_Panel_money_not_enough");
				Assert.Equal(shown[k] + "金币?", Dialog);
				Assert.Equal(401 + k, totalALL.jifei_index_new);
				// Yes sends the step's code while unpaid, and No closes the dialog. The 21
				// requests form three runs of Codes(10, 7) and leave the coins at 200.
				Click("Panel_jifei_money_not_enough", "btn_Yes_Money_not_enough", "btn_No_Money_not_enough");
			}
		Assert.Equal(Codes(10, 7).Concat(Codes(10, 7)).Concat(Codes(10, 7)), Phone.pay_codes);
		Assert.Equal("200", Coins);
		Play.NoErrors();
	}

	[Fact]
	public void In_race_NO2_kit_and_capacity_offers_go_through_billing_and_paid_ones_are_kept_for_the_car()
	{
		Menus();
		// The 6.5 s wait covers the countdown. Car 1 has no kit, so the NO2 button opens the kit
		// offer.
		Play.Do("click Panel_chooseCar chooseCar_Btn", "wait 6.5", "click Panel_gameBtn Button_accel");
		Click("Panel_DanQi_modify", "Button_yes_modify");
		Assert.True(Play.Shown("Panel_DanQi_modify"));	// unpaid: still asked
		Click("Panel_DanQi_modify", "Button_no_modify");
		Assert.False(Play.Shown("Panel_DanQi_modify") || Play.Shown("Button_airNum_up"));
		Phone.billing_answer = "1";
		// Paid: the kit's code is sent again, and the capacity button comes up with the kit.
		Play.Do("click Panel_gameBtn Button_accel", "click Panel_DanQi_modify Button_yes_modify", "wait 1");
		Assert.True(Play.Shown("Button_airNum_up"));	// the capacity offer comes with the kit
		Play.Do("click Panel_gameBtn Button_airNum_Up");
		// GameState reads 555 while the capacity offer is open and 1 again once it is paid.
		Assert.True(Play.Shown("Panel_DanQi_modify_02") && totalALL.GameState == 555);
		Play.Do("click Panel_DanQi_modify_02 Button_yes_modify_airNum", "wait 1");
		Assert.False(Play.Shown("Panel_DanQi_modify_02") || Play.Shown("Button_airNum_up"));
		Assert.Equal(1, totalALL.GameState);
		// Code 108 is sent unpaid, then 108 and 109 paid, one code each for the kit and the
		// capacity. The coins stay at 200, and both of car 1's flags are saved.
		Assert.Equal(Codes(8, 1).Concat(Codes(8, 2)), Phone.pay_codes);
		Assert.Equal("200 1 1", totalALL.your_money + " " + PlayerPrefs.GetInt("Car_NO21") + " " + PlayerPrefs.GetInt("Car_NO2_open_airNum1"));
		Play.NoErrors();
	}
}
