/*
 * Handles the two buttons of a prompt panel. Both buttons clear the shared panel flags, re-enable
 * the two map-name UIInput fields and hide the panel. The yes button also grants a one-time
 * achievement worth 500 coins, saves it, and then opens a web page chosen by IAPTools.quDaoID.
 */
using UnityEngine;

public class gamePraise : MonoBehaviour
{
	public GameObject Panel_gamePraise;//赠予游戏面板
	public GameObject Input_name_map;//选择地图字体
	public GameObject Input_name_map02;//选择地图字体
	
	// Use this for initialization
	void Start()
	{
		
	}
	
	// Update is called once per frame
	void Update()
	{
		
	}
	
	//------------------------------------------------
	//返回选择地图界面 NO
	void btn_no_return()
	{
		// Clears the same shared flags as the other panel-closing buttons, so the screen behind
		// the panel responds again.
		total_second.is_showing_leftScreen = false;//设置正在显示左侧窗口的标志变量
		chooseMap02.show_face = false;//设置显示中间脸部的标志变量
		pauseGameBtn.showFace = false;//暂停面部
		
		//启动输入组建
		Input_name_map.GetComponent<UIInput>().enabled = true;
		Input_name_map02.GetComponent<UIInput>().enabled = true;
		
		Panel_gamePraise.SetActiveRecursively(false);//退出赠予游戏面板
	}
	
	//赠送游戏YES
	void btn_yes_return()
	{
		
		total_second.is_showing_leftScreen = false;//设置正在显示左侧窗口的标志变量
		chooseMap02.show_face = false;//设置显示中间脸部的标志变量
		pauseGameBtn.showFace = false;//暂停面部
		
		//启动输入组建
		Input_name_map.GetComponent<UIInput>().enabled = true;
		Input_name_map02.GetComponent<UIInput>().enabled = true;
		
		Panel_gamePraise.SetActiveRecursively(false);//退出赠予游戏面板
		
		//达成成就
		if(totalALL.darling == 0)
		{
			// totalALL.darling gates this block, so achievement 28 and the 500-coin award happen
			// only once; both the flag and the new balance are saved.
			GameObject.FindWithTag("ALL_game_SOUND").GetComponent<total_second>().show_achieve_Sign(28);	//show the achievemet sign
			totalALL.darling = 1;				//达到了这个成就的目标
			totalALL.your_money += 500;
			PlayerPrefs.SetInt("darling",1);	//赠送游戏
			PlayerPrefs.SetInt("your_money",totalALL.your_money);
			PlayerPrefs.Save();
		}
		
		// Several channel cases open no page at all, and any channel not listed falls to the
		// default page.
		switch(IAPTools.quDaoID)
		{
		case IAPTools.QD_MM://抓取一个开发者相关的网站
			Application.OpenURL("http://mm.10086.cn/android/info/233109.html");
			break;
		case IAPTools.QD_HUAWEI:
			Application.OpenURL("http://www.gamestudio.example/rxkb_hw.html");
			break;
		case IAPTools.QD_BAIDU:
			break;
		case IAPTools.QD_QIHU360:
			break;
		case IAPTools.QD_TELCOM:
			break;
		case IAPTools.QD_UNICOM:
			break;
		default:
			Application.OpenURL("http://mm.10086.cn/android/info/233109.html");
			break;
		}
		
	}
	
	
}
