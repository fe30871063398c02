/*
 * Drives the car upgrade panel for the car whose index is chooseCar02.current_showCar. Four
 * attributes (torque, max speed, NO2 speed, throttle) are bought with in-game money, while the
 * volume and danqi changes go through totalALL or IAPTools purchases. All progress lives in static
 * arrays on totalALL indexed by that car, and each change is mirrored to PlayerPrefs under its key
 * name plus the car index. A successful upgrade updates the arrays, may grant the knife_cow and
 * modify_er bonuses, saves, and then calls check_current_Car_modify_Information to redraw sprites
 * and buttons. When money is short, decide_jifei_money_between fills totalALL's jifei fields
 * before the chooseCar02 panel is shown.
 */
using UnityEngine;

public class Car_modify : MonoBehaviour {
	
	/// <summary>
	/// Looks up the IAP helper by the "jifei" tag; if no object has that tag, IAP_Tools stays null,
	/// and only the IAP branches of the volume and danqi buttons use it. ALL_game_SOUND and
	/// Panel_chooseCar02 must be assigned in the Inspector, since their components are fetched
	/// without a null check.
	/// </summary>
	void  Start ()
	{
		IAPObj = GameObject.FindWithTag("jifei");
		if (IAPObj != null)
		{
			IAP_Tools = IAPObj.GetComponent<IAPTools>();
		}
		
		total_all  = ALL_game_SOUND.GetComponent<totalALL>();
		choose_Car02 = Panel_chooseCar02.GetComponent<chooseCar02>();
	}

	/// <summary>
	/// Polls the static isChanged_just_before flag so code elsewhere can request a redraw on the
	/// next frame; the flag is cleared before redrawing so one request causes one refresh.
	/// </summary>
	void  Update (){
		if (isChanged_just_before == true)
		{
			isChanged_just_before = false;
			check_current_Car_modify_Information();
		}
	}
	
	#region remember to reset these obj		
	/// <summary>
	/// Overwritten in Start by the tagged lookup, so any Inspector value does not survive.
	/// </summary>
	public GameObject  IAPObj;
	private IAPTools  IAP_Tools;
	
	/// <summary>
	/// Static, so a request reaches every Car_modify instance, but the first Update that sees it
	/// clears it for all of them.
	/// </summary>
	public static  bool  isChanged_just_before = false;

	public GameObject ALL_game_SOUND;
	private totalALL total_all;
	public GameObject  Panel_chooseCar02;
	chooseCar02 choose_Car02;
	
	/// <summary>
	/// Shown after each successful upgrade and hidden again only by reset_parameter.
	/// </summary>
	public GameObject  suc_sign;
	public GameObject  suc_sign02;
	
	/// <summary>
	/// Index order is fixed by check_current_Car_modify_Information: 0 torque, 1 max speed, 2 NO2
	/// speed, 3 throttle.
	/// </summary>
	public GameObject[] Button_up_level = new GameObject[4];
	public GameObject[] total_price_label = new GameObject[4];
	
	/// <summary>
	/// Each array holds one sprite per level, so a level of N lights entries 0 to N-1; a level
	/// above 5 would index past the end.
	/// </summary>
	public GameObject[] Show_level_Sprite_of_Torque = new GameObject[5];
	public GameObject[] Show_level_Sprite_of_MaxSpeed = new GameObject[5];
	public GameObject[] Show_level_Sprite_of_NO2_Speed = new GameObject[5];
	public GameObject[] Show_level_Sprite_of_Throttle = new GameObject[5];
	public GameObject[] Show_level_Sprite_of_Volume = new GameObject[5];

	public GameObject  Btn_danqi_modify;
	public GameObject  sign_Of_has_modify_danqi;

	public GameObject  modify_price;

	/// <summary>
	/// Set to 1 by btn_Volume_add and 2 by btn_Volume_minus immediately before their purchase call;
	/// static, so every instance shares the one value.
	/// </summary>
	public static int change_Volume_type = 1;
	#endregion
	
			
	/// <summary>
	/// Hides both success signs, including suc_sign02, which only this method touches, then redraws
	/// the panel for the current car.
	/// </summary>
	public void reset_parameter ()
	{
		suc_sign.SetActiveRecursively(false);
		suc_sign02.SetActiveRecursively(false);
		check_current_Car_modify_Information();
	}
	
	/// <summary>
	/// Maps a current level of 0 to 4 to a price and an index: 0.1, 0.2, 0.3, 0.5, 0.6 with 311 to
	/// 315. The sibling methods below use the same prices, with the tens digit naming the attribute
	/// and the units digit being level plus one. Any other level, including 5, leaves both totalALL
	/// fields as they were.
	/// </summary>
	void decide_jifei_money_Car_Torque (int Car_Torque_of_current_Car)
	{
		switch (Car_Torque_of_current_Car)
		{
		case 0:
 			totalALL.jifei_need_money = 0.1F;
			totalALL.jifei_index_new = 311;
			break;
		case 1:
 			totalALL.jifei_need_money = 0.2F;
			totalALL.jifei_index_new = 312;
			break;
		case 2:
 			totalALL.jifei_need_money = 0.3F;
			totalALL.jifei_index_new = 313;
			break;
		case 3:
 			totalALL.jifei_need_money = 0.5F;
			totalALL.jifei_index_new = 314;
			break;
		case 4:
 			totalALL.jifei_need_money = 0.6F;
			totalALL.jifei_index_new = 315;
			break;
		}
	}
	
	/// <summary>
	/// Same price ladder as the torque version, with indexes 321 to 325.
	/// </summary>
	void decide_jifei_money_Car_MaxSpeed (int Car_MaxSpeed_of_current_Car)
	{
		switch (Car_MaxSpeed_of_current_Car)
		{
		case 0:
 			totalALL.jifei_need_money = 0.1F;
			totalALL.jifei_index_new = 321;
			break;
		case 1:
 			totalALL.jifei_need_money = 0.2F;
			totalALL.jifei_index_new = 322;
			break;
		case 2:
 			totalALL.jifei_need_money = 0.3F;
			totalALL.jifei_index_new = 323;
			break;
		case 3:
 			totalALL.jifei_need_money = 0.5F;
			totalALL.jifei_index_new = 324;
			break;
		case 4:
 			totalALL.jifei_need_money = 0.6F;
			totalALL.jifei_index_new = 325;
			break;
		}
	}
	
	/// <summary>
	/// Same price ladder, with indexes 331 to 335.
	/// </summary>
	void decide_jifei_money_Car_NO2 (int Car_NO2_of_current_Car)
	{
		switch (Car_NO2_of_current_Car)
		{
		case 0:
 			totalALL.jifei_need_money = 0.1F;
			totalALL.jifei_index_new = 331;
			break;
		case 1:
 			totalALL.jifei_need_money = 0.2F;
			totalALL.jifei_index_new = 332;
			break;
		case 2:
 			totalALL.jifei_need_money = 0.3F;
			totalALL.jifei_index_new = 333;
			break;
		case 3:
 			totalALL.jifei_need_money = 0.5F;
			totalALL.jifei_index_new = 334;
			break;
		case 4:
 			totalALL.jifei_need_money = 0.6F;
			totalALL.jifei_index_new = 335;
			break;
		}
	}
	
	/// <summary>
	/// Same price ladder, with indexes 341 to 345.
	/// </summary>
	void decide_jifei_money_Car_Throttle (int Car_Throttle_of_current_Car)
	{
		switch (Car_Throttle_of_current_Car)
		{
		case 0:
 			totalALL.jifei_need_money = 0.1F;
			totalALL.jifei_index_new = 341;
			break;
		case 1:
 			totalALL.jifei_need_money = 0.2F;
			totalALL.jifei_index_new = 342;
			break;
		case 2:
 			totalALL.jifei_need_money = 0.3F;
			totalALL.jifei_index_new = 343;
			break;
		case 3:
 			totalALL.jifei_need_money = 0.5F;
			totalALL.jifei_index_new = 344;
			break;
		case 4:
 			totalALL.jifei_need_money = 0.6F;
			totalALL.jifei_index_new = 345;
			break;
		}
	}
	
	
	/// <summary>
	/// Raises the shown car's torque one level if the player can pay level_up_price at the current
	/// level. It does nothing while a purchase, the left screen or a money dialogue is active, or
	/// when the level is already at the cap of 5; that cap also keeps the price index within 0 to
	/// 4.
	/// </summary>
	public void  Btn_Torque_level_Up ()
	{
		if (IAPTools.isNowBuying == true)
		{
			return;
		}
		
		if (total_second.is_showing_leftScreen == true)
		{
			return;
		}
		
		if (totalALL.isDialogue_money == true)
		{
			return;
		}
		
		if (totalALL.Car_Torque[chooseCar02.current_showCar] == 5)
		{
			return;
		}
		
		// Example: with 300 money and a price of 300 the upgrade succeeds; if knife_cow is still
		// 0, the 100 bonus is added first, leaving 300 + 100 - 300 = 100.
		if (totalALL.your_money >= total_all.level_up_price[totalALL.Car_Torque[chooseCar02.current_showCar]])
		{
			//if has change car's attributes,the modify haser level up is succesed
			totalALL.modify_er_car_has_modify[chooseCar02.current_showCar] = 1;
			PlayerPrefs.SetInt("modify_er_car_has_modify" + chooseCar02.current_showCar, 1);
			// Runs after this car is marked, so the car being upgraded counts toward the all-cars
			// check.
			handle_for_modify_er();
			//if is back to achieve sign and bouns ,show it!
			if (totalALL.knife_cow == 0)
			{
				GameObject.FindWithTag("ALL_game_SOUND").GetComponent<total_second>().show_achieve_Sign(11);
				totalALL.knife_cow = 1;
				totalALL.your_money = totalALL.your_money + 100;
				PlayerPrefs.SetInt("knife_cow", 1);
			}
			// The price is read at the level before the increment below, so the cost paid is that
			// of the level being left.
			totalALL.your_money = totalALL.your_money - total_all.level_up_price[totalALL.Car_Torque[chooseCar02.current_showCar]];
			totalALL.Car_Torque[chooseCar02.current_showCar] ++;
			// Saved per car as "Car_Torque" plus the car index; your_money is saved after both
			// bonuses and the deduction, so any modify_er or knife_cow money is stored too.
			PlayerPrefs.SetInt("Car_Torque" + chooseCar02.current_showCar, totalALL.Car_Torque[chooseCar02.current_showCar]);
			PlayerPrefs.SetInt("your_money", totalALL.your_money);
			// Writes PlayerPrefs to disk now rather than when the application quits.
			PlayerPrefs.Save();
			suc_sign.SetActiveRecursively(true);
			check_current_Car_modify_Information();
		}
		else
		{
			//give jifei point;
			int money_between = total_all.level_up_price[totalALL.Car_Torque[chooseCar02.current_showCar]] - totalALL.your_money;
			// Example: a price of 1200 with 250 money gives a shortfall of 950, which picks index
			// 401, between_add 1000 and need_money 1.
			decide_jifei_money_between(money_between);
			choose_Car02.show_jifei_Panel_money_not_enough();
		}
	}
	
	/// <summary>
	/// Picks the smallest tier whose ceiling covers the shortfall: up to 1000, 2000, 3500, 5000,
	/// 7000, 9000 or 13000 money, with index 401 to 407, jifei_between_add equal to that ceiling,
	/// and its jifei_need_money. A shortfall above 13000 matches no tier and leaves all three
	/// fields unchanged.
	/// </summary>
	void decide_jifei_money_between (int money_between)
	{
		if (money_between <= 1000)
		{
			totalALL.jifei_index_new = 401;
			totalALL.jifei_between_add = 1000;
			totalALL.jifei_need_money = 1F;
		}
		else if (money_between <= 2000)
		{
			totalALL.jifei_index_new = 402;
			totalALL.jifei_between_add = 2000;
			totalALL.jifei_need_money = 2F;
		}
		else if (money_between <= 3500)
		{
			totalALL.jifei_index_new = 403;
			totalALL.jifei_between_add = 3500;
			totalALL.jifei_need_money = 3F;
		}
		else if (money_between <= 5000)
		{
			totalALL.jifei_index_new = 404;
			totalALL.jifei_between_add = 5000;
			totalALL.jifei_need_money = 4F;
		}
		else if (money_between <= 7000)
		{
			totalALL.jifei_index_new = 405;
			totalALL.jifei_between_add = 7000;
			totalALL.jifei_need_money = 5F;
		}
		else if (money_between <= 9000)
		{
			totalALL.jifei_index_new = 406;
			totalALL.jifei_between_add = 9000;
			totalALL.jifei_need_money = 6F;
		}
		else if (money_between <= 13000)
		{
			totalALL.jifei_index_new = 407;
			totalALL.jifei_between_add = 13000;
			totalALL.jifei_need_money = 8F;
		}
	}
	
	
	/// <summary>
	/// Same flow as Btn_Torque_level_Up, applied to Car_MaxSpeed and its PlayerPrefs key.
	/// </summary>
	public void  Btn_MaxSpeed_level_Up ()
	{
		if (IAPTools.isNowBuying == true)
		{
			return;
		}
		
		if (total_second.is_showing_leftScreen == true)
		{
			return;
		}
		
		if (totalALL.isDialogue_money == true)
		{
			return;
		}
		
		if (totalALL.Car_MaxSpeed[chooseCar02.current_showCar] == 5)
		{
			return;
		}
		
		if ( totalALL.your_money >= total_all.level_up_price[totalALL.Car_MaxSpeed[chooseCar02.current_showCar]] )
		{
			//if has change car's attributes,the modify haser level up is succesed
			totalALL.modify_er_car_has_modify[chooseCar02.current_showCar] = 1;
			PlayerPrefs.SetInt("modify_er_car_has_modify" + chooseCar02.current_showCar, 1);
			handle_for_modify_er();
			//if is back to achieve sign and bouns ,show it!
			if (totalALL.knife_cow == 0)
			{
				GameObject.FindWithTag("ALL_game_SOUND").GetComponent<total_second>().show_achieve_Sign(11);
				totalALL.knife_cow = 1;
				totalALL.your_money = totalALL.your_money + 100;
				PlayerPrefs.SetInt("knife_cow", 1);
			}
			totalALL.your_money = totalALL.your_money - total_all.level_up_price[totalALL.Car_MaxSpeed[chooseCar02.current_showCar]];
			totalALL.Car_MaxSpeed[chooseCar02.current_showCar] ++;
			PlayerPrefs.SetInt("Car_MaxSpeed" + chooseCar02.current_showCar, totalALL.Car_MaxSpeed[chooseCar02.current_showCar]);
			PlayerPrefs.SetInt("your_money", totalALL.your_money);
			PlayerPrefs.Save();
			suc_sign.SetActiveRecursively(true);
			check_current_Car_modify_Information();
		}
		else
		{
			//give jifei point;
			int money_between = total_all.level_up_price[totalALL.Car_MaxSpeed[chooseCar02.current_showCar]] - totalALL.your_money;
			decide_jifei_money_between(money_between);
			choose_Car02.show_jifei_Panel_money_not_enough();
		}
	}
	
	/// <summary>
	/// Same flow as Btn_Torque_level_Up, applied to Car_NO2_Speed and its PlayerPrefs key.
	/// </summary>
	public void  Btn_NO2_MaxSpeed_level_Up ()
	{
		if (IAPTools.isNowBuying == true)
		{
			return;
		}
		
		if (total_second.is_showing_leftScreen == true)
		{
			return;
		}
		
		if (totalALL.isDialogue_money == true)
		{
			return;
		}
		
		if (totalALL.Car_NO2_Speed[chooseCar02.current_showCar] == 5)
		{
			return;
		}
		
		if (totalALL.your_money >= total_all.level_up_price[totalALL.Car_NO2_Speed[chooseCar02.current_showCar]])
		{
			//if has change car's attributes,the modify haser level up is succesed
			totalALL.modify_er_car_has_modify[chooseCar02.current_showCar] = 1;
			PlayerPrefs.SetInt("modify_er_car_has_modify" + chooseCar02.current_showCar, 1);
			handle_for_modify_er();
			//if is back to achieve sign and bouns ,show it!
			if (totalALL.knife_cow == 0)
			{
				GameObject.FindWithTag("ALL_game_SOUND").GetComponent<total_second>().show_achieve_Sign(11);
				totalALL.knife_cow = 1;
				totalALL.your_money = totalALL.your_money + 100;
				PlayerPrefs.SetInt("knife_cow", 1);
			}
			totalALL.your_money = totalALL.your_money - total_all.level_up_price[totalALL.Car_NO2_Speed[chooseCar02.current_showCar]];
			totalALL.Car_NO2_Speed[chooseCar02.current_showCar] ++;
			PlayerPrefs.SetInt("Car_NO2_Speed" + chooseCar02.current_showCar, totalALL.Car_NO2_Speed[chooseCar02.current_showCar]);
			PlayerPrefs.SetInt("your_money", totalALL.your_money);
			PlayerPrefs.Save();
			suc_sign.SetActiveRecursively(true);
			check_current_Car_modify_Information();
		}
		else
		{
			//give jifei point;
			int money_between = total_all.level_up_price[totalALL.Car_NO2_Speed[chooseCar02.current_showCar]] - totalALL.your_money;
			decide_jifei_money_between(money_between);
			choose_Car02.show_jifei_Panel_money_not_enough();
		}
	}
	
	/// <summary>
	/// Same flow as Btn_Torque_level_Up, applied to Car_Throttle and its PlayerPrefs key.
	/// </summary>
	public void  Btn_Throttle_level_Up ()
	{
		if (IAPTools.isNowBuying == true)
		{
			return;
		}
		
		if (total_second.is_showing_leftScreen == true)
		{
			return;
		}
		
		if (totalALL.isDialogue_money == true)
		{
			return;
		}
		
		if (totalALL.Car_Throttle[chooseCar02.current_showCar] == 5)
		{
			return;
		}
		
		if (totalALL.your_money >= total_all.level_up_price[totalALL.Car_Throttle[chooseCar02.current_showCar]])
		{
			//if has change car's attributes,the modify haser level up is succesed
			totalALL.modify_er_car_has_modify[chooseCar02.current_showCar] = 1;
			PlayerPrefs.SetInt("modify_er_car_has_modify" + chooseCar02.current_showCar, 1);
			handle_for_modify_er();
			//if is back to achieve sign and bouns ,show it!
			if (totalALL.knife_cow == 0)
			{
				GameObject.FindWithTag("ALL_game_SOUND").GetComponent<total_second>().show_achieve_Sign(11);
				totalALL.knife_cow = 1;
				totalALL.your_money = totalALL.your_money + 100;
				PlayerPrefs.SetInt("knife_cow", 1);
			}
			totalALL.your_money = totalALL.your_money - total_all.level_up_price[totalALL.Car_Throttle[chooseCar02.current_showCar]];
			totalALL.Car_Throttle[chooseCar02.current_showCar] ++;
			PlayerPrefs.SetInt("Car_Throttle" + chooseCar02.current_showCar, totalALL.Car_Throttle[chooseCar02.current_showCar]);
			PlayerPrefs.SetInt("your_money", totalALL.your_money);
			PlayerPrefs.Save();
			suc_sign.SetActiveRecursively(true);
			check_current_Car_modify_Information();
		}
		else
		{
			//give jifei point;
			int money_between = total_all.level_up_price[totalALL.Car_Throttle[chooseCar02.current_showCar]] - totalALL.your_money;
			decide_jifei_money_between(money_between);
			choose_Car02.show_jifei_Panel_money_not_enough();
		}
	}
	
	
	/// <summary>
	/// Raises torque one level with the same bonus handling and saving as Btn_Torque_level_Up, but
	/// with none of its guards and no price deducted. Callers must make sure the level is below 5,
	/// since nothing here checks it and the redraw indexes five-entry sprite arrays.
	/// </summary>
	public void Torque_level_Up ()
	{
		totalALL.modify_er_car_has_modify[chooseCar02.current_showCar] = 1;
		PlayerPrefs.SetInt("modify_er_car_has_modify" + chooseCar02.current_showCar, 1);
		handle_for_modify_er();
		//if is back to achieve sign and bouns ,show it!
		if (totalALL.knife_cow == 0)
		{
			GameObject.FindWithTag("ALL_game_SOUND").GetComponent<total_second>().show_achieve_Sign(11);
			totalALL.knife_cow = 1;
			totalALL.your_money = totalALL.your_money + 100;
			PlayerPrefs.SetInt("knife_cow", 1);
		}
		totalALL.Car_Torque[chooseCar02.current_showCar] ++;
		PlayerPrefs.SetInt("Car_Torque" + chooseCar02.current_showCar, totalALL.Car_Torque[chooseCar02.current_showCar]);
		// your_money is still saved because the knife_cow or modify_er bonus may have changed it.
		PlayerPrefs.SetInt("your_money", totalALL.your_money);
		PlayerPrefs.Save();
		suc_sign.SetActiveRecursively(true);
		check_current_Car_modify_Information();
	}
	
	/// <summary>
	/// Same as Torque_level_Up, for Car_MaxSpeed.
	/// </summary>
	public void MaxSpeed_level_Up ()
	{
		totalALL.modify_er_car_has_modify[chooseCar02.current_showCar] = 1;
		PlayerPrefs.SetInt("modify_er_car_has_modify" + chooseCar02.current_showCar, 1);
		handle_for_modify_er();
		//if is back to achieve sign and bouns ,show it!
		if (totalALL.knife_cow == 0)
		{
			GameObject.FindWithTag("ALL_game_SOUND").GetComponent<total_second>().show_achieve_Sign(11);
			totalALL.knife_cow = 1;
			totalALL.your_money = totalALL.your_money + 100;
			PlayerPrefs.SetInt("knife_cow", 1);
		}
		totalALL.Car_MaxSpeed[chooseCar02.current_showCar] ++;
		PlayerPrefs.SetInt("Car_MaxSpeed" + chooseCar02.current_showCar, totalALL.Car_MaxSpeed[chooseCar02.current_showCar]);
		PlayerPrefs.SetInt("your_money", totalALL.your_money);
		PlayerPrefs.Save();
		suc_sign.SetActiveRecursively(true);
		check_current_Car_modify_Information();
	}
	
	/// <summary>
	/// Same as Torque_level_Up, for Car_NO2_Speed.
	/// </summary>
	public void NO2_MaxSpeed_level_Up ()
	{
		totalALL.modify_er_car_has_modify[chooseCar02.current_showCar] = 1;
		PlayerPrefs.SetInt("modify_er_car_has_modify" + chooseCar02.current_showCar, 1);
		handle_for_modify_er();
		//if is back to achieve sign and bouns ,show it!
		if (totalALL.knife_cow == 0)
		{
			GameObject.FindWithTag("ALL_game_SOUND").GetComponent<total_second>().show_achieve_Sign(11);
			totalALL.knife_cow = 1;
			totalALL.your_money = totalALL.your_money + 100;
			PlayerPrefs.SetInt("knife_cow", 1);
		}
		totalALL.Car_NO2_Speed[chooseCar02.current_showCar] ++;
		PlayerPrefs.SetInt("Car_NO2_Speed" + chooseCar02.current_showCar, totalALL.Car_NO2_Speed[chooseCar02.current_showCar]);
		PlayerPrefs.SetInt("your_money", totalALL.your_money);
		PlayerPrefs.Save();
		suc_sign.SetActiveRecursively(true);
		check_current_Car_modify_Information();
	}
	
	/// <summary>
	/// Same as Torque_level_Up, for Car_Throttle.
	/// </summary>
	public void Throttle_level_Up ()
	{
		totalALL.modify_er_car_has_modify[chooseCar02.current_showCar] = 1;
		PlayerPrefs.SetInt("modify_er_car_has_modify" + chooseCar02.current_showCar, 1);
		handle_for_modify_er();
		//if is back to achieve sign and bouns ,show it!
		if (totalALL.knife_cow == 0)
		{
			GameObject.FindWithTag("ALL_game_SOUND").GetComponent<total_second>().show_achieve_Sign(11);
			totalALL.knife_cow = 1;
			totalALL.your_money = totalALL.your_money + 100;
			PlayerPrefs.SetInt("knife_cow", 1);
		}
		totalALL.Car_Throttle[chooseCar02.current_showCar] ++;
		PlayerPrefs.SetInt("Car_Throttle" + chooseCar02.current_showCar, totalALL.Car_Throttle[chooseCar02.current_showCar]);
		PlayerPrefs.SetInt("your_money", totalALL.your_money);
		PlayerPrefs.Save();
		suc_sign.SetActiveRecursively(true);
		check_current_Car_modify_Information();
	}
	
	/// <summary>
	/// Requests a one-step volume increase for the shown car, capped at level 5. With
	/// isNoIAPVersion false it calls totalALL.jifei_point_08_success directly; otherwise it buys
	/// item 7 through IAP_Tools, which needs the "jifei" object found in Start. change_Volume_type
	/// is set to 1 before either call, so the shared value records the direction asked for.
	/// </summary>
	void  btn_Volume_add ()
	{
		if (IAPTools.isNowBuying == true)
		{
			return;
		}
		
		if (total_second.is_showing_leftScreen == true)
		{
			return;
		}
		
		if (totalALL.isDialogue_money == true)
		{
			return;
		}
		
		if (totalALL.Car_Volume[chooseCar02.current_showCar] == 5)
		{
			return;
		}
		
		if (IAPTools.isNoIAPVersion == false)
		{
			change_Volume_type = 1;
			totalALL.jifei_point_08_success();
		}
		else
		{
			if (IAPTools.isNowBuying == true)
			{
				return;
			}
			change_Volume_type = 1;
			IAP_Tools.buyItem(7);
		}
	}
	
	/// <summary>
	/// Mirror of btn_Volume_add with a floor of level 1 and change_Volume_type 2. Both buttons use
	/// the same success call and item 7, so only that value tells them apart.
	/// </summary>
	void  btn_Volume_minus ()
	{
		if (IAPTools.isNowBuying == true)
		{
			return;
		}
		
		if (total_second.is_showing_leftScreen == true)
		{
			return;
		}
		
		if (totalALL.isDialogue_money == true)
		{
			return;
		}
		
		if (totalALL.Car_Volume[chooseCar02.current_showCar] == 1)
		{
			return;
		}
		
		if (IAPTools.isNoIAPVersion == false)
		{
			change_Volume_type = 2;
			totalALL.jifei_point_08_success();
		}
		else
		{
			if (IAPTools.isNowBuying == true)
			{
				return;
			}
			change_Volume_type = 2;
			IAP_Tools.buyItem(7);
		}
	}
	
	/// <summary>
	/// Requests the danqi change at most once per car: it returns when Car_NO2 is already 1.
	/// Otherwise it sets danqiModify_place_Type to 1, then calls jifei_point_09_success or buys
	/// item 8, with the same split on isNoIAPVersion as the volume buttons.
	/// </summary>
	void  btn_danqi_modify_first ()
	{
		if (IAPTools.isNowBuying == true)
		{
			return;
		}
		
		if (total_second.is_showing_leftScreen == true)
		{
			return;
		}
		
		if (totalALL.isDialogue_money == true)
		{
			return;
		}
		
		if (totalALL.Car_NO2[chooseCar02.current_showCar] == 1)
		{
			return;
		}
		
		if (IAPTools.isNoIAPVersion == false)
		{
			totalALL.danqiModify_place_Type = 1;
			totalALL.jifei_point_09_success();
		}
		else
		{
			if (IAPTools.isNowBuying == true)
			{
				return;
			}
			totalALL.danqiModify_place_Type = 1;
			IAP_Tools.buyItem(8);
		}
	}
	

	/// <summary>
	/// Grants the modify_er reward once every car is marked. It returns early if the reward was
	/// already granted, or if any car from 1 to Car_nb still holds 0, so modify_er_car_has_modify
	/// is read 1-based by car number. On success it shows achievement 12, adds 500 money and saves
	/// the flag; the money itself is stored by the caller's later your_money save.
	/// </summary>
	void  handle_for_modify_er ()
	{
		if (totalALL.modify_er == 1) 
		{
			return;
		}
		for (int i2 = 1; i2 <= totalALL.Car_nb; i2++) 
		{
			if (totalALL.modify_er_car_has_modify[i2] == 0)
			{
				return ;
			}
		}

		if (totalALL.modify_er == 0) 
		{
			GameObject.FindWithTag("ALL_game_SOUND").GetComponent<total_second>().show_achieve_Sign(12);
			totalALL.modify_er = 1;
			totalALL.your_money = totalALL.your_money + 500;
			PlayerPrefs.SetInt("modify_er", 1);
		}
	}

	/// <summary>
	/// Redraws the panel from totalALL for the shown car. Every level sprite is hidden first, so a
	/// newly shown car with lower levels keeps no stale sprites; then the first N of each row are
	/// lit, for example entries 0, 1 and 2 for torque level 3.
	/// </summary>
	public void check_current_Car_modify_Information ()
	{
		//if there is some modify before ,need to clear it firstly
		for (int i2 = 0; i2 <= 4; i2++)
		{
			Show_level_Sprite_of_Torque[i2].SetActive(false);
			Show_level_Sprite_of_MaxSpeed[i2].SetActive(false);
			Show_level_Sprite_of_NO2_Speed[i2].SetActive(false);
			Show_level_Sprite_of_Throttle[i2].SetActive(false);
			Show_level_Sprite_of_Volume[i2].SetActive(false);
		}
		
		//beigin check and show current car's modify level
		for (int i2 = 0; i2 < totalALL.Car_Torque[chooseCar02.current_showCar]; i2++)
		{
			Show_level_Sprite_of_Torque[i2].SetActive(true);
		}
		
		for (int i2 = 0; i2 < totalALL.Car_MaxSpeed[chooseCar02.current_showCar]; i2++)
		{
			Show_level_Sprite_of_MaxSpeed[i2].SetActive(true);
		}
		
		for (int i2 = 0; i2 < totalALL.Car_NO2_Speed[chooseCar02.current_showCar]; i2++)
		{
			Show_level_Sprite_of_NO2_Speed[i2].SetActive(true);
		}
		
		for (int i2 = 0; i2 < totalALL.Car_Throttle[chooseCar02.current_showCar]; i2++)
		{
			Show_level_Sprite_of_Throttle[i2].SetActive(true);
		}
		
		// Volume counts from 1 but writes index i2 - 1, so it lights the same first N entries as
		// the other rows.
		for (int i2 = 1; i2 <= totalALL.Car_Volume[chooseCar02.current_showCar]; i2++)
		{
			Show_level_Sprite_of_Volume[i2 - 1].SetActive(true);
		}
		
		//beigin check if is can level up
		for (int i2 = 0; i2 <= 3; i2++)
		{
			// All four buttons and price labels are shown first, then each attribute at level 5
			// hides its own pair, so switching cars restores buttons that a maxed car had hidden.
			Button_up_level[i2].SetActiveRecursively(true);
			total_price_label[i2].SetActiveRecursively(true);
		}
		
		if (totalALL.Car_Torque[chooseCar02.current_showCar] == 5)
		{
			Button_up_level[0].SetActiveRecursively(false);
			total_price_label[0].SetActiveRecursively(false);
		}
		if (totalALL.Car_MaxSpeed[chooseCar02.current_showCar] == 5)
		{
			Button_up_level[1].SetActiveRecursively(false);
			total_price_label[1].SetActiveRecursively(false);
		}
		if (totalALL.Car_NO2_Speed[chooseCar02.current_showCar] == 5)
		{
			Button_up_level[2].SetActiveRecursively(false);
			total_price_label[2].SetActiveRecursively(false);
		}
		if (totalALL.Car_Throttle[chooseCar02.current_showCar] == 5)
		{
			Button_up_level[3].SetActiveRecursively(false);
			total_price_label[3].SetActiveRecursively(false);
		}
		
		// Car_NO2 of 1 means the danqi change is done, so the done sign replaces the button and
		// its price.
		if (totalALL.Car_NO2[chooseCar02.current_showCar] == 1)
		{
			sign_Of_has_modify_danqi.SetActiveRecursively(true);
			Btn_danqi_modify.SetActiveRecursively(false);
			modify_price.SetActiveRecursively(false);
		}
		else
		{
			sign_Of_has_modify_danqi.SetActiveRecursively(false);
			Btn_danqi_modify.SetActiveRecursively(true);
			modify_price.SetActiveRecursively(true);
		}
	}
}
