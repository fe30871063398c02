/*
 * Drives a settings panel for volume, special effects and gravity, all held in static fields of
 * totalALL. Each of the five volume buttons sets a level type 1..5 and a size of (type-1)*0.25,
 * lights that many bars and passes the size to the totalALL component found in Start.
 * resetParameter redraws the bars, the effect toggle and the gravity slider from totalALL.
 * btn_return turns the slider back into gravity_Rate, saves gravity and special effects to
 * PlayerPrefs and closes the panel.
 */
using UnityEngine;

public class gameSetup : MonoBehaviour
{
	public	GameObject Panel_gameSetup;		//游戏设置面板
	public GameObject Panel_chooseCar;		//选车面板
	
	//---------------------------------------------游戏音乐调节
	public GameObject ALL_game_SOUND;				//游戏音乐播放控制物体
	/// <summary>
	/// Set in Start from ALL_game_SOUND, so the volume buttons depend on Start having run.
	/// </summary>
	private totalALL total_all;				//游戏音乐播放脚本

	/// <summary>
	/// Its value 0..1 maps linearly onto gravity_Rate 0.2..2.0.
	/// </summary>
	public	GameObject Garvity_ScrollBar;			//重力控制时的滚动条

	public GameObject btn_dark_soundVolume_01;		//灰暗调节音量1
	public GameObject btn_dark_soundVolume_02;		//灰暗调节音量2
	public GameObject btn_dark_soundVolume_03;		//灰暗调节音量3
	public GameObject btn_dark_soundVolume_04;		//灰暗调节音量4
	public GameObject btn_dark_soundVolume_05;		//灰暗调节音量5

	public GameObject show_soundVolume_01;			//调节音量1
	public GameObject show_soundVolume_02;			//调节音量2
	public GameObject show_soundVolume_03;			//调节音量3
	public GameObject show_soundVolume_04;			//调节音量4
	public GameObject show_soundVolume_05;			//调节音量5
	
	//---------------------------------------------特殊效果
	public GameObject btn_dark_specialEffect_off;		//灰暗特殊效果关闭
	public GameObject btn_dark_specialEffect_on;		//灰暗特殊效果打开
	
	public GameObject show_specialEffect_off;			//特殊效果关闭
	public GameObject show_specialEffect_on;			//特殊效果打开
	
	// Use this for initialization
	void Start()
	{
		total_all = ALL_game_SOUND.GetComponent<totalALL>();
	}
	
	// Update is called once per frame
	void Update()
	{
		
	}
	
	//-------------------------------------------------
	//返回选择地图
	void btn_return()
	{
		// When the car-choice panel is showing, it is redrawn through chooseCar02 before this
		// panel closes.
		if(total_second.is_choose_Car)//正在显示选图车面板 ,检测钥匙
		{
			//检查车是否已经买了
			Panel_chooseCar.GetComponent<chooseCar02>().check_has_bought(chooseCar02.current_showCar);
		}
		
		total_second.is_showing_leftScreen = false;//设置正在显示左侧窗口的标志变量
		chooseMap02.show_face = false;//设置显示中间脸部的标志变量
		
		pauseGameBtn.showFace = false;

		//保存游戏数据
		//重力调整
		totalALL.gravity_Rate = (Garvity_ScrollBar.GetComponent<UIScrollBar>().scrollValue*180f+20f)/100f;
		PlayerPrefs.SetFloat("gravity_Rate",totalALL.gravity_Rate);
		//特殊效果
		PlayerPrefs.SetInt("SpecialEffects",totalALL.SpecialEffects);
		// This step saves only gravity_Rate and SpecialEffects to PlayerPrefs.
		PlayerPrefs.Save();	
		
		Panel_gameSetup.SetActiveRecursively(false);//退出游戏设置面板
	}
	
	//1调节音量
	void btn_soundVolume_01()
	{
		// Level 1 is silence: size 0, with only the first bar lit.
		totalALL.sound_Volume_type = 1;
		totalALL.sound_Volume_size = 0;
		show_soundVolume_01.SetActive(true);
		show_soundVolume_02.SetActive(false);
		show_soundVolume_03.SetActive(false);
		show_soundVolume_04.SetActive(false);
		show_soundVolume_05.SetActive(false);
		
		total_all.control_All_sound(totalALL.sound_Volume_size);
	}
	
	//2
	void btn_soundVolume_02()
	{
		// Each further level adds 0.25 to the size and lights one more bar.
		totalALL.sound_Volume_type = 2;
		totalALL.sound_Volume_size = 0.25f;
		show_soundVolume_01.SetActive(true);
		show_soundVolume_02.SetActive(true);
		show_soundVolume_03.SetActive(false);
		show_soundVolume_04.SetActive(false);
		show_soundVolume_05.SetActive(false);
		
		total_all.control_All_sound(totalALL.sound_Volume_size);
	}
	
	//3
	void btn_soundVolume_03()
	{
		totalALL.sound_Volume_type = 3;
		totalALL.sound_Volume_size = 0.5f;
		show_soundVolume_01.SetActive(true);
		show_soundVolume_02.SetActive(true);
		show_soundVolume_03.SetActive(true);
		show_soundVolume_04.SetActive(false);
		show_soundVolume_05.SetActive(false);
		
		total_all.control_All_sound(totalALL.sound_Volume_size);
	}
	
	//4
	void btn_soundVolume_04()
	{
		totalALL.sound_Volume_type = 4;
		totalALL.sound_Volume_size = 0.75f;
		show_soundVolume_01.SetActive(true);
		show_soundVolume_02.SetActive(true);
		show_soundVolume_03.SetActive(true);
		show_soundVolume_04.SetActive(true);
		show_soundVolume_05.SetActive(false);
		
		total_all.control_All_sound(totalALL.sound_Volume_size);
	}
	
	//5
	void btn_soundVolume_05()
	{
		totalALL.sound_Volume_type = 5;
		// Level 5 is full volume: size 1, with all five bars lit.
		totalALL.sound_Volume_size = 1;
		show_soundVolume_01.SetActive(true);
		show_soundVolume_02.SetActive(true);
		show_soundVolume_03.SetActive(true);
		show_soundVolume_04.SetActive(true);
		show_soundVolume_05.SetActive(true);
		
		total_all.control_All_sound(totalALL.sound_Volume_size);
	}
	
	//toggle_SpecialEffects
	void toggle_SpecialEffects()
	{
		// Flips between 1 and 0 and swaps which indicator shows; the new value is saved only when
		// btn_return runs.
		if(totalALL.SpecialEffects==1)
		{
			totalALL.SpecialEffects = 0;
			show_specialEffect_off.SetActive(true);
			show_specialEffect_on.SetActive(false);
		}
		else
		{
			totalALL.SpecialEffects = 1;
			show_specialEffect_off.SetActive(false);
			show_specialEffect_on.SetActive(true);
		}
	}
	
	//设置参数 重置
	public void resetParameter()
	{
		//特殊效果按钮
		btn_dark_specialEffect_off.SetActive(true);
		// The dim backgrounds for both effect buttons always show; the lit indicator marks the
		// current state.
		btn_dark_specialEffect_on.SetActive(true);
		
		if(totalALL.SpecialEffects==1)//设置gaodian
		{
			show_specialEffect_off.SetActive(false);
			show_specialEffect_on.SetActive(true);
		}
		else//低点
		{
			show_specialEffect_off.SetActive(true);
			show_specialEffect_on.SetActive(false);
		}
		
		
		//音量控制		
		btn_dark_soundVolume_01.SetActive(true);
		btn_dark_soundVolume_02.SetActive(true);
		btn_dark_soundVolume_03.SetActive(true);
		btn_dark_soundVolume_04.SetActive(true);
		btn_dark_soundVolume_05.SetActive(true);
		// A type outside 1..5 leaves the lit bars as they were.
		switch(totalALL.sound_Volume_type)
		{
		case 1:
			show_soundVolume_01.SetActive(true);
			show_soundVolume_02.SetActive(false);
			show_soundVolume_03.SetActive(false);
			show_soundVolume_04.SetActive(false);
			show_soundVolume_05.SetActive(false);
			break;
		case 2:
			show_soundVolume_01.SetActive(true);
			show_soundVolume_02.SetActive(true);
			show_soundVolume_03.SetActive(false);
			show_soundVolume_04.SetActive(false);
			show_soundVolume_05.SetActive(false);
			break;
		case 3:
			show_soundVolume_01.SetActive(true);
			show_soundVolume_02.SetActive(true);
			show_soundVolume_03.SetActive(true);
			show_soundVolume_04.SetActive(false);
			show_soundVolume_05.SetActive(false);
			break;
		case 4:
			show_soundVolume_01.SetActive(true);
			show_soundVolume_02.SetActive(true);
			show_soundVolume_03.SetActive(true);
			show_soundVolume_04.SetActive(true);
			show_soundVolume_05.SetActive(false);
			break;
		case 5:
			show_soundVolume_01.SetActive(true);
			show_soundVolume_02.SetActive(true);
			show_soundVolume_03.SetActive(true);
			show_soundVolume_04.SetActive(true);
			show_soundVolume_05.SetActive(true);
			break;
		}
		
		// The inverse of the mapping in btn_return: a gravity_Rate of 1.1 gives (110-20)/180 =
		// 0.5.
		Garvity_ScrollBar.GetComponent<UIScrollBar>().scrollValue = (totalALL.gravity_Rate*100f - 20f)/180f;
	}
}
