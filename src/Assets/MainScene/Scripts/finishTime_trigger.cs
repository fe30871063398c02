/*
 * Reacts to cars crossing a finish trigger during a race. Each qualifying AI car gets a finish
 * record and a rank increment, and is frozen shortly afterwards. When the player completes the
 * required laps, the race is closed out: remaining AI cars are listed as not finished, best time
 * and challenge time are checked, and money and achievement flags are awarded and saved to
 * PlayerPrefs. Race state is shared through scene01_control (per-car lap counts and finished
 * flags), static fields on totalALL, and PlayerPrefs. Once the player finishes,
 * totalALL.Show_only_one_scene is set to 8, which makes every later trigger entry return at once.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Attach to a GameObject with a trigger collider so that OnTriggerEnter fires; cars are identified
/// by the tag on the root of the collider's hierarchy.
/// </summary>
public class finishTime_trigger : MonoBehaviour {
	
	/// <summary>
	/// Fetched in Start from the object tagged ALL_game_SOUND.
	/// </summary>
	total_second total_Second;
	/// <summary>
	/// Indexed the same way as scene01_ctrl.AI_car_hasFinish: car1 at 0, car2 at 1, car3 at 2, car4
	/// at 3, car5 at 4. freeze_AIcars relies on this order, so the inspector array must follow it.
	/// </summary>
	public GameObject[] AI_cars;
	private scene01_control scene01_ctrl;
	/// <summary>
	/// Must be assigned in the inspector to an object with a scene01_control component, or Start
	/// throws.
	/// </summary>
	public GameObject scene01_contrl;

	// Use this for initialization
	void Start () {
		// Start must run before any trigger entry, since every branch of OnTriggerEnter reads
		// scene01_ctrl.
		scene01_ctrl = scene01_contrl.GetComponent<scene01_control>();
		total_Second = GameObject.FindWithTag ("ALL_game_SOUND").GetComponent<total_second> ();
	}
	
	// Update is called once per frame
	void Update () {
	}

	/// <summary>
	/// One call can do up to three independent things: finish at most one car (the else-if chain),
	/// show the last-lap tip, and grant the first-lap reward. An AI car finishes only when its lap
	/// count equals StagePass__need_lap and its finished flag is still false, so re-entering the
	/// trigger afterwards does nothing.
	/// </summary>
	void OnTriggerEnter(Collider other) {
		// Value 8 is set in the player-finish branch below, so once the player has finished, no
		// later car is recorded or ranked.
		if (totalALL.Show_only_one_scene == 8) {
			return;
		}
		// AI car1 完成比赛.
		if (other.transform.root.tag == "AI_car1" && scene01_ctrl.AI_Current_lap[0] == totalALL.StagePass__need_lap && !scene01_ctrl.AI_car_hasFinish[0])
		{
			// Random.Range with int arguments excludes the upper bound, so this yields 1 to 29.
			// Values 1 to 25 pick their own name; 26 to 29 fall to the default, which repeats the
			// case 1 name.
			int AIcarName_random0 = Random.Range(1, 30);
			switch (AIcarName_random0)
			{
			case 1:
				scene01_ctrl.record_data("黎光", scene01_control.gameDuration);
				break;
			case 2:
				scene01_ctrl.record_data("天天", scene01_control.gameDuration);
				break;
			case 3:
				scene01_ctrl.record_data("云小鱼", scene01_control.gameDuration);
				break;
			case 4:
				scene01_ctrl.record_data("玉小花", scene01_control.gameDuration);
				break;
			case 5:
				scene01_ctrl.record_data("Tiger", scene01_control.gameDuration);
				break;
			case 6:
				scene01_ctrl.record_data("Panda", scene01_control.gameDuration);
				break;
			case 7:
				scene01_ctrl.record_data("Fish", scene01_control.gameDuration);
				break;
			case 8:
				scene01_ctrl.record_data("York", scene01_control.gameDuration);
				break;
			case 9:
				scene01_ctrl.record_data("Totto", scene01_control.gameDuration);
				break;
			case 10:
				scene01_ctrl.record_data("Fany", scene01_control.gameDuration);
				break;
			case 11:
				scene01_ctrl.record_data("苏克", scene01_control.gameDuration);
				break;
			case 12:
				scene01_ctrl.record_data("灰灰", scene01_control.gameDuration);
				break;
			case 13:
				scene01_ctrl.record_data("徐大勇", scene01_control.gameDuration);
				break;
			case 14:
				scene01_ctrl.record_data("东方不败", scene01_control.gameDuration);
				break;
			case 15:
				scene01_ctrl.record_data("Crazy", scene01_control.gameDuration);
				break;
			case 16:
				scene01_ctrl.record_data("Beauty", scene01_control.gameDuration);
				break;
			case 17:
				scene01_ctrl.record_data("RonRon", scene01_control.gameDuration);
				break;
			case 18:
				scene01_ctrl.record_data("JS king", scene01_control.gameDuration);
				break;
			case 19:
				scene01_ctrl.record_data("Super", scene01_control.gameDuration);
				break;
			case 20:
				scene01_ctrl.record_data("Wenwen", scene01_control.gameDuration);
				break;
			case 21:
				scene01_ctrl.record_data("刚仔", scene01_control.gameDuration);
				break;
			case 22:
				scene01_ctrl.record_data("龙梅", scene01_control.gameDuration);
				break;
			case 23:
				scene01_ctrl.record_data("周华强", scene01_control.gameDuration);
				break;
			case 24:
				scene01_ctrl.record_data("天永", scene01_control.gameDuration);
				break;
			case 25:
				scene01_ctrl.record_data("西伯", scene01_control.gameDuration);
				break;
			default:
				scene01_ctrl.record_data("黎光", scene01_control.gameDuration);
				break;
			}
			// Setting the flag in the same call as record_data stops a second crossing from
			// recording this car twice.
			scene01_ctrl.AI_car_hasFinish[0] = true;
			// Counts up once for each AI car that finishes before the player. Finishes after the
			// player are cut off by the guard at the top, so the player branch reads this value as
			// its own finishing rank.
			totalALL.playerCar_current_PaiMing++;
			// Freezing is delayed inside the coroutine; OnTriggerEnter returns immediately.
			StartCoroutine(freeze_AIcars(0));
		}
		
		// AI car3 完成比赛.
		else if (other.transform.root.tag == "AI_car3" && scene01_ctrl.AI_Current_lap[2] == totalALL.StagePass__need_lap && !scene01_ctrl.AI_car_hasFinish[2])
		{
			// Range(1, 11) yields 1 to 10, so each value maps to its own case.
			int AIcarName_random0 = Random.Range(1, 11);
			switch (AIcarName_random0)
			{
			case 1:
				scene01_ctrl.record_data("Faccy", scene01_control.gameDuration);
				break;
			case 2:
				scene01_ctrl.record_data("Luke", scene01_control.gameDuration);
				break;
			case 3:
				scene01_ctrl.record_data("Tangxiao", scene01_control.gameDuration);
				break;
			case 4:
				scene01_ctrl.record_data("Xiaomin", scene01_control.gameDuration);
				break;
			case 5:
				scene01_ctrl.record_data("ShunGe", scene01_control.gameDuration);
				break;
			case 6:
				scene01_ctrl.record_data("ShaoJun", scene01_control.gameDuration);
				break;
			case 7:
				scene01_ctrl.record_data("Hurui", scene01_control.gameDuration);
				break;
			case 8:
				scene01_ctrl.record_data("Kelley", scene01_control.gameDuration);
				break;
			case 9:
				scene01_ctrl.record_data("Xiaolang", scene01_control.gameDuration);
				break;
			case 10:
				scene01_ctrl.record_data("Xunle", scene01_control.gameDuration);
				break;
			default:
				scene01_ctrl.record_data("Xiaomin", scene01_control.gameDuration);
				break;
			}
			scene01_ctrl.AI_car_hasFinish[2] = true;
			totalALL.playerCar_current_PaiMing++;
			StartCoroutine(freeze_AIcars(2));
		}

		// AI car2 完成比赛.
		else if (other.transform.root.tag == "AI_car2" && scene01_ctrl.AI_Current_lap[1] == totalALL.StagePass__need_lap && !scene01_ctrl.AI_car_hasFinish[1])
		{
			// Yields 1 to 35; values 26 to 35 take the default name. The index is 1 for car2, even
			// though this branch is tested after car3.
			int AIcarName_random0 = Random.Range(1, 36);
			switch (AIcarName_random0)
			{
			case 1:
				scene01_ctrl.record_data("Lele", scene01_control.gameDuration);
				break;
			case 2:
				scene01_ctrl.record_data("Yun", scene01_control.gameDuration);
				break;
			case 3:
				scene01_ctrl.record_data("Qiang", scene01_control.gameDuration);
				break;
			case 4:
				scene01_ctrl.record_data("FeiFei", scene01_control.gameDuration);
				break;
			case 5:
				scene01_ctrl.record_data("Tree3", scene01_control.gameDuration);
				break;
			case 6:
				scene01_ctrl.record_data("Alex", scene01_control.gameDuration);
				break;
			case 7:
				scene01_ctrl.record_data("Harry", scene01_control.gameDuration);
				break;
			case 8:
				scene01_ctrl.record_data("Terry", scene01_control.gameDuration);
				break;
			case 9:
				scene01_ctrl.record_data("Candy", scene01_control.gameDuration);
				break;
			case 10:
				scene01_ctrl.record_data("Green", scene01_control.gameDuration);
				break;
			case 11:
				scene01_ctrl.record_data("Harder", scene01_control.gameDuration);
				break;
			case 12:
				scene01_ctrl.record_data("Praye", scene01_control.gameDuration);
				break;
			case 13:
				scene01_ctrl.record_data("FLy3", scene01_control.gameDuration);
				break;
			case 14:
				scene01_ctrl.record_data("FLy7", scene01_control.gameDuration);
				break;
			case 15:
				scene01_ctrl.record_data("FLy21", scene01_control.gameDuration);
				break;
			case 16:
				scene01_ctrl.record_data("F Ball", scene01_control.gameDuration);
				break;
			case 17:
				scene01_ctrl.record_data("T Ball", scene01_control.gameDuration);
				break;
			case 18:
				scene01_ctrl.record_data("Blues", scene01_control.gameDuration);
				break;
			case 19:
				scene01_ctrl.record_data("Purple", scene01_control.gameDuration);
				break;
			case 20:
				scene01_ctrl.record_data("Lemon", scene01_control.gameDuration);
				break;
			case 21:
				scene01_ctrl.record_data("Baytte", scene01_control.gameDuration);
				break;
			case 22:
				scene01_ctrl.record_data("Nelly", scene01_control.gameDuration);
				break;
			case 23:
				scene01_ctrl.record_data("GOGO", scene01_control.gameDuration);
				break;
			case 24:
				scene01_ctrl.record_data("Better", scene01_control.gameDuration);
				break;
			case 25:
				scene01_ctrl.record_data("DoDo", scene01_control.gameDuration);
				break;
			default:
				scene01_ctrl.record_data("胡睿", scene01_control.gameDuration);
				break;
			}
			scene01_ctrl.AI_car_hasFinish[1] = true;
			totalALL.playerCar_current_PaiMing++;
			StartCoroutine(freeze_AIcars(1));
		}

		// AI car4 完成比赛.
		else if (other.transform.root.tag == "AI_car4" && scene01_ctrl.AI_Current_lap[3] == totalALL.StagePass__need_lap && !scene01_ctrl.AI_car_hasFinish[3])
		{
			// Car4 and car5 always record a fixed name; there is no random pick.
			scene01_ctrl.record_data("Andy", scene01_control.gameDuration); 
			scene01_ctrl.AI_car_hasFinish[3] = true;
			totalALL.playerCar_current_PaiMing++;
			StartCoroutine(freeze_AIcars(3));
		}

		// AI car5 完成比赛.
		else if (other.transform.root.tag == "AI_car5" && scene01_ctrl.AI_Current_lap[4] == totalALL.StagePass__need_lap && !scene01_ctrl.AI_car_hasFinish[4])
		{
			scene01_ctrl.record_data("Bruce", scene01_control.gameDuration); 
			scene01_ctrl.AI_car_hasFinish[4] = true;
			totalALL.playerCar_current_PaiMing++;
			StartCoroutine(freeze_AIcars(4));
		}

		// player完成比赛.
		else if (other.transform.root.tag == "carPlayer" && scene01_control.player_Current_lap == totalALL.StagePass__need_lap && !scene01_ctrl.AI_car_hasFinish[5])
		{
			// The player branch uses index 5 of AI_car_hasFinish as its own finished flag. The
			// player's lap count is a static on scene01_control, not an element of AI_Current_lap.
			GameObject.FindWithTag("ALL_game_SOUND").GetComponent<totalALL>().play_audio_finishTrigger();
			// The player is recorded before handle_player_First_Reach, so the player's entry
			// precedes the list of AI cars that did not finish.
			scene01_ctrl.record_data(totalALL.playerName_input, scene01_control.gameDuration); 
			scene01_ctrl.AI_car_hasFinish[5] = true;
			// Must run after flag 5 is set and before assign_show_paiMing, so that every
			// unfinished AI car is listed when the ranking is built.
			handle_player_First_Reach();
			scene01_ctrl.assign_show_paiMing();
			// The finish time passed here and to the challenge check is the same gameDuration
			// value that was recorded for the player.
			check_bestTime(chooseMap02.current_showMap, scene01_control.gameDuration);
			handle_check_for_challege_yourself(scene01_control.gameDuration);
			// The rank is playerCar_current_PaiMing as counted by the AI branches. The streak
			// checks below read the same value, so all rewards agree on one rank.
			handle_player_Add_money(totalALL.playerCar_current_PaiMing);
			handle_check_for_car_god (totalALL.playerCar_current_PaiMing);
			check_for_always_second (totalALL.playerCar_current_PaiMing);
			check_for_respect_king (totalALL.playerCar_current_PaiMing);
			totalALL.has_do_once = false;
			// From here on, the guard at the top of OnTriggerEnter ignores every trigger entry.
			totalALL.Show_only_one_scene = 8;
			Admob.Instance.setAdviewVisible(true);
			GameObject.FindWithTag("carPlayer").GetComponent<NewDriving>().turnDown_motorSound();
			// Runs last, after the other reward steps have already changed and saved your_money.
			check_show_Achieve(totalALL.playerCar_current_PaiMing);
		}

		// Separate from the chain above. It fires when the player starts the final lap (one lap
		// short of the requirement) and has not finished.
		if (other.transform.root.tag == "carPlayer" && scene01_control.player_Current_lap == totalALL.StagePass__need_lap - 1 && !scene01_ctrl.AI_car_hasFinish[5])
		{
			lastLap_tip.NeedShow = true;
		}

		// Also separate from the chain. new_comer gates it, so the 50 money is granted at most
		// once; it is then persisted so later sessions skip it too.
		if (other.transform.root.tag == "carPlayer" && scene01_control.player_Current_lap == (1) && totalALL.new_comer == 0)
		{
			GameObject.FindWithTag("ALL_game_SOUND").GetComponent<total_second>().show_achieve_Sign(1);
			totalALL.new_comer = 1;
			totalALL.your_money += 50;
			// Both keys are written before Save so the flag and the money are stored together.
			PlayerPrefs.SetInt("new_comer", 1);
			PlayerPrefs.SetInt("your_money", totalALL.your_money);
			PlayerPrefs.Save();
		}
	}

	/// <summary>
	/// One-time rank rewards. Ranks 1, 2 and 3 each have a flag and a bonus (150, 100, 50), and
	/// rank 6 sets the flag named last for 50. A flag already at 1 skips its reward; ranks 4, 5 and
	/// anything else do nothing. Each reward writes its flag and your_money and then calls Save.
	/// </summary>
	void check_show_Achieve (int player_currentPaiMing)
	{
		switch (player_currentPaiMing) 
		{
		case 1:
			if (totalALL.first == 0)
			{
				GameObject.FindWithTag("ALL_game_SOUND").GetComponent<total_second>().show_achieve_Sign(7);
				totalALL.first = 1;
				totalALL.your_money += 150;
				PlayerPrefs.SetInt("first", 1);
				PlayerPrefs.SetInt("your_money", totalALL.your_money);
				PlayerPrefs.Save();
			}
			break;
		case 2:
			if (totalALL.second == 0)
			{
				GameObject.FindWithTag("ALL_game_SOUND").GetComponent<total_second>().show_achieve_Sign(8);
				totalALL.second = 1;
				totalALL.your_money += 100;
				PlayerPrefs.SetInt("second", 1);
				PlayerPrefs.SetInt("your_money", totalALL.your_money);
				PlayerPrefs.Save();
			}
			break;
		case 3:
			if (totalALL.third == 0)
			{
				GameObject.FindWithTag("ALL_game_SOUND").GetComponent<total_second>().show_achieve_Sign(9);
				totalALL.third = 1;
				totalALL.your_money += 50;
				PlayerPrefs.SetInt("third", 1);
				PlayerPrefs.SetInt("your_money", totalALL.your_money);
				PlayerPrefs.Save();
			}
			break;

		case 6:
			if (totalALL.last == 0)
			{
				GameObject.FindWithTag("ALL_game_SOUND").GetComponent<total_second>().show_achieve_Sign(10);
				totalALL.last = 1;
				totalALL.your_money += 50;
				PlayerPrefs.SetInt("last", 1);
				PlayerPrefs.SetInt("your_money", totalALL.your_money);
				PlayerPrefs.Save();
			}
			break;

		default:
			break;
		}
	}

	/// <summary>
	/// For the player's finish, lists every AI car whose finished flag is still false. One of 20
	/// name sets is picked at random, and each unfinished slot 0 to 4 gets its name from that set
	/// via record_data2, with the same status text for every entry. Example: if cars at indices 0
	/// and 3 have finished, only indices 1, 2 and 4 are recorded, in that order.
	/// </summary>
	void handle_player_First_Reach ()
	{
		// Range(1, 21) yields 1 to 20, one value per case.
		int AIcar_didnot_finish = Random.Range(1, 21);

		switch (AIcar_didnot_finish) 
		{
		case 1:
			// The loop stops at 4, so index 5 (the player's flag) is never examined.
			for (int i=0; i<=4; i++)
			{
				if (scene01_ctrl.AI_car_hasFinish[i])
					continue;
				if (i == 0)
					scene01_ctrl.record_data2("小小鼠", "失败...");
				else if (i == 1)
					scene01_ctrl.record_data2("陈光", "失败...");
				else if (i == 2)
					scene01_ctrl.record_data2("Mike", "失败...");
				else if (i == 3)
					scene01_ctrl.record_data2("李福辉", "失败...");
				else if (i == 4)
					scene01_ctrl.record_data2("Tommie", "失败...");
			}
			break;

		case 2:
			for (int i=0; i<=4; i++)
			{
				if (scene01_ctrl.AI_car_hasFinish[i])
					continue;
				if (i == 0)
					scene01_ctrl.record_data2("文杰", "失败...");
				else if (i == 1)
					scene01_ctrl.record_data2("Kelly", "失败...");
				else if (i == 2)
					scene01_ctrl.record_data2("Perry", "失败...");
				else if (i == 3)
					scene01_ctrl.record_data2("宗云", "失败...");
				else if (i == 4)
					scene01_ctrl.record_data2("大大树", "失败...");
			}
			break;

		case 3:
			for (int i=0; i<=4; i++)
			{
				if (scene01_ctrl.AI_car_hasFinish[i])
					continue;
				if (i == 0)
					scene01_ctrl.record_data2("张小豪", "失败...");
				else if (i == 1)
					scene01_ctrl.record_data2("Jacky", "失败...");
				else if (i == 2)
					scene01_ctrl.record_data2("Duff", "失败...");
				else if (i == 3)
					scene01_ctrl.record_data2("徐康", "失败...");
				else if (i == 4)
					scene01_ctrl.record_data2("Jessic", "失败...");
			}
			break;

		case 4:
			for (int i=0; i<=4; i++)
			{
				if (scene01_ctrl.AI_car_hasFinish[i])
					continue;
				if (i == 0)
					scene01_ctrl.record_data2("张小龙", "失败...");
				else if (i == 1)
					scene01_ctrl.record_data2("Owen", "失败...");
				else if (i == 2)
					scene01_ctrl.record_data2("Totti", "失败...");
				else if (i == 3)
					scene01_ctrl.record_data2("柯秋泉", "失败...");
				else if (i == 4)
					scene01_ctrl.record_data2("Mattine", "失败...");
			}
			break;

		case 5:
			for (int i=0; i<=4; i++)
			{
				if (scene01_ctrl.AI_car_hasFinish[i])
					continue;
				if (i == 0)
					scene01_ctrl.record_data2("万少军", "失败...");
				else if (i == 1)
					scene01_ctrl.record_data2("Kingsto", "失败...");
				else if (i == 2)
					scene01_ctrl.record_data2("Doffie", "失败...");
				else if (i == 3)
					scene01_ctrl.record_data2("李小云", "失败...");
				else if (i == 4)
					scene01_ctrl.record_data2("发哥", "失败...");
			}
			break;

		case 6:
			for (int i=0; i<=4; i++)
			{
				if (scene01_ctrl.AI_car_hasFinish[i])
					continue;
				if (i == 0)
					scene01_ctrl.record_data2("Sheeran", "失败...");
				else if (i == 1)
					scene01_ctrl.record_data2("张珂强", "失败...");
				else if (i == 2)
					scene01_ctrl.record_data2("Nicki", "失败...");
				else if (i == 3)
					scene01_ctrl.record_data2("谢云云", "失败...");
				else if (i == 4)
					scene01_ctrl.record_data2("殷小凤", "失败...");
			}
			break;

		case 7:
			for (int i=0; i<=4; i++)
			{
				if (scene01_ctrl.AI_car_hasFinish[i])
					continue;
				if (i == 0)
					scene01_ctrl.record_data2("David", "失败...");
				else if (i == 1)
					scene01_ctrl.record_data2("胡大卫", "失败...");
				else if (i == 2)
					scene01_ctrl.record_data2("斗斗豹", "失败...");
				else if (i == 3)
					scene01_ctrl.record_data2("钱小光", "失败...");
				else if (i == 4)
					scene01_ctrl.record_data2("Brown", "失败...");
			}
			break;

		case 8:
			for (int i=0; i<=4; i++)
			{
				if (scene01_ctrl.AI_car_hasFinish[i])
					continue;
				if (i == 0)
					scene01_ctrl.record_data2("虎仁", "失败...");
				else if (i == 1)
					scene01_ctrl.record_data2("Minana", "失败...");
				else if (i == 2)
					scene01_ctrl.record_data2("孤独剑", "失败...");
				else if (i == 3)
					scene01_ctrl.record_data2("杨宝云", "失败...");
				else if (i == 4)
					scene01_ctrl.record_data2("Miley", "失败...");
			}
			break;

		case 9:
			for (int i=0; i<=4; i++)
			{
				if (scene01_ctrl.AI_car_hasFinish[i])
					continue;
				if (i == 0)
					scene01_ctrl.record_data2("陆凤仪", "失败...");
				else if (i == 1)
					scene01_ctrl.record_data2("Becken", "失败...");
				else if (i == 2)
					scene01_ctrl.record_data2("徐清珂", "失败...");
				else if (i == 3)
					scene01_ctrl.record_data2("Tooney", "失败...");
				else if (i == 4)
					scene01_ctrl.record_data2("德羽兄", "失败...");
			}
			break;

		case 10:
			for (int i=0; i<=4; i++)
			{
				if (scene01_ctrl.AI_car_hasFinish[i])
					continue;
				if (i == 0)
					scene01_ctrl.record_data2("董必武", "失败...");
				else if (i == 1)
					scene01_ctrl.record_data2("Daylor", "失败...");
				else if (i == 2)
					scene01_ctrl.record_data2("Sarah", "失败...");
				else if (i == 3)
					scene01_ctrl.record_data2("何小珂", "失败...");
				else if (i == 4)
					scene01_ctrl.record_data2("Jessie", "失败...");
			}
			break;

		case 11:
			for (int i=0; i<=4; i++)
			{
				if (scene01_ctrl.AI_car_hasFinish[i])
					continue;
				if (i == 0)
					scene01_ctrl.record_data2("Pink", "失败...");
				else if (i == 1)
					scene01_ctrl.record_data2("邓佳佳", "失败...");
				else if (i == 2)
					scene01_ctrl.record_data2("卢薛三", "失败...");
				else if (i == 3)
					scene01_ctrl.record_data2("王宗业", "失败...");
				else if (i == 4)
					scene01_ctrl.record_data2("Maria", "失败...");
			}
			break;

		case 12:
			for (int i=0; i<=4; i++)
			{
				if (scene01_ctrl.AI_car_hasFinish[i])
					continue;
				if (i == 0)
					scene01_ctrl.record_data2("谢有才", "失败...");
				else if (i == 1)
					scene01_ctrl.record_data2("Lorme", "失败...");
				else if (i == 2)
					scene01_ctrl.record_data2("万晓华", "失败...");
				else if (i == 3)
					scene01_ctrl.record_data2("徐天白", "失败...");
				else if (i == 4)
					scene01_ctrl.record_data2("Cobbie", "失败...");
			}
			break;

		case 13:
			for (int i=0; i<=4; i++)
			{
				if (scene01_ctrl.AI_car_hasFinish[i])
					continue;
				if (i == 0)
					scene01_ctrl.record_data2("项东强", "失败...");
				else if (i == 1)
					scene01_ctrl.record_data2("李申申", "失败...");
				else if (i == 2)
					scene01_ctrl.record_data2("王振东", "失败...");
				else if (i == 3)
					scene01_ctrl.record_data2("Tiffany", "失败...");
				else if (i == 4)
					scene01_ctrl.record_data2("Milia", "失败...");
			}
			break;

		case 14:
			for (int i=0; i<=4; i++)
			{
				if (scene01_ctrl.AI_car_hasFinish[i])
					continue;
				if (i == 0)
					scene01_ctrl.record_data2("Jessica", "失败...");
				else if (i == 1)
					scene01_ctrl.record_data2("Patti", "失败...");
				else if (i == 2)
					scene01_ctrl.record_data2("熊邵龙", "失败...");
				else if (i == 3)
					scene01_ctrl.record_data2("袁乐乐", "失败...");
				else if (i == 4)
					scene01_ctrl.record_data2("胡必胜", "失败...");
			}
			break;

		case 15:
			for (int i=0; i<=4; i++)
			{
				if (scene01_ctrl.AI_car_hasFinish[i])
					continue;
				if (i == 0)
					scene01_ctrl.record_data2("万英", "失败...");
				else if (i == 1)
					scene01_ctrl.record_data2("Jaysic", "失败...");
				else if (i == 2)
					scene01_ctrl.record_data2("Ridane", "失败...");
				else if (i == 3)
					scene01_ctrl.record_data2("乐天", "失败...");
				else if (i == 4)
					scene01_ctrl.record_data2("齐小凤", "失败...");
			}
			break;

		case 16:
			for (int i=0; i<=4; i++)
			{
				if (scene01_ctrl.AI_car_hasFinish[i])
					continue;
				if (i == 0)
					scene01_ctrl.record_data2("田宇", "失败...");
				else if (i == 1)
					scene01_ctrl.record_data2("胡琴琴", "失败...");
				else if (i == 2)
					scene01_ctrl.record_data2("张宇静", "失败...");
				else if (i == 3)
					scene01_ctrl.record_data2("老实人", "失败...");
				else if (i == 4)
					scene01_ctrl.record_data2("Maria", "失败...");
			}
			break;

		case 17:
			for (int i=0; i<=4; i++)
			{
				if (scene01_ctrl.AI_car_hasFinish[i])
					continue;
				if (i == 0)
					scene01_ctrl.record_data2("爆爆虎", "失败...");
				else if (i == 1)
					scene01_ctrl.record_data2("James", "失败...");
				else if (i == 2)
					scene01_ctrl.record_data2("溜溜球", "失败...");
				else if (i == 3)
					scene01_ctrl.record_data2("李成荣", "失败...");
				else if (i == 4)
					scene01_ctrl.record_data2("Kenvie", "失败...");
			}
			break;

		case 18:
			for (int i=0; i<=4; i++)
			{
				if (scene01_ctrl.AI_car_hasFinish[i])
					continue;
				if (i == 0)
					scene01_ctrl.record_data2("鲁鲁象", "失败...");
				else if (i == 1)
					scene01_ctrl.record_data2("王荣发", "失败...");
				else if (i == 2)
					scene01_ctrl.record_data2("徐国栋", "失败...");
				else if (i == 3)
					scene01_ctrl.record_data2("Baby", "失败...");
				else if (i == 4)
					scene01_ctrl.record_data2("Robine", "失败...");
			}
			break;


		case 19:
			for (int i=0; i<=4; i++)
			{
				if (scene01_ctrl.AI_car_hasFinish[i])
					continue;
				if (i == 0)
					scene01_ctrl.record_data2("Kenny", "失败...");
				else if (i == 1)
					scene01_ctrl.record_data2("欧宇文", "失败...");
				else if (i == 2)
					scene01_ctrl.record_data2("Frank", "失败...");
				else if (i == 3)
					scene01_ctrl.record_data2("张浩", "失败...");
				else if (i == 4)
					scene01_ctrl.record_data2("轩紫玉", "失败...");
			}
			break;

		case 20:
			for (int i=0; i<=4; i++)
			{
				if (scene01_ctrl.AI_car_hasFinish[i])
					continue;
				if (i == 0)
					scene01_ctrl.record_data2("Simple", "失败...");
				else if (i == 1)
					scene01_ctrl.record_data2("Tiland", "失败...");
				else if (i == 2)
					scene01_ctrl.record_data2("Ridane", "失败...");
				else if (i == 3)
					scene01_ctrl.record_data2("Eric", "失败...");
				else if (i == 4)
					scene01_ctrl.record_data2("Steve", "失败...");
			}
			break;


		default:
			for (int i=0; i<=4; i++)
			{
				if (scene01_ctrl.AI_car_hasFinish[i])
					continue;
				if (i == 0)
					scene01_ctrl.record_data2("Mike", "失败...");
				else if (i == 1)
					scene01_ctrl.record_data2("John", "失败...");
				else if (i == 2)
					scene01_ctrl.record_data2("程虎", "失败...");
				else if (i == 3)
					scene01_ctrl.record_data2("李国祥", "失败...");
				else if (i == 4)
					scene01_ctrl.record_data2("董佳佳", "失败...");
			}
			break;
		}
	}

	/// <summary>
	/// Stores a new best time for the current map when finishtime is strictly lower than
	/// totalALL.mapbestTime at that map's index. The loop only matches i == currentMap, so a map
	/// number outside 1..Map_nb changes nothing. The loop breaks after the first match.
	/// </summary>
	void check_bestTime (int currentMap, float finishtime)
	{
		for (int i=1; i<=totalALL.Map_nb; i++)
		{
			if (currentMap == i && finishtime < totalALL.mapbestTime[i])
			{
				string new_best = scene01_ctrl.GameTime_from_float_to_string(finishtime);

				// Keys are "mapbestTime0" with the map number appended, e.g. map 3 gives
				// "mapbestTime03" and map 12 gives "mapbestTime012". The float and its formatted
				// string are saved under matching keys.
				PlayerPrefs.SetFloat("mapbestTime0" + i, finishtime);
				totalALL.mapbestTime[i] = finishtime;
				
				PlayerPrefs.SetString("mapbestTimeString0" + i, new_best);
				totalALL.mapbestTimeString[i] = new_best;
				
				PlayerPrefs.Save();

				// Builds a record of the form name|time|map|car and posts it. Map and car are the
				// current selections minus one, e.g. map 1 with car 2 gives "...|0|1".
				string showTime = totalALL.playerName_input + "|" + new_best + "|" + (chooseMap02.current_showMap - 1) + "|" + 
					(chooseCar02.current_showCar-1);
				GameObject.FindWithTag("ALL_game_SOUND").GetComponent<Billboard>().post_your_Record(showTime);
				break;
			}
		}
	}

	/// <summary>
	/// Rewards 88 money whenever finishtime is at or under the stored challenge time, then tightens
	/// the target to finishtime minus 3 seconds. Example: record 62.0 and finish 60.0 pay out and
	/// set the record to 57.0, so the next payout needs 57.0 or less. The reward can repeat on any
	/// race that beats the current target.
	/// </summary>
	void handle_check_for_challege_yourself (float finishtime)
	{
		if (finishtime <= totalALL.challege_time_record)
		{
			GameObject.FindWithTag("ALL_game_SOUND").GetComponent<total_second>().show_achieve_Sign(507);
			totalALL.your_money += 88;
			PlayerPrefs.SetInt("your_money", totalALL.your_money);
			totalALL.challege_yourself = 1;
			PlayerPrefs.SetInt("challege_yourself", 1);
			totalALL.challege_time_record = finishtime - 3f;
			PlayerPrefs.SetFloat("challege_time_record", totalALL.challege_time_record);
			PlayerPrefs.Save();
		}
	}

	/// <summary>
	/// Only a first place counts, and nothing happens once car_god is already 1. The current map's
	/// first-place flag is stored under "Car_god__is_Rank_first" plus the map number.
	/// </summary>
	void handle_check_for_car_god (int current_paiming)
	{
		if (current_paiming != 1)
			return;
		if (totalALL.car_god == 1)
			return;

		totalALL.Car_god__is_Rank_first[(chooseMap02.current_showMap)] = 1;
		PlayerPrefs.SetInt("Car_god__is_Rank_first" + chooseMap02.current_showMap, 1);
		// check_for_car_god calls no Save of its own, so it runs before the Save here; that Save
		// also persists its car_god and money changes.
		check_for_car_god();
		PlayerPrefs.Save();
	}

	/// <summary>
	/// Grants the car_god award only when every map from 1 to Map_nb has its first-place flag at 1,
	/// skipping maps 7 through 12. The first map found without the flag ends the check with no
	/// change.
	/// </summary>
	void check_for_car_god ()
	{
		if (totalALL.car_god == 1)
			return;
		for (int i=1; i<=totalALL.Map_nb; i++)
		{
			if (i >= 7 && i <= 12)
				continue;
			if (totalALL.Car_god__is_Rank_first[i] != 1)
				return;
		}
		// Reached only when car_god was not 1 at the top of the method, so this grants the 500
		// money at most once.
		if (totalALL.car_god == 0)
		{
			GameObject.FindWithTag("ALL_game_SOUND").GetComponent<total_second>().show_achieve_Sign(25);
			totalALL.car_god = 1;
			PlayerPrefs.SetInt("car_god", 1);
			totalALL.your_money += 500;
			PlayerPrefs.SetInt("your_money", totalALL.your_money);
		}
	}

	/// <summary>
	/// Tracks a streak of consecutive second places that is persisted in PlayerPrefs, so it carries
	/// across sessions. Any other rank resets the count to 0. The 10th second place in a row sets
	/// always_second and adds 1000 money, and once that flag is 1 the method does nothing. Example:
	/// nine second places then a third resets to 0; ten in a row pays out.
	/// </summary>
	void check_for_always_second (int current_paiming)
	{
		if (totalALL.always_second == 1)
			return;
		
		if (current_paiming != 2)
		{
			totalALL.always_second_count = 0;
			PlayerPrefs.SetInt("always_second_count", 0);
			PlayerPrefs.Save();
			return;
		}
		
		totalALL.always_second_count++;
		PlayerPrefs.SetInt("always_second_count", totalALL.always_second_count);
		
		// Uses >= so the award still fires if a stored count already exceeds 10.
		if (totalALL.always_second_count >= 10)
		{
			GameObject.FindWithTag("ALL_game_SOUND").GetComponent<total_second>().show_achieve_Sign(24);
			totalALL.always_second = 1;
			totalALL.your_money += 1000;
			PlayerPrefs.SetInt("your_money", totalALL.your_money);
			PlayerPrefs.SetInt("always_second", 1);
		}
		
		PlayerPrefs.Save();
	}

	/// <summary>
	/// Same streak logic as check_for_always_second, but counts consecutive first places. Ten in a
	/// row set respect_king and add 600 money.
	/// </summary>
	void check_for_respect_king (int current_paiming)
	{
		if (totalALL.respect_king == 1)
			return;
		
		if (current_paiming != 1)
		{
			totalALL.respect_king_count = 0;
			PlayerPrefs.SetInt("respect_king_count", 0);
			PlayerPrefs.Save();
			return;
		}
		
		totalALL.respect_king_count++;
		PlayerPrefs.SetInt("respect_king_count", totalALL.respect_king_count);
		
		if (totalALL.respect_king_count >= 10)
		{
			GameObject.FindWithTag("ALL_game_SOUND").GetComponent<total_second>().show_achieve_Sign(23);
			totalALL.respect_king = 1;
			totalALL.your_money += 600;
			PlayerPrefs.SetInt("your_money", totalALL.your_money);
			PlayerPrefs.SetInt("respect_king", 1);
		}
		
		PlayerPrefs.Save();
	}
	
	/// <summary>
	/// Adds prize money from the player's rank and the current map, then saves. Example: rank 1 on
	/// map 9 adds 70, and rank 2 on map 13 adds 50. Ranks 1 and 2 on a map number not listed add
	/// nothing.
	/// </summary>
	void handle_player_Add_money (int current_paiming)
	{
		switch (current_paiming) 
		{
		case 1:
			switch (chooseMap02.current_showMap)
			{
			case 1:
			case 7:
				totalALL.your_money += 50;
				break;
				
			case 2:
			case 8:
				totalALL.your_money += 60;
				break;
				
			case 3:
			case 4:
			case 5:
			case 9:
			case 10:
			case 11:
				totalALL.your_money += 70;
				break;
				
			case 6:
			case 12:
				totalALL.your_money += 65;
				break;

			case 13:
			case 14:
				totalALL.your_money += 100;
				break;
				
			default:
				break;	
			}
			break;
			
		case 2:
			switch (chooseMap02.current_showMap)
			{
			case 1:
			case 7:
				totalALL.your_money += 25;
				break;
				
			case 2:
			case 8:
				totalALL.your_money += 35;
				break;
				
			case 3:
			case 4:
			case 5:
			case 6:
			case 9:
			case 10:
			case 11:
			case 12:
				totalALL.your_money += 40;
				break;

			case 13:
			case 14:
				totalALL.your_money += 50;
				break;
			
			default:
				break;	
			}
			break;
			
		case 3:
			switch (chooseMap02.current_showMap)
			{
			case 7:
			case 1:
				totalALL.your_money += 15;
				break;
				
			case 6:
			case 12:
			case 13:
			case 14:
				totalALL.your_money += 30;
				break;

			// Unlike ranks 1 and 2, rank 3 on any unlisted map still adds 25.
			default:
				totalALL.your_money += 25;
				break;	
			}
			break;
		// Ranks 4 to 6 add 10 on maps 13 and 14 and 5 elsewhere. Any rank outside 1 to 6 adds
		// nothing.
		case 4:
		case 5:
		case 6:
			switch (chooseMap02.current_showMap)
			{
			case 13:
			case 14:
				totalALL.your_money += 10;
				break;
			default:
				totalALL.your_money += 5;
				break;	
			}
			break;
		default:
			break;
		}
		
		// your_money is saved even when it did not change.
		PlayerPrefs.SetInt("your_money", totalALL.your_money);
		PlayerPrefs.Save();
	}


	/// <summary>
	/// Stops an AI car that has finished. After a 1.5 second wait, the car's Rigidbody has all
	/// position and rotation constraints set, and its AIRespawnController is disabled. The index
	/// must match the car's slot in AI_cars.
	/// </summary>
	IEnumerator freeze_AIcars(int current_AIcar)
	{
		// The car keeps moving for this time after crossing the line before it is locked in place.
		yield return new WaitForSeconds(1.5f);
		AI_cars [current_AIcar].GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
		// Disabling the respawn controller stops it from acting on the car once it has been
		// frozen.
		AI_cars [current_AIcar].GetComponent<AIRespawnController>().enabled = false;
	}
}
