/*
 * Holds the game's shared state in static fields and runs the menu and race screens from one
 * object that survives scene loads. Awake loads money, per-car upgrade levels, per-map purchases
 * and best times, achievements and settings from PlayerPrefs. Every purchase or setting change
 * writes back and saves at once. Update applies the screen code in Show_only_one_scene only when
 * has_do_once is false, then sets it, so each change takes effect once. Billing callbacks credit
 * money or install an upgrade on chooseCar02.current_showCar, then raise flags for the garage
 * panels.
 */
using UnityEngine;

public class totalALL : MonoBehaviour {

	//当前界面: 1 标题, 2/101 选地图, 102 选车, 5 载入+比赛, 6 暂停, 7 问退出, 107 问重来, 105 重来, 15 继续比赛, 8 排名
	public static int Show_only_one_scene = 1;
	/// <summary>
	/// A new screen code has no effect until this is cleared, and Update sets it again after one
	/// pass.
	/// </summary>
	public static bool has_do_once = false;
	public static int GameState = 1;		//1 比赛中, 555 暂停
	public static bool isloading, isDialogue_money, isShopping, isModifying, is_introduce_car, show_give_money;

	public static int your_money;
	public static int Car_nb = 9;
	public static int Map_nb = 14;
	/// <summary>
	/// Per-car arrays hold Car_nb + 1 entries indexed by car number 1..9. Awake never loads entry
	/// 0, so it stays 0. Map arrays work the same way with 1..14.
	/// </summary>
	public static int[] yourCar_has_Bought = new int[Car_nb + 1];
	public static int[] Car_Torque = new int[Car_nb + 1];
	public static int[] Car_MaxSpeed = new int[Car_nb + 1];
	public static int[] Car_NO2_Speed = new int[Car_nb + 1];
	public static int[] Car_Throttle = new int[Car_nb + 1];
	public static int[] Car_Volume = new int[Car_nb + 1];
	public static int[] Car_NO2 = new int[Car_nb + 1];
	public static int[] Car_NO2_open_airNum = new int[Car_nb + 1];
	public static int[] modify_er_car_has_modify = new int[Car_nb + 1];
	public static int[] Map_has_Bought = new int[Map_nb + 1];
	public static int[] Map_price = {0, 0, 150, 200, 200, 200, 150, 0, 150, 200, 200, 200, 150, 250, 250};
	public static int[] Car_god__is_Rank_first = new int[Map_nb + 1];
	public static float[] mapbestTime = new float[Map_nb + 1];
	public static string[] mapbestTimeString = new string[Map_nb + 1];
	/// <summary>
	/// Unlike the map arrays above, this one has Map_nb entries indexed from 0, so map i lands at i
	/// - 1.
	/// </summary>
	public static string[] currentRank_for_each_stage = new string[Map_nb];

	public static int StagePass__need_lap = 4;
	public static int lap_add_need_already_Value = 60;
	public static int playerCar_current_PaiMing = 1;
	public static string playerName_input;
	public static string notice_01 = "", notice_03_URL = "";

	public static int jifei_index_new, jifei_between_add, danqiModify_place_Type;
	public static float jifei_need_money;

	public static int sound_Volume_type, SpecialEffects;
	public static float sound_Volume_size, gravity_Rate, challege_time_record;

	//成就 (PlayerPrefs 同名)
	public static int about_Us, always_second, always_second_count, car_god, challege_yourself, city_manager_02, cross_time,
		darling, first, first_get_first, fly, friend_of_audi, friend_of_jiangli, is_first_give_Money, knife_cow, landOwener,
		land_Owner_big, last, man_of_man, modify_er, new_car, new_comer, new_trip, reposition, respect_king, respect_king_count,
		rich_boy, second, sell_iceCream, soul_king, third, time_forward, top3, top10, top30, trip_all_place, velocity,
		xiaoqiang, xiaoqiang_count;
	/// <summary>
	/// Each name must match a public static int field of this class exactly, because Awake sets the
	/// field by reflection. A name with no field makes GetField return null, and the load throws.
	/// </summary>
	static string[] flag_keys = {"about_Us", "always_second", "always_second_count", "car_god", "challege_yourself",
		"city_manager_02", "cross_time", "darling", "first", "first_get_first", "fly", "friend_of_audi", "friend_of_jiangli",
		"is_first_give_Money", "knife_cow", "landOwener", "land_Owner_big", "last", "man_of_man", "modify_er", "new_car",
		"new_comer", "new_trip", "reposition", "respect_king", "respect_king_count", "rich_boy", "second", "sell_iceCream",
		"soul_king", "third", "time_forward", "top3", "top10", "top30", "trip_all_place", "velocity", "xiaoqiang", "xiaoqiang_count"};

	public int[] level_up_price = {10, 20, 30, 50, 60, 80};
	/// <summary>
	/// handle_total_success indexes this with its order 0..6, while jifei_point_0N_success uses N -
	/// 1.
	/// </summary>
	static int[] money_pack = {1000, 9000, 20000, 42000, 50000, 75000, 90000};	//1元 8元 17元 34元 土豪专属 58元 68元

	public GameObject UI_Root;
	public GameObject Camera_NGUI;
	public GameObject Camera_for_showCar;
	public GameObject mainCamera;
	public GameObject Panel_title;
	public GameObject Panel_chooseMap02;
	public GameObject Panel_chooseCar;
	public GameObject Panel_Give_money;
	public GameObject Panel_jifei_money_not_enough;
	public GameObject Panel_buying;
	public GameObject Input_name_map;
	public GameObject Input_name_map02;
	public GameObject Input_name_car;
	public GameObject Panel_loading;
	public GameObject Panel_gameBtn;
	public GameObject Panel_startMatch;
	public GameObject pause_GameBtn;
	public GameObject Panel_quitGameRace_Ask;
	public GameObject Panel_reStartGameRace_Ask;
	public GameObject Panel_DanQi_modify;
	public GameObject Panel_DanQi_modify_02;
	public GameObject Panel_PaiMing;
	public GameObject notice_prefab;
	public AudioClip audio_finishTrigger;

	void Awake () {
		DontDestroyOnLoad(gameObject);
		// Forcing screen 1 with has_do_once cleared makes the first Update show the title.
		Show_only_one_scene = 1;
		has_do_once = false;

		// A fresh save starts with 100 coins, car 1 and map 1 owned, car size level 3 and every
		// upgrade level 0.
		your_money = PlayerPrefs.GetInt("your_money", 100);
		for (int i = 1; i <= Car_nb; i++) {
			yourCar_has_Bought[i] = PlayerPrefs.GetInt("Car" + i, i == 1 ? 1 : 0);
			Car_Torque[i] = PlayerPrefs.GetInt("Car_Torque" + i);
			Car_MaxSpeed[i] = PlayerPrefs.GetInt("Car_MaxSpeed" + i);
			Car_NO2_Speed[i] = PlayerPrefs.GetInt("Car_NO2_Speed" + i);
			Car_Throttle[i] = PlayerPrefs.GetInt("Car_Throttle" + i);
			Car_Volume[i] = PlayerPrefs.GetInt("Car_Volume" + i, 3);
			Car_NO2[i] = PlayerPrefs.GetInt("Car_NO2" + i);
			Car_NO2_open_airNum[i] = PlayerPrefs.GetInt("Car_NO2_open_airNum" + i);
			modify_er_car_has_modify[i] = PlayerPrefs.GetInt("modify_er_car_has_modify" + i);
		}
		PlayerPrefs.SetInt("Car1", 1);		//chooseCar02.check_haveCar 读 PlayerPrefs
		for (int i = 1; i <= Map_nb; i++) {
			Map_has_Bought[i] = PlayerPrefs.GetInt("Map_has_Bought" + i, i == 1 ? 1 : 0);
			Car_god__is_Rank_first[i] = PlayerPrefs.GetInt("Car_god__is_Rank_first" + i);
			// Keys append the map number after a 0, so map 3 reads mapbestTime03 and map 12 reads
			// mapbestTime012. A missing time reads 9999 and a missing text reads ZanWu.
			mapbestTime[i] = PlayerPrefs.GetFloat("mapbestTime0" + i, 9999f);
			mapbestTimeString[i] = PlayerPrefs.GetString("mapbestTimeString0" + i, "ZanWu");
			// Rank keys are numbered from 0 while the others start at 1, so map 1 reads
			// currentRank_for_each_stage0.
			currentRank_for_each_stage[i - 1] = PlayerPrefs.GetString("currentRank_for_each_stage" + (i - 1), "ZanWu");
		}
		foreach (string k in flag_keys) {
			typeof(totalALL).GetField(k).SetValue(null, PlayerPrefs.GetInt(k));
		}
		gravity_Rate = PlayerPrefs.GetFloat("gravity_Rate", 1f);
		SpecialEffects = PlayerPrefs.GetInt("SpecialEffects", 1);
		challege_time_record = PlayerPrefs.GetFloat("challege_time_record", 9999f);
		playerName_input = PlayerPrefs.GetString("playerName_input", "玩家");
		sound_Volume_type = PlayerPrefs.GetInt("sound_Volume_type", 5);
		sound_Volume_size = PlayerPrefs.GetFloat("sound_Volume_size", 1f);
		AudioListener.volume = sound_Volume_size;
		// Saving here also stores the Car1 flag written above.
		PlayerPrefs.Save();
	}

	//界面切换
	void Update () {
		if (has_do_once) {
			return;
		}
		has_do_once = true;

		// 2 and 101 show the same choose-map screen. Rewriting keeps the stored code at 101 for
		// later checks such as the one in handle_total_success.
		if (Show_only_one_scene == 2) {
			Show_only_one_scene = 101;
		}
		switch (Show_only_one_scene) {
		case 1:
			hide_all();
			Panel_title.SetActive(true);
			total_second.is_choose_Car = false;
			break;
		case 101:
			hide_all();
			total_second.is_choose_Car = false;
			Panel_chooseMap02.SetActiveRecursively(true);
			Panel_chooseMap02.GetComponent<chooseMap02>().reset_parameter();
			Panel_jifei_money_not_enough.SetActiveRecursively(false);
			Panel_Give_money.SetActiveRecursively(show_give_money);
			//比赛回来: 恢复展示车相机与菜单的 AudioListener
			Camera_NGUI.GetComponent<MotionBlur>().enabled = false;
			Camera_NGUI.GetComponent<AudioListener>().enabled = true;
			Camera_for_showCar.SetActive(true);
			mainCamera.SetActive(false);
			Panel_gameBtn.GetComponent<Car_btn_contrl>().resetParameter_04();		//退出比赛: 最后一圈提示不再闪
			break;
		// Screen 102 does not call hide_all: the car panel opens over the choose-map screen, which
		// is told to keep what the car choice needs.
		case 102:
			Panel_chooseCar.SetActiveRecursively(true);
			Panel_chooseCar.GetComponent<chooseCar02>().reset_parameter();
			Panel_jifei_money_not_enough.SetActiveRecursively(false);
			Panel_chooseMap02.GetComponent<chooseMap02>().keep_Need_For_chooseCar();
			break;
		case 5:
			hide_all();
			// GameState goes back to 1 so a race does not start paused after a pause in the
			// previous one.
			GameState = 1;
			Panel_loading.SetActive(true);
			Panel_gameBtn.SetActive(true);
			Panel_PaiMing.SetActive(true);		//scene01_control.Start 用 tag 找它 (子物体仍隐藏)
			break;
		case 6:
		case 7:
		case 107:
			// One of the three overlays is shown and the other two are hidden; for example, 7
			// shows only the quit question. The race panels stay as they were.
			pause_GameBtn.SetActive(Show_only_one_scene == 6);
			Panel_quitGameRace_Ask.SetActive(Show_only_one_scene == 7);
			Panel_reStartGameRace_Ask.SetActive(Show_only_one_scene == 107);
			break;
		case 15:
		case 105:
			// 15 and 105 run the same steps here: unpause, close every overlay and the ranking,
			// and bring back the race buttons.
			GameState = 1;
			pause_GameBtn.SetActive(false);
			Panel_quitGameRace_Ask.SetActive(false);
			Panel_reStartGameRace_Ask.SetActive(false);
			Panel_PaiMing.SetActiveRecursively(false);
			Panel_gameBtn.SetActive(true);
			Panel_gameBtn.GetComponent<Car_btn_contrl>().resetParameter_03();
			break;
		case 8:
			Panel_gameBtn.SetActive(false);
			pause_GameBtn.SetActive(false);
			Panel_PaiMing.SetActiveRecursively(true);
			Panel_PaiMing.GetComponent<paiMingBtn>().only_show_player_addMoney_label(playerCar_current_PaiMing);
			break;
		}
	}

	/// <summary>
	/// Only the listed panels are turned off. Panel_startMatch, Panel_buying, Panel_Give_money and
	/// the DanQi panels are left as they are.
	/// </summary>
	void hide_all () {
		Panel_title.SetActive(false);
		Panel_chooseMap02.SetActiveRecursively(false);
		Panel_chooseCar.SetActiveRecursively(false);
		Panel_chooseCar.GetComponent<chooseCar02>().disable_showCars();
		Panel_loading.SetActive(false);
		Panel_gameBtn.SetActive(false);
		pause_GameBtn.SetActive(false);
		Panel_quitGameRace_Ask.SetActive(false);
		Panel_reStartGameRace_Ask.SetActive(false);
		Panel_PaiMing.SetActiveRecursively(false);
	}

	public void notice_show_the_first_time () {
		// show_give_money stays true, so every later pass through screen 101 shows this panel
		// again. The map name input stays disabled until the last branch of handle_total_success
		// re-enables it on screen 101.
		show_give_money = true;
		Panel_Give_money.SetActiveRecursively(true);
		Input_name_map.GetComponent<UIInput>().enabled = false;
		GetComponent<Billboard>().get_NoticeFromWeb();
	}

	public void Get_inputName_Map () {
		// During a race (screen 5) the car panel's input is read, otherwise the map panel's. Blank
		// or whitespace-only text keeps the stored name; other text passes through
		// CheckInput.forbidenWordTest before it is saved.
		string input_name = (Show_only_one_scene == 5 ? Input_name_car : Input_name_map).GetComponent<UIInput>().text.Trim();
		if (input_name.Length > 0) {
			playerName_input = CheckInput.forbidenWordTest(input_name);
			PlayerPrefs.SetString("playerName_input", playerName_input);
			PlayerPrefs.Save();
		}
	}

	public void control_All_sound (float volume) {
		sound_Volume_size = volume;
		AudioListener.volume = volume;
		// The volume type is saved as it currently stands, since this method does not change it.
		PlayerPrefs.SetInt("sound_Volume_type", sound_Volume_type);
		PlayerPrefs.SetFloat("sound_Volume_size", volume);
		PlayerPrefs.Save();
	}

	public void Hide_loading () {
		Panel_loading.SetActive(false);
	}

	public void gameStart_countNumber () {
		Panel_startMatch.SetActive(true);
		Panel_startMatch.GetComponent<startMatch>().resetParameter();
	}

	public void play_audio_finishTrigger () {
		AudioSource.PlayClipAtPoint(audio_finishTrigger, transform.position);
	}

	public void Instantiate_Notice () {
		GameObject notice_obj = (GameObject)Instantiate(notice_prefab, notice_prefab.transform.position, notice_prefab.transform.rotation);
		// Setting the parent keeps the world position, so the local position and scale are then
		// copied from the prefab.
		notice_obj.transform.parent = UI_Root.transform;
		notice_obj.transform.localPosition = notice_prefab.transform.localPosition;
		notice_obj.transform.localScale = notice_prefab.transform.localScale;
	}

	public void show_Panel_buying () {
		Panel_buying.SetActiveRecursively(true);
	}

	public void hide_Panel_buying () {
		Panel_buying.SetActiveRecursively(false);
	}

	public void show_Panel_DanQi_modify () {
		Panel_DanQi_modify.SetActiveRecursively(true);
	}

	public void hide_Panel_DanQi_modify () {
		Panel_DanQi_modify.SetActiveRecursively(false);
	}

	public void show_Panel_DanQi_modify_02 () {
		Panel_DanQi_modify_02.SetActiveRecursively(true);
	}

	public void hide_Panel_DanQi_modify_02 () {
		Panel_DanQi_modify_02.SetActiveRecursively(false);
	}

	//计费成功
	static void add_money (int money) {
		// Each credit is saved at once, so money survives a quit right after payment.
		your_money += money;
		PlayerPrefs.SetInt("your_money", your_money);
		PlayerPrefs.Save();
	}

	/// <summary>
	/// Billing point N credits money_pack[N - 1]: point 01 gives 1000 coins and point 07 gives
	/// 90000.
	/// </summary>
	public static void jifei_point_01_success () { add_money(money_pack[0]); }
	public static void jifei_point_02_success () { add_money(money_pack[1]); }
	public static void jifei_point_03_success () { add_money(money_pack[2]); }
	public static void jifei_point_04_success () { add_money(money_pack[3]); }
	public static void jifei_point_05_success () { add_money(money_pack[4]); }
	public static void jifei_point_06_success () { add_money(money_pack[5]); }
	public static void jifei_point_07_success () { add_money(money_pack[6]); }

	//车身大小 +1 / -1
	public static void jifei_point_08_success () {
		int car = chooseCar02.current_showCar;
		// change_Volume_type 1 adds a size level, and any other value removes one.
		Car_Volume[car] += Car_modify.change_Volume_type == 1 ? 1 : -1;
		PlayerPrefs.SetInt("Car_Volume" + car, Car_Volume[car]);
		PlayerPrefs.Save();
		Car_modify.isChanged_just_before = true;
	}

	//安装氮气: 1 改装车库, 2 比赛中
	public static void jifei_point_09_success () {
		int car = chooseCar02.current_showCar;
		Car_NO2[car] = 1;
		PlayerPrefs.SetInt("Car_NO2" + car, 1);
		PlayerPrefs.Save();
		// danqiModify_place_Type picks which panel refreshes. Any other value sets neither flag,
		// though the NO2 kit is still saved.
		if (danqiModify_place_Type == 1) {
			Car_modify.isChanged_just_before = true;
		} else if (danqiModify_place_Type == 2) {
			DanQi_modify.isChanged_just_before = true;
		}
	}

	//氮气扩容
	public static void jifei_point_10_success () {
		int car = chooseCar02.current_showCar;
		// With this set, Acceleration starts the car with 3 charges and caps it at 6.
		Car_NO2_open_airNum[car] = 1;
		PlayerPrefs.SetInt("Car_NO2_open_airNum" + car, 1);
		PlayerPrefs.Save();
		DanQi_modify.isChanged_just_before_02 = true;
	}

	public void handle_total_success (int order) {
		// order indexes money_pack directly, so 0 gives 1000 coins and 6 gives 90000, and it must
		// not be negative. 7, 8 and 9 run billing points 08, 09 and 10, and any larger order
		// credits jifei_between_add.
		if (order <= 6) {
			add_money(money_pack[order]);
		} else if (order == 7) {
			jifei_point_08_success();
		} else if (order == 8) {
			jifei_point_09_success();
		} else if (order == 9) {
			jifei_point_10_success();
		} else {
			add_money(jifei_between_add);
			Panel_jifei_money_not_enough.GetComponent<jifei_not_enough_money>().hide_jifei_Money_not_enough();
			// The name inputs disabled when the give-money panel opened are re-enabled only on the
			// choose-map screen.
			if (Show_only_one_scene == 101) {
				Input_name_map.GetComponent<UIInput>().enabled = true;
				Input_name_map02.GetComponent<UIInput>().enabled = true;
			}
		}
	}
}
