// The race tracks (Saidao*_test_suc_ok): one shared layout; the race's panels and cameras live in the menu scene.
using System;
using System.Linq;
using UnityEngine;

public static partial class Player
{
	// a loop with checkpoints every 30 (a lap counts from 60 on; the box at 60 sits on the jump), all facing the way to go
	static void Race()
	{
		// The controller object carries the sceneControl tag and also an AI_freeze script.
		var sc = Obj("scene01_contrl", null, "sceneControl", typeof(scene01_control), typeof(AI_freeze)).GetComponent<scene01_control>();
		var born = Row("bornPoint", 5);
		var ai_born = Row("AI_bornPoint", 5);
		// The AI cars carry a Rigidbody, so Host.Frame moves them by their velocity each frame.
		sc.AI_car = Row("AI_car", 5, null, null, typeof(Rigidbody), typeof(AIDriverController), typeof(AIRespawnController));
		for (int i = 0; i < 5; i++)
		{
			// Grid slot i puts the player's start at x 3 and z -6 - 4i (i = 0 gives -6, i = 4
			// gives -22). The AI car and its respawn point share x -3 and z -4 - 4i, which runs
			// from -4 to -20.
			At(born[i], 3, -6 - 4 * i);
			// At returns the object, so the tag can be set in the same statement, giving AI_car1
			// to AI_car5.
			At(sc.AI_car[i], -3, -4 - 4 * i).tag = "AI_car" + (i + 1);
			At(ai_born[i], -3, -4 - 4 * i);
		}
		sc.competition_car_bornPoint = born.Select(g => g.transform).ToArray();
		sc.transform_AI_bornPoint = ai_born.Select(g => g.transform).ToArray();
		sc.playerCar = new GameObject[10];
		// Nine player-car prefabs, playerCar1 to playerCar9, one per entry of cars. Slot 0 stays
		// null.
		for (int n = 1; n <= 9; n++) sc.playerCar[n] = Car("playerCar" + n);
		At(Obj("checkpoint_box0", null, null, typeof(test_box_collider_trigger)), 0, 0).GetComponent<test_box_collider_trigger>().check_lap_add = true;
		At(Obj("checkpoint_box30", null, null, typeof(test_box_collider_trigger)), 0, 500);
		// The arguments are x, z, yaw, then y, so this box stands at (300, 8, 250).
		At(Obj("checkpoint_box60", null, null, typeof(test_box_collider_trigger)), 300, 250, 0, 8);
		// The finish line sits at z 2, just past box0, and is handed the five AI cars.
		At(Obj("finish_line", null, null, typeof(finishTime_trigger)), 0, 2).GetComponent<finishTime_trigger>().AI_cars = sc.AI_car;
		At(Obj("NO2_cube", null, null, typeof(cube_accelerate)), 0, 100);
		// The respawn trigger shares the x and z of box60 but stands at height 0.
		At(Obj("AI_respawn_trigger", null, null, typeof(AI_respawnTime_trigger)), 300, 250);
		// road pieces: slots 0..2 at the start, 3..5 once the car enters loadModels_trigger
		foreach (var p in new[] { "DT_Finish_prefab", "DT_M_64_prefab", "DT_M_32_90_prefab" }) Prefab(p);
		var road = Obj("LoadModel_create", null, null, typeof(roadModelCreate_new)).GetComponent<roadModelCreate_new>();
		// Six slots, road_slot1 to road_slot6, lie 64 apart along z: 0, 64, 128, 192, 256 and 320.
		road.obj_transform = Row("road_slot", 6).Select((g, i) => At(g, 0, 64 * i).transform).ToArray();
		road.obj_model_TYPe = new[] { 0, 4, 7, 4, 7, 4 };
		// The created flags all start false.
		road.obj_model_created = new bool[6];
		road.create_end_Index = 2;
		// The trigger sits at z 120, between slot 1 (z 64) and slot 2 (z 128).
		var load = At(Obj("loadModels_trigger", null, null, typeof(loadModels_trigger)), 0, 120).GetComponent<loadModels_trigger>();
		load.from_Big_start = 5;
		load.to_small_end = 3;
	}

	// the player's car: its collider on a child (the boxes read the parent's heading), its own camera on another
	static GameObject Car(string name)
	{
		// The carPlayer tag is what Player.Find("car") searches for, since the copy's name differs
		// from the prefab's.
		var car = Obj(name, null, "carPlayer", typeof(Rigidbody), typeof(NewDriving), typeof(Acceleration), typeof(AudioSource), typeof(reposition_Control), typeof(PlayerCar_boxCollider_trigger), typeof(change_localScale));
		// A clip is given because the stub AudioSource.Play only sets isPlaying when clip is not
		// null.
		car.GetComponent<AudioSource>().clip = new AudioClip();
		// Collider.Of falls back to this child's collider, and Host.Tell climbs from car_body to
		// the parent holding the Rigidbody, so the car's scripts hear its triggers.
		Obj("car_body", car, null, typeof(Collider));
		car.GetComponent<Acceleration>().toggle_Camera = Obj("toggle_Camera", car, null, typeof(Camera), typeof(AudioListener));
		// Host.Prefab removes the car and its children from the object list, so Player.Find cannot
		// reach the template, only a copy.
		return prefabs[name] = Host.Prefab(car);
	}

	static GameObject At(GameObject g, float x, float z, float yaw = 0, float y = 0)
	{
		g.transform.position = new Vector3(x, y, z);
		// The heading is set absolutely, so yaw 0 resets any earlier rotation.
		g.transform.eulerAngles = new Vector3(0, yaw, 0);
		return g;
	}

	// name1..nameN, each with the scripts (and a label when text is given)
	static GameObject[] Row(string name, int n, GameObject parent = null, string text = null, params Type[] scripts)
	{
		// Names are counted from 1 (name1..nameN), and every object gets its own instances of the
		// scripts. A null text adds no label, but "" adds an empty UILabel.
		return Enumerable.Range(1, n).Select(i => Obj(name + i, parent, null, scripts)).Select(g => text == null ? g : Label(g, text)).ToArray();
	}

	// the race HUD, countdown, pause, ask, NO2 and results panels and the race cameras, kept in the menu scene
	static void RaceHud(GameObject ui_root)
	{
		var hud = Obj("Panel_gameBtn", ui_root, "Panel_gameBtn", typeof(Car_btn_contrl), typeof(lastLap_tip));
		var c = hud.GetComponent<Car_btn_contrl>();
		Obj("Texture_test_00000", hud, null, typeof(UITexture), typeof(show_time_number_Control));
		foreach (var n in "show_Lap_label_01 show_Lap_label_02 show_Lap_label_03 show_Lap_total_label_01 show_Lap_total_label_02".Split(' ')) Obj(n, hud);
		// The five digit rows hold 6, 10, 6, 10 and 6 objects, named such as time_digit1_1.
		c.Num_position_01 = Row("time_digit1_", 6, hud);
		c.Num_position_02 = Row("time_digit2_", 10, hud);
		c.Num_position_03 = Row("time_digit3_", 6, hud);
		c.Num_position_04 = Row("time_digit4_", 10, hud);
		c.Num_position_05 = Row("time_digit5_", 6, hud);
		c.show_Rank_label = Row("rank_sprite", 6, hud);
		// Seven labelled signs, ShowProgress_01 to ShowProgress_07. Three more are appended below,
		// so all ten are hidden together.
		var signs = Row("ShowProgress_0", 7, hud, "▮").ToList();
		Label(Obj("updateMyLap_label", hud, null, typeof(updateMy_lap)), "");
		Label(Obj("updateMyRank_label", hud, null, typeof(updateMy_rank)), "");
		Label(Obj("game_time", hud, null, typeof(updateMytime)), "");
		// The inner Label call returns the labelled Texture_sign_air_Num, which becomes air_Num's
		// parent.
		Label(Obj("air_Num", Label(Obj("Texture_sign_air_Num", hud), "氮气"), null, typeof(update_air_Num)), "");
		signs.Add(Label(Obj("Button_airNum_up", hud), "氮气扩容"));
		signs.Add(Label(Obj("signOF_opposite_Button", hud), "逆向行驶!"));
		signs.Add(Label(Obj("lastLap_Tip", hud), "最后一圈!"));
		foreach (var g in signs) g.SetActive(false);	// the HUD's scripts show them

		var sm = Obj("Panel_startMatch", hud, null, typeof(startMatch));
		// Each entry splits at the colon: "startnb3:3" makes the object startnb3 with the label 3.
		foreach (var n in new[] { "startnb3:3", "startnb2:2", "startnb1:1", "start:GO!" }) Label(Obj(n.Split(':')[0], sm), n.Split(':')[1]);

		var panels = new[] {
			hud, sm,
			Label(Obj("pause_GameBtn", ui_root, null, typeof(pauseGameBtn)), "暂停: 继续 / 设置 / 重新开始 / 退出"),
			Label(Obj("Panel_quitGameRace_Ask", ui_root, null, typeof(quitGameRaceASk)), "退出比赛?"),
			Label(Obj("Panel_reStartGameRace_Ask", ui_root, null, typeof(restartGameRace_Ask)), "重新开始比赛?"),
			Label(Obj("Panel_DanQi_modify", ui_root, null, typeof(DanQi_modify)), "安装氮气?"),
			Label(Obj("Panel_DanQi_modify_02", ui_root, null, typeof(DanQi_modify)), "氮气容量加到 6?"),
			Label(Obj("Panel_loading", ui_root), "加载中..."),
			Obj("mainCamera", ui_root, "MainCamera", typeof(SmoothFollow), typeof(Camera)),
		};
		// Only each root is deactivated here. Children keep activeSelf but are not
		// activeInHierarchy, so Player.Screen lists none of their labels.
		foreach (var p in panels) p.SetActive(false);
		// mapCamera stays active; only its Camera component is off.
		Obj("mapCamera", ui_root, "MapCamera", typeof(Camera), typeof(camerMap1)).GetComponent<Camera>().enabled = false;

		// results: a row per place, the player's row pointed at with the coins won, the prize table
		var pm = Obj("Panel_PaiMing", ui_root, "Panel_PaiMing", typeof(PaiMingData), typeof(paiMingBtn));
		Label(Obj("PaiMing_title", pm), "比赛结果");
		var data = pm.GetComponent<PaiMingData>();
		data.nameLabel = Row("PaiMing_name", 6, pm, "");
		data.gameTimeLabel = Row("PaiMing_time", 6, pm, "");
		data.incomeLabel = Row("PaiMing_income", 6, pm, "");
		var point = pm.GetComponent<paiMingBtn>().point_to_wanjia = Row("point_to_wanjia", 6, pm, "◀ 你");
		// Each row's arrow gets an add_Money child whose player_rank runs from 1 to 6, matching
		// the row.
		for (int i = 0; i < 6; i++) Label(Obj("add_Money", point[i], null, typeof(update_add_Money)), "").GetComponent<update_add_Money>().player_rank = i + 1;
		var award = Row("award_Money", 4, pm, "", typeof(update_award_Money));
		// The four prize labels get showType_of_rank 1 to 4.
		for (int i = 0; i < 4; i++) award[i].GetComponent<update_award_Money>().showType_of_rank = i + 1;
		// The results tree is deactivated recursively, unlike the panels above, where only the
		// root is switched off.
		pm.SetActiveRecursively(false);
	}
}
