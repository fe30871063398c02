/*
 * Start-up checks: the splash prompt blinks and a tap loads the menu scene, whose shared object
 * survives later loads. They also check that saved values come back after the loop restarts and
 * that a purchase request is answered as unpaid after the buying panel shows.
 */
using UnityEngine;
using Xunit;

public class StartTests
{
	[Fact]
	public void Splash_blinks_then_a_tap_loads_the_menu_scene_whose_object_survives_loads()
	{
		Play.Fresh();
		bool seen = false, hidden = false;
		// Over sixty frames the prompt must be seen both shown and hidden.
		for (int i = 0; i < 60; i++)
		{
			Host.Frame();
			if (Play.Shown("touchScreen_continue")) seen = true; else hidden = true;
		}
		Assert.True(seen && hidden);
		Play.Do("tap", "wait 0.5");
		Assert.Equal("scene_firstOK01", Host.loadedScene);
		var all = GameObject.FindWithTag("ALL_game_SOUND");
		Assert.NotNull(all.GetComponent<totalALL>());
		Application.LoadLevelAsync("nullForSecne");
		Host.Frame();
		Assert.Equal("nullForSecne", Host.loadedScene);
		Assert.Same(all, GameObject.FindWithTag("ALL_game_SOUND"));
		Assert.True(Play.Find("IAPObj"));
		Play.NoErrors();
	}

	[Fact]
	public void PlayerPrefs_survive_a_restart_of_the_loop()
	{
		Play.Menu();
		totalALL.jifei_point_01_success();
		int coins = totalALL.your_money;
		// keepPrefs restarts the loop but keeps stored values, so the coins granted above remain.
		Play.Menu(keepPrefs: true);
		Assert.Equal(coins, totalALL.your_money);
		Assert.Equal(coins, PlayerPrefs.GetInt("your_money"));
	}

	[Fact]
	public void Billing_answers_unpaid_to_IAPTools()
	{
		Play.Menu();
		var iap = GameObject.FindWithTag("jifei").GetComponent<IAPTools>();
		iap.buyItem(0);
		Assert.True(IAPTools.isNowBuying);
		Assert.Single(Phone.pay_codes);
		Play.Do("wait 0.5");
		Assert.True(Play.Shown("Panel_buying"));
		// The panel is up by 0.5 seconds and gone by 1.1, and the callback reports no success.
		Play.Do("wait 0.6");
		Assert.False(Play.Shown("Panel_buying"));
		Assert.False(IAPTools.isNowBuying);
		Assert.True(IAPTools.isReceiveCallBack);
		Assert.False(IAPTools.isBuySuccessful);
	}
}
