// The game's web server (ranking, notice, ghosts) through Billboard.cs and CarGhostRecord.cs, with the stand-in in-process.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// xUnit makes a new instance for each test and calls Dispose after it, so each test starts with no
/// server until it calls Serve.
/// </summary>
public class ServerTests : IDisposable
{
	/// <summary>
	/// This is null until Serve runs. Serve replaces it, and Dispose stops whichever one is
	/// current.
	/// </summary>
	RankingServer server;

	// the server on a free loopback port, the game's ranking.example mapped to it, then a launch to the title
	void Serve(string notice = "欢迎|http://ranking.example/n")
	{
		// The notice test calls Serve twice, so any earlier server is stopped before a new one
		// takes its place.
		server?.Stop();
		server = new RankingServer(notice);
		// Port 0 asks for a free port, and Address is then what both the host mapping and the URL
		// asserts use.
		server.Start(0);
		// The mapping is set before Play.Menu because the launch is when Billboard picks up its
		// address, as the first test shows.
		Environment.SetEnvironmentVariable("UNITY_WWW_HOSTS", "ranking.example=" + server.Address);
		Play.Menu();
	}

	public void Dispose()
	{
		// Clearing the mapping stops the next test from resolving ranking.example to this server.
		Environment.SetEnvironmentVariable("UNITY_WWW_HOSTS", null);
		server?.Stop();
	}

	/// <summary>
	/// Console.Out is redirected to a buffer while the action runs and is restored in finally even
	/// if the action throws. The buffer's text is the result.
	/// </summary>
	static string Log(Action a)
	{
		var o = Console.Out; var w = new StringWriter();
		Console.SetOut(w);
		try { a(); } finally { Console.SetOut(o); }
		return w.ToString();
	}

	// a record as the race posts it on a new best time: "name|m:ss:ff|map-1|car-1"; its answer comes the next frame
	static void Post(string record)
	{
		// Billboard sits on the object tagged ALL_game_SOUND, which stays alive across scene
		// loads.
		GameObject.FindWithTag("ALL_game_SOUND").GetComponent<Billboard>().post_your_Record(record);
		// One frame is enough for the answer to arrive, so callers can assert straight after Post.
		Host.Frame();
	}

	static void OpenRanking()
	{
		// Start the game, close the money panel, then open world ranking. The waits let each panel
		// and the first fetch settle.
		Play.Do("click Panel_title btn_startGame", "wait 0.5", "click Panel_Give_money btn_return", "click Panel_chooseMap02 btn_worldRanking", "wait 0.1");
	}

	/// <summary>
	/// Row(1) reads the row1_name, row1_time and row1_car labels, in that order.
	/// </summary>
	static string[] Row(int n) { return new[] { Play.Text("row" + n + "_name"), Play.Text("row" + n + "_time"), Play.Text("row" + n + "_car") }; }

	[Fact]
	public void Billboard_finds_the_server_through_the_setting_and_runs_on_without_one()
	{
		// No mapping is set yet, so the launch logs the read failure and WEB_IP keeps its previous
		// value.
		string ip = Billboard.WEB_IP;
		Assert.Contains("read ip error", Log(() => Play.Menu()));
		Assert.Equal(ip, Billboard.WEB_IP);
		Assert.True(Play.Shown("Panel_title"));
		Play.NoErrors();
		Serve();
		Assert.Equal(server.Address, Billboard.WEB_IP);
		Assert.Equal("http://" + server.Address + "/notice.txt", Billboard.NOTICE_URL);
		Assert.Equal("http://" + server.Address + "/Billboard.aspx", Billboard.BILLBOARD_URL);
		Play.NoErrors();
	}

	[Fact]
	public void Ghosts_are_saved_read_back_and_posted_under_their_name()
	{
		Serve();
		var rec = new GameObject("ghost").AddComponent<CarGhostRecord>();
		// These lists are static and outlive a test, so they are emptied before the single sample
		// is added.
		CarGhostRecord.carGhostDataList.Clear();
		CarGhostRecord.carGhostControlDataList.Clear();
		CarGhostRecord.addCarGhostDataToList(new CarGhostData(1, 2, 3, 0, 90, 0, 1, 1, 1, 0.5f));
		CarGhostRecord.addCarGhostControlDataToList(new CarGhostControlData(CarGhostConst.CAR_GHOST_ACT_N2O, 1.5f));
		CarGhostRecord.saveCarGhostData("阿飞", "7", 2, 3, 4);
		CarGhostRecord.saveCarGhostControlData("阿飞", "7", 2, 3, 4);
		// Nulling both lists shows that the reads rebuild them from disk rather than reusing them.
		CarGhostRecord.carGhostDataList = null;
		CarGhostRecord.carGhostControlDataList = null;
		CarGhostRecord.readCarGhostData("阿飞", "7", 2, 3, 4);
		CarGhostRecord.readCarGhostControlData("阿飞", "7", 2, 3, 4);
		var d = CarGhostRecord.carGhostDataList.Single();
		Assert.Equal(new[] { 1f, 2, 3, 90, 0.5f }, new[] { d.posX, d.posY, d.posZ, d.rotateY, d.time });
		var c = CarGhostRecord.carGhostControlDataList.Single();
		Assert.Equal((CarGhostConst.CAR_GHOST_ACT_N2O, 1.5f), (c.carControlAct, c.controlTime));
		CarGhostRecord.readCarGhostData("nobody", "7", 2, 3, 4);
		// Reading a name that has no saved ghost leaves the list untouched: the same object d is
		// still its only entry.
		Assert.Same(d, CarGhostRecord.carGhostDataList.Single());
		// Folders are named name_id_a_b_c, so these arguments give torn_7_2_3_4, just as the save
		// above wrote 阿飞_7_2_3_4.
		string torn = Path.Combine(Application.streamingAssetsPath, "torn_7_2_3_4");
		Directory.CreateDirectory(torn);
		File.WriteAllText(Path.Combine(torn, "carGhostData.dat"), "torn");
		File.WriteAllText(Path.Combine(torn, "carGhostControlData.dat"), "torn");
		Assert.ThrowsAny<Exception>(() => CarGhostRecord.readCarGhostData("torn", "7", 2, 3, 4));
		Assert.ThrowsAny<Exception>(() => CarGhostRecord.readCarGhostControlData("torn", "7", 2, 3, 4));
		// On Linux each open descriptor shows under /proc/self/fd as a link to its file. No link
		// into the torn folder means the failed reads left nothing open.
		Assert.DoesNotContain(new DirectoryInfo("/proc/self/fd").GetFileSystemInfos(), f => (f.LinkTarget ?? "").StartsWith(torn));	// closed

		rec.postCarGhostData("阿飞", "7", 2, 3, 4, "http://ranking.example");
		rec.postCarGhostControlData("阿飞", "7", 2, 3, 4, "http://ranking.example");
		// Both uploads are answered within this frame, and the server stores each one under
		// folder/file.
		Host.Frame();
		string dir = Path.Combine(Application.streamingAssetsPath, "阿飞_7_2_3_4");
		Assert.Equal(File.ReadAllBytes(Path.Combine(dir, "carGhostData.dat")), server.Ghosts["阿飞_7_2_3_4/carGhostData.dat"]);
		Assert.Equal(File.ReadAllBytes(Path.Combine(dir, "carGhostControlData.dat")), server.Ghosts["阿飞_7_2_3_4/carGhostControlData.dat"]);
		// A ghost that was never saved only logs an error, so after the frame the server still
		// holds two files.
		Assert.Contains("error post carGhostData", Log(() => rec.postCarGhostData("nobody", "7", 2, 3, 4, "http://ranking.example")));
		Host.Frame();
		Assert.Equal(2, server.Ghosts.Count);
	}

	[Fact]
	public void The_notice_is_fetched_once_a_launch_and_its_ticker_scrolls_and_opens_its_link()
	{
		// The notice is given as text, a bar, then a link.
		Serve("新赛道开放|http://127.0.0.1/news");
		string log = Log(() => Play.Do("click Panel_title btn_startGame", "wait 1"));
		// notice_01 joins the text and the link, and notice_03_URL is the part after the bar.
		Assert.Equal(("新赛道开放http://127.0.0.1/news", "http://127.0.0.1/news"), (totalALL.notice_01, totalALL.notice_03_URL));
		// The ticker is not spawned one second in, but it is there after 2.5 seconds.
		Assert.Null(Host.Find("notice_prefab(Clone)"));
		Play.Do("wait 1.5");
		var t = Play.Find("notice_prefab(Clone)");
		Assert.Same(Play.Find("UI_Root").transform, t.transform.parent);
		Assert.Equal(totalALL.notice_01, t.GetComponent<UILabel>().text);
		float x = t.transform.localPosition.x;
		Play.Do("wait 0.5", "click notice_prefab(Clone) btn_notice");
		// A smaller x after half a second means the ticker moves left.
		Assert.True(t.transform.localPosition.x < x);
		Assert.Equal(new[] { "http://127.0.0.1/news" }, Host.openedUrls);
		log += Log(() => Play.Do("click Panel_chooseMap02 return_button", "wait 0.5", "click Panel_title btn_startGame", "wait 3"));
		// Each fetch logs "noticeStr " once. Dropping the text before the first marker leaves one
		// piece, so going back to the title did not fetch again.
		Assert.Single(log.Split("noticeStr ").Skip(1));
		Play.NoErrors();

		// Without a bar the link is empty, and clicking the ticker opens nothing.
		Serve("只有文字");
		Play.Do("click Panel_title btn_startGame", "wait 2.5", "click notice_prefab(Clone) btn_notice");
		Assert.Equal(("只有文字", ""), (totalALL.notice_01, totalALL.notice_03_URL));
		Assert.Equal("只有文字", Play.Text("notice_prefab(Clone)"));
		Assert.Empty(Host.openedUrls);
		Play.NoErrors();
	}

	[Fact]
	public void World_ranking_shows_a_maps_records_by_page_and_by_map_button()
	{
		Serve();
		string[] names = { "阿飞", "Schumacher", "小明同学跑得很快", "b", "c", "d", "e" };
		// For example, i=0 posts 阿飞|1:0:50|0|0, which is map 0 with car 0.
		for (int i = 0; i < names.Length; i++) Post(names[i] + "|1:" + i + ":50|0|" + i);	// seconds of one digit, shown padded
		// Map 13 is reached through btn_get_record_14 below, so button numbers run one above the
		// map index.
		Post("z|2:00:00|13|8");
		OpenRanking();
		Assert.True(Play.Shown("Panel_worldRanking") && Play.Shown("page01") && !Play.Shown("page02") && Play.Shown("Map_page01"));
		Assert.Equal(new[] { "阿飞", "1:00:50", "奥迪Avus" }, Row(1));
		// Names longer than six characters are cut to six and followed by "...", so Schumacher
		// becomes Schuma....
		Assert.Equal(new[] { "Schuma...", "1:01:50", "宝马i8" }, Row(2));
		Assert.Equal("小明同学跑得...", Row(3)[0]);
		// Each click shows page0((p-1)%6+1), so the sixth click wraps to page01 and "previous"
		// from there goes to page06.
		for (int p = 2; p <= 7; p++)
		{
			Play.Do("click Panel_worldRanking btn_nextPage");
			Assert.True(Play.Shown("page0" + ((p - 1) % 6 + 1)));
			// Five rows fit on a page, so the seven records put d and e on page 2 and row 3 shows
			// the empty marker.
			if (p == 2) Assert.Equal(new[] { "e", "1:06:50", "帕加尼", "暂 无" }, Row(2).Append(Row(3)[0]));
		}
		Play.Do("click Panel_worldRanking btn_previousPage");
		Assert.True(Play.Shown("page06") && !Play.Shown("page01"));
		Play.Do("click Panel_worldRanking btn_Map_nextPage", "click Panel_worldRanking btn_nextPage");
		Assert.True(Play.Shown("Map_page02") && !Play.Shown("Map_page01"));
		Play.Do("click Panel_worldRanking btn_get_stage_record btn_get_record_14", "wait 0.1");
		Assert.Equal(new[] { "z", "2:00:00", "布加迪威龙" }, Row(1));
		// Only the selected map button has auto_scale enabled.
		Assert.True(Play.Find("btn_get_record_14").GetComponent<auto_scale>().enabled);
		Assert.False(Play.Find("btn_get_record_1").GetComponent<auto_scale>().enabled);
		Play.Do("click Panel_worldRanking btn_get_stage_record btn_get_record_13", "wait 0.1");
		// Map 12 has no records, so each label of the row shows the empty marker.
		Assert.Equal(new[] { "暂 无", "暂 无", "暂 无" }, Row(1));
		Play.Do("click Panel_worldRanking btn_return");
		Assert.False(Play.Shown("Panel_worldRanking"));
		Play.NoErrors();
	}

	[Fact]
	public void A_posted_best_time_sets_the_world_rank_and_a_refused_answer_changes_nothing()
	{
		Serve();
		Play.Do("click Panel_title btn_startGame", "wait 0.5", "click Panel_Give_money btn_return");
		for (int i = 0; i < 7; i++) Play.Do("click Panel_chooseMap02 lastMap_button");
		int coins = totalALL.your_money;
		Post("阿飞|1:02:03|0|2");
		Assert.NotNull(Host.Find("top3_prefab(Clone)"));
		Play.Do("wait 0.1");
		Assert.False(Billboard.isMyRankErr);
		// The first record on map 0 ranks 1. That shows on the label and in the per-stage pref,
		// counts one top3, and pays 200 coins.
		Assert.Equal(("1", "1", 1, coins + 200), (Play.Text("Label_worldRank_total"), PlayerPrefs.GetString("currentRank_for_each_stage0"), totalALL.top3, totalALL.your_money));
		// This record is refused, which sets isMyRankErr.
		Post("a,b|0:59:00|0|2");
		Assert.True(Billboard.isMyRankErr);
		// Once the server is stopped the post fails too. Rank, coins and the summed counters all
		// stay as the first post left them.
		server.Stop();
		Post("阿飞|0:58:00|0|2");
		Assert.True(Billboard.isMyRankErr);
		Assert.Equal(("1", coins + 200, 1), (totalALL.currentRank_for_each_stage[0], totalALL.your_money, totalALL.top3 + totalALL.top10 + totalALL.top30));
		Play.NoErrors();
	}

	[Fact]
	public void Rank_achievements_follow_the_top3_top10_top30_thresholds()
	{
		Serve();
		var got = new List<string>();
		for (int i = 1; i <= 31; i++)
		{
			// The counters are reset each round so that only this post's tier flag is set.
			totalALL.top3 = totalALL.top10 = totalALL.top30 = 0;
			int coins = totalALL.your_money;
			// Each time is slower than the one before, so post i ranks i. For example, i=10 gives
			// top10 and 150 coins, and i=31 gives no tier and 0 coins.
			Post("p" + i + "|0:" + i.ToString("00") + ":00|5|0");
			got.Add(totalALL.currentRank_for_each_stage[5] + (totalALL.top3 == 1 ? " top3 " : totalALL.top10 == 1 ? " top10 " : totalALL.top30 == 1 ? " top30 " : " - ") + (totalALL.your_money - coins));
		}
		Assert.Equal(Enumerable.Range(1, 31).Select(r => r + (r <= 3 ? " top3 200" : r <= 10 ? " top10 150" : r <= 30 ? " top30 100" : " - 0")), got);
		Play.NoErrors();
	}

	[Fact]
	public void Ranking_rows_name_each_car_and_stop_at_thirty()
	{
		Serve();
		// Thirty-one records go on map 1 with car i%9. The slowest, p30, falls past the thirty
		// rows shown.
		for (int i = 0; i < 31; i++) Post("p" + i + "|0:" + (10 + i) + ":00|1|" + i % 9);
		OpenRanking();
		Play.Do("click Panel_worldRanking btn_get_stage_record btn_get_record_2", "wait 0.1");
		var seen = new List<string>();
		for (int p = 1; p <= 6; p++)
		{
			for (int r = 1; r <= 5; r++) seen.Add(Row(r)[2]);
			if (p < 6) Play.Do("click Panel_worldRanking btn_nextPage");
		}
		var cars = "奥迪Avus,宝马i8,福特gt90,奥迪R18,兰博基尼,法拉利,帕加尼,保时捷,布加迪威龙".Split(',');
		Assert.Equal(Enumerable.Range(0, 30).Select(i => cars[i % 9]), seen);
		// The last row on page six is p29 at 0:39:00, so p30 is left out.
		Assert.Equal(new[] { "p29", "0:39:00" }, Row(5).Take(2));
		Play.Do("click Panel_worldRanking btn_return");
		Play.NoErrors();
	}
}
