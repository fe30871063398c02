// scene_firstOK01: the persistent objects, the menus and the race HUD (kept across the race scenes).
using System;
using System.Linq;
using UnityEngine;

public static partial class Player
{
	/// <summary>
	/// Nine names, read as cars[i - 1] for car numbers 1 to 9. The arrays built from them below
	/// have ten slots, and slot 0 stays null.
	/// </summary>
	static readonly string[] cars = { "奥迪Avus", "宝马i8", "福特gt90", "奥迪R18", "兰博基尼", "法拉利", "帕加尼", "保时捷", "布加迪威龙" };
	// the achievements in game_achieve's page order: total_second's sign prefab, the name shown
	static readonly string[] achievements = ("newComer 小试牛刀,first_get_first 试车风流,man_of_man 程序员之神,fly 飞机,repostion 重新出发," +
		"velocity 极速赛车手,First 冠军,second 亚军,third 季军,last_Place 挂老师,knife_cow 杀鸡用牛刀,modify_er 改二,land_Owner_big 地头蛇," +
		"new_car 大哥新车,time_forward 时间不可以倒流,cross_time 穿越七十年代,city_Manager 城管,friend_of_audi 我有个朋友,rich_boy 富家子弟," +
		"landOwener 地主,new_trip 新旅途,trip_all_place 周游列国,respect_king 敬重王者,always_second 永屠第二,car_god 神车转世," +
		"xiaoqiang 小强不死,friend_of_hali 关于我们,darling 亲爱滴,top3 我滴亲娘诶,top10 前10,top30 前30,challege 勇于挑战").Split(',');

	/// <summary>
	/// Fields filled here are set before Scene's Inspector pass runs. Because the pass skips any
	/// field that already holds an object, values assigned here win over objects of the same name.
	/// </summary>
	static void Menu()
	{
		var all = Obj("ALL_game_SOUND", null, "ALL_game_SOUND", typeof(totalALL), typeof(total_second), typeof(Billboard));
		var iap = Obj("IAPObj", null, "jifei", typeof(IAPTools)).GetComponent<IAPTools>();
		// Both pay-code fields get the same 17-slot array, so the loop below fills HUAWEI_PayCode
		// and MM_PayCode together.
		iap.HUAWEI_PayCode = iap.MM_PayCode = new string[17];
		// This is string concatenation: i = 0 gives "3000" + 100 = "3000100", and i = 16 gives
		// "3000116".
		for (int i = 0; i < 17; i++) iap.HUAWEI_PayCode[i] = "3000" + (i + 100);
		Obj("AdmobObj", null, null, typeof(AdmobUse));

		var ui = Obj("UI_Root", null, null, typeof(MeshRender_Mgr));
		Obj("Camera_NGUI", ui, "Camera_NGUI", typeof(Camera), typeof(AudioListener), typeof(MotionBlur));
		var show = Obj("camera_for_showCar", ui, "camera_for_showCar", typeof(Camera));
		// Four empty objects with no scripts, such as position_middle_mainScreen, reachable only
		// by name.
		foreach (var a in new[] { "middle_mainScreen", "middle_GameScreen", "high_GameScreen", "low_GameScreen" }) Obj("position_" + a, ui);
		// Each entry splits at its space into the prefab stem and the shown text, so "fly ..."
		// gives the prefab fly_prefab. Prefab takes it out of Host's object list, so a script can
		// reach it only through the prefabs dictionary, by a public field of that same name.
		foreach (var a in achievements.Select(a => a.Split(' ')))
			Label(Prefab(a[0] + "_prefab", typeof(achieve)), "成就: " + a[1]);
		// The notice prefab gets an empty label. Its trigger_destroy is pointed at the notice
		// object itself.
		var n = Label(Prefab("notice_prefab", typeof(horizontal_move), typeof(update_Notice_text), typeof(trigger_destroy), typeof(notice)), "");
		n.transform.localPosition = new Vector3(400, 200, 0);
		n.GetComponent<horizontal_move>().speed = new Vector3(-300, 0, 0);
		n.GetComponent<horizontal_move>().time = 1;
		n.GetComponent<trigger_destroy>().obj_to_destroy = n;
		Obj("Panel_title", ui, null, typeof(titleBtns));

		// the map screen; screen 101 shows all its children, so the dialogs the switcher leaves alone sit beside it
		var map = Obj("Panel_chooseMap02", ui, null, typeof(chooseMap02));
		map.GetComponent<chooseMap02>().Transform_Posi = Enumerable.Range(0, 14).Select(i => Obj("map_posi_" + i, map).transform).ToArray();
		// The inner Obj call creates Need_For_chooseCar under the map, and Label_money is made its
		// child.
		Obj("Label_money", Obj("Need_For_chooseCar", map), null, typeof(UILabel), typeof(updateMYmoney));
		var rest = Obj("Not_Need_For_chooseCar", map);
		Obj("total_big_map", rest);
		var arrows = Obj("control_Show_btn", rest, null, typeof(control_show_btn));
		Label(Obj("left_btn", arrows), "<");
		Label(Obj("right_btn", arrows), ">");
		Obj("Label_bestTime_new", rest, null, typeof(UILabel), typeof(updateBestTime));
		// This second updateBestTime gets show_use_type 2. The best-time label above keeps the
		// script's default.
		Obj("Label_worldRank_total", rest, null, typeof(UILabel), typeof(updateBestTime)).GetComponent<updateBestTime>().show_use_type = 2;
		Obj("Label_map_price", rest, null, typeof(UILabel), typeof(update_Map_price));
		Label(Obj("lock_total_02", rest), "未解锁");
		Label(Obj("dark_Btn_sprite", rest), "不可开始");
		NameInput("Input_name_map", rest);
		NameInput("Input_name_map02", rest);
		Label(Obj("Panel_Give_money", map, null, typeof(Panel_give_money)), "登录奖励");
		var setup = Obj("Panel_gameSetup", map, null, typeof(gameSetup));
		var gravity = Obj("Gravity_UIScrollBar", setup, null, typeof(UIScrollBar));
		// "0" + i gives the suffixes 01 to 05, so this makes five pairs, btn_dark_soundVolume_01
		// with show_soundVolume_01 and so on.
		for (int i = 1; i <= 5; i++) { Obj("btn_dark_soundVolume_0" + i, setup); Label(Obj("show_soundVolume_0" + i, setup), "音量" + i); }
		foreach (var s in new[] { "off", "on" }) { Obj("btn_dark_specialEffect_" + s, setup); Label(Obj("show_specialEffect_" + s, setup), s == "on" ? "特效: 开" : "特效: 关"); }
		var help = Obj("Panel_gameHelp", map, null, typeof(gameHelp));
		// Put writes help_page1..4 into gameHelp's fields page01..page04.
		for (int i = 1; i <= 4; i++) Put(help, "page0" + i, Label(Obj("help_page" + i, help), "帮助 " + i + "/4"));
		Label(Obj("Panel_quitGame", map), "退出游戏?");
		Hide(map);	// its Start (launch gift, web notice) runs when the map screen first opens, after Billboard has read the server's address

		// Hide returns its argument, so about and praise keep references to the hidden panels for
		// the alias loop at the end.
		var about = Hide(Label(Obj("Panel_about", ui, null, typeof(gameAbout)), "关于我们"));
		var praise = Hide(Label(Obj("Panel_praise", ui, null, typeof(gamePraise)), "赠送游戏?"));
		var rank = Obj("Panel_worldRanking", ui, null, typeof(worldRanking));
		for (int i = 1; i <= 6; i++) Label(Obj("page0" + i, rank), "第" + i + "页");
		// There are two map pages. maps[0] takes the record buttons of maps 1 to 6, and maps[1]
		// takes those of maps 13 and 14.
		var maps = new[] { Label(Obj("Map_page01", rank), "地图 1-6"), Label(Obj("Map_page02", rank), "地图 13-14") };
		// The array has 14 slots. The index i / 13 picks the page: i = 6 gives 0, while 13 and 14
		// give 1. Slots 7 to 12 (i from 7 to 12) stay null, and no button object is made for them.
		rank.GetComponent<worldRanking>().Btn_has_autoScale = Enumerable.Range(1, 14)
			.Select(i => i > 6 && i < 13 ? null : Obj("btn_get_record_" + i, maps[i / 13], null, typeof(auto_scale))).ToArray();
		// This makes 15 labels, row1_name through row5_car. Each one gets location = its row, and
		// show_use_type 1 for _name, 2 for _time or 3 for _car.
		for (int row = 1; row <= 5; row++)
			for (int type = 1; type <= 3; type++)
			{
				var r = Obj("row" + row + new[] { "_name", "_time", "_car" }[type - 1], rank, null, typeof(UILabel), typeof(update_UiLabel_Text)).GetComponent<update_UiLabel_Text>();
				r.location = row;
				r.show_use_type = type;
			}
		// The rows are created before Hide, so SetActiveRecursively reaches them too.
		Hide(rank);
		var ach = Obj("Panel_game_achieve", ui, null, typeof(game_achieve));
		for (int p = 0; p < 11; p++)
		{
			// Page p (counted from 0) is named achieve_page(p + 1) and stored in game_achieve's
			// page[p].
			var page = ach.GetComponent<game_achieve>().page[p] = Label(Obj("achieve_page" + (p + 1), ach), "成就 " + (p + 1) + "/11");
			// Page p takes achievements p*3 to p*3+2. With 32 entries, the eleventh page gets only
			// two. Each page gets a yes_ and a no_ label per achievement, stored in the fields
			// page(p+1)_sign_yes and page(p+1)_sign_no.
			foreach (var yes in new[] { true, false })
				Put(ach, "page" + (p + 1) + (yes ? "_sign_yes" : "_sign_no"), achievements.Skip(p * 3).Take(3)
					.Select(a => Label(Obj((yes ? "yes_" : "no_") + a.Split(' ')[0], page), a.Split(' ')[1] + (yes ? ": 已获得" : ": 未获得"))).ToArray());
		}
		Hide(ach);
		Hide(Label(Obj("Panel_shopping", ui, null, typeof(buy_money)), "金币商店"));
		Hide(Label(Obj("Panel_money_not_enough", ui, null, typeof(panel_money_not_enough)), "金币不足, 去商店?"));
		var jifei = Obj("Panel_jifei_money_not_enough", ui, null, typeof(jifei_not_enough_money));
		Obj("need_money", jifei, null, typeof(UILabel), typeof(update_need_money));
		// need_money keeps update_need_money's default useType, and need_coins gets 2.
		Obj("need_coins", jifei, null, typeof(UILabel), typeof(update_need_money)).GetComponent<update_need_money>().useType = 2;
		Hide(jifei);
		Hide(Label(Obj("Panel_buying", ui), "支付中..."));

		// the car screen, its garage and introduction pages; the car models stand before the show-car camera
		var car = Obj("Panel_chooseCar", ui, null, typeof(chooseCar02));
		var c = car.GetComponent<chooseCar02>();
		NameInput("Input_name_car", car);
		NameInput("Input_name_car02", car);
		// Both arrays have ten slots, indexed by car number. Slot 0 stays null.
		c.carInfo = new GameObject[10];
		c.car_models = new GameObject[10];
		for (int i = 1; i <= 9; i++)
		{
			c.carInfo[i] = Label(Obj("carInfo" + i, car), "车辆信息: " + cars[i - 1]);
			// The car models hang under camera_for_showCar, not under the car panel.
			c.car_models[i] = Label(Obj("car_model_" + i, show, null, typeof(RotateShowCar)), cars[i - 1]);
		}
		foreach (var s in "sign_haveCar 已拥有,Btn_modify 改装,car_buy_Button 购买,car_lock 未解锁,label_car_Price_back 价格".Split(','))
			Label(Obj(s.Split(' ')[0], car), s.Split(' ')[1]);
		Label(Obj("suc_sign", car, null, typeof(success_disappear)), "购买成功");
		// The field dark_Btn_sprite is filled here with dark_Btn_sprite_car. Without this, the
		// Inspector pass would give it the map screen's object called dark_Btn_sprite.
		c.dark_Btn_sprite = Label(Obj("dark_Btn_sprite_car", car), "不可开始");
		Obj("car_label_price_update", car, null, typeof(UILabel), typeof(update_CarPrice));
		var intro = Obj("Panel_Car_introduce", car);
		// Unlike carInfo, this array has no empty slot: index i holds the page of cars[i], named
		// introduce_page(i + 1).
		c.introduec_page = cars.Select((s, i) => Label(Obj("introduce_page" + (i + 1), intro), "介绍: " + s)).ToArray();
		var mod = Obj("Panel_Car_modify", car, null, typeof(Car_modify));
		var cm = mod.GetComponent<Car_modify>();
		cm.suc_sign = Label(Obj("suc_sign_modify", mod, null, typeof(success_disappear)), "改装成功");
		Label(Obj("suc_sign02", mod, null, typeof(success_disappear)), "购买成功");
		var parts = "Torque 扭力,MaxSpeed 极速,NO2_Speed 氮气速度,Throttle 油门,Volume 车身".Split(',').Select(s => s.Split(' ')).ToArray();
		for (int k = 0; k < 5; k++)
		{
			var p = parts[k];
			// Each part gets five level labels, such as level_Torque1 to level_Torque5. They are
			// put into Car_modify's field Show_level_Sprite_of_Torque.
			Put(mod, "Show_level_Sprite_of_" + p[0], Enumerable.Range(1, 5).Select(l => Label(Obj("level_" + p[0] + l, mod), p[1] + " " + l)).ToArray());
			// Only the first four parts get an upgrade button and a total_price_label slot. Volume
			// (k = 4) gets neither.
			if (k < 4) cm.Button_up_level[k] = Label(Obj("Btn_" + p[0] + "_level_Up", mod), p[1] + "升级");
			var price = Obj("price_" + p[0], mod, null, typeof(UILabel), typeof(update_modify_price));
			// show_type_price comes out as Torque 2, MaxSpeed 3, NO2_Speed 4, Throttle 5 and
			// Volume 1. The nitro price label below uses 6.
			price.GetComponent<update_modify_price>().show_type_price = k < 4 ? k + 2 : 1;
			if (k < 4) cm.total_price_label[k] = price;
		}
		Label(Obj("Btn_danqi_modify", mod), "安装氮气");
		Label(Obj("sign_Of_has_modify_danqi", mod), "已装氮气");
		Obj("modify_price", mod, null, typeof(UILabel), typeof(update_modify_price)).GetComponent<update_modify_price>().show_type_price = 6;

		// The race HUD is built under UI_Root here, not in Race. The alias loop after this call
		// walks Host.All, which holds no prefabs, so prefab scripts never receive those seven
		// values.
		RaceHud(ui);
		// Inspector references whose field names differ from the object's name
		foreach (var a in new[] { Tuple.Create("Panel_chooseCar02", car), Tuple.Create("totalAll_obj", all), Tuple.Create("Camera_for_showCar", show),
			Tuple.Create("Garvity_ScrollBar", gravity), Tuple.Create("Panel_gameAbout", about), Tuple.Create("Panel_gamePraise", praise),
			Tuple.Create("Panel_achieve", ach) })
			foreach (var g in Host.All) Put(g, a.Item1, a.Item2);
	}

	// a name field: NGUI sends its submit to CheckInput, which stars out forbidden words
	static void NameInput(string name, GameObject parent)
	{
		var g = Obj(name, parent, null, typeof(UIInput), typeof(CheckInput));
		// NameInput leaves eventReceiver unset, so Player's "type" command sends OnSubmitInputName
		// to this object (and so to CheckInput) when that field is null.
		g.GetComponent<UIInput>().functionName = "OnSubmitInputName";
		g.GetComponent<CheckInput>().inputField = g.GetComponent<UIInput>();
	}

	// an Inspector value on the script of g that has the field
	static void Put(GameObject g, string field, object value)
	{
		// Type.GetField finds public fields only. An object without a matching script is passed
		// over without notice, and a value of the wrong type makes SetValue throw
		// ArgumentException.
		foreach (var b in g.GetComponents(typeof(MonoBehaviour)).Where(b => b.GetType().GetField(field) != null))
			b.GetType().GetField(field).SetValue(b, value);
	}

	static GameObject Hide(GameObject g)
	{
		// g and all its children are deactivated. Host.StartPending only starts scripts on active
		// objects, so their Awake and Start wait until the panel is first shown.
		g.SetActiveRecursively(false);
		return g;
	}
}
