/*
 * Drives the racing HUD and the on-screen driving buttons: it switches digit, lap, rank, boost-bar
 * and hint objects on and off, and forwards button presses to the player car's NewDriving
 * component. Unity calls Update every frame. Update mirrors the wrong-way flag, refreshes the
 * boost hint and bar from the car's Acceleration component, and consumes the one-shot start-boost
 * trigger. The public static flags are shared by every instance and can be written from other
 * classes. resetParameter must run before any driving button, because it is the only place
 * newDriving is cached. Each driving button first passes check_button_can_Response, which blocks
 * input while a panel scene is shown or the race clock is not counting.
 */
using UnityEngine;
using System.Collections;

public class Car_btn_contrl : MonoBehaviour {
	
	public GameObject Texture_test_00000;
	/// <summary>
	/// Cached on the first call to control_timeShow_test_texture, so Texture_test_00000 must carry
	/// a show_time_number_Control by then.
	/// </summary>
	private show_time_number_Control show_Time_number_Contrl;//Texture_test_00000
	
	public GameObject show_Lap_label_01;
	public GameObject show_Lap_label_02;
	public GameObject show_Lap_label_03;
	public GameObject show_Lap_total_label_01;
	public GameObject show_Lap_total_label_02;
	
	
	public GameObject Texture_sign_air_Num;
	public GameObject ALL_game_SOUND;

	private totalALL total_all;//取得Lap數
	
	// ___ 重要數字 說明__
	public GameObject [] Num_position_01 = new GameObject[6];
	/// <summary>
	/// Each digit array holds one object per glyph, and control_show_time_Numb lights exactly one
	/// per array. The six-slot arrays are indexed 0 to 5 and the ten-slot ones 0 to 9, so their
	/// sizes must match those loop bounds.
	/// </summary>
	public GameObject [] Num_position_02 = new GameObject[10];
	public GameObject [] Num_position_03 = new GameObject[6];
	public GameObject [] Num_position_04 = new GameObject[10];
	public GameObject [] Num_position_05 = new GameObject[6];
	
	public GameObject ShowProgress_01;
	public GameObject ShowProgress_02;
	public GameObject ShowProgress_03;
	public GameObject ShowProgress_04;
	public GameObject ShowProgress_05;
	public GameObject ShowProgress_06;
	public GameObject ShowProgress_07;
	/// <summary>
	/// Nothing in this class sets this true. check_show_start_danqi_period_01 reads it every frame
	/// and clears it at once, so one true value plays the start-boost sequence only once.
	/// </summary>
	public static bool is_can_show_start_danqi;//scene01_contrl 呼叫過來
	/// <summary>
	/// While true, from_ShowProgress_Num_Decide_show leaves the bar alone so the start animation is
	/// not overwritten. end_show_start_danqi clears it 1.7 s after the trigger, and nothing in this
	/// class sets it true.
	/// </summary>
	public static bool check_show_start_danqi;
	/// <summary>
	/// True only during the 0.5 s window opened by show_start_danqi_Record_touchPoint_time01.
	/// </summary>
	private bool start_record_touchPoint_time = false;
	/// <summary>
	/// Latched true by a forward-throttle press inside that window; nothing in this class sets it
	/// back to false.
	/// </summary>
	public static bool can_have_start_danqi = false;
	
	public GameObject Button_airNum_up;
	
	public GameObject [] show_Rank_label = new GameObject[6];
	
	private NewDriving newDriving;
	/// <summary>
	/// Read every frame by Update to show or hide signOF_opposite_Button; Button_Reborn clears it.
	/// </summary>
	public bool show_signOF_opposite = false;//scene01_contrl給予訊號
	public GameObject signOF_opposite_Button;
	
	public GameObject lastLap_Tip;
	
	
	public GameObject mainCamera;
	/// <summary>
	/// Debounce flag for Button_toggle_Camera. check_toggle_camera clears it 0.5 s later, or
	/// Camera_reset clears it at once.
	/// </summary>
	public static bool is_being_toggle_camera = false;
	/// <summary>
	/// Camera mode 1, 2 or 3, cycled by Button_toggle_Camera. Because it is static, Start and
	/// Camera_reset put it back to 1.
	/// </summary>
	public static int current_Camera_Type = 1;
	
	void Start () 
	{
		// Button_accel and Button_airNum_Up need total_all to open their panels, so ALL_game_SOUND
		// must hold a totalALL component.
		total_all = ALL_game_SOUND.GetComponent<totalALL>();
		// A static keeps its value across scene loads in Unity, so without this a new instance
		// would inherit the last camera mode.
		current_Camera_Type = 1;
	}
	///////////////////
	void Update () 
	{
		// This runs every frame, so the flag alone decides the sign's visibility, and any direct
		// SetActive on the button is overridden on the next frame.
		if(show_signOF_opposite == true)//是否顯示 你正在逆向的標誌
		{
			signOF_opposite_Button.SetActiveRecursively(true);	
		}
		else
		{
			signOF_opposite_Button.SetActiveRecursively(false);	
		}
		
		
		// Both steps touch ShowProgress_01 to _07. The hint step sets them from the car's boost
		// state unless check_show_start_danqi is true, while the start-boost step lights them one
		// by one through a coroutine.
		check_show_acclerate_tip();//判斷顯示"加速使用提示" 和 "顯示三顆能量條"
		check_show_start_danqi_period_01();//起步加速時 顯示動畫控制
		
	}
	//////
	public void resetParameter()
	{
		// This is the only place newDriving is set. Every driving button dereferences it, so this
		// must run after a car tagged carPlayer exists and before any button press.
		newDriving = GameObject.FindWithTag("carPlayer").GetComponent<NewDriving>();
		signOF_opposite_Button.SetActiveRecursively(false);
		lastLap_Tip.SetActiveRecursively(false);
			
		control_show_total_Lap_label ( totalALL.StagePass__need_lap) ;//自動換圖  總圈數
		// Lap 0 shows the same label as lap 1, so a fresh race starts on the first-lap label.
		control_show_current_Lap_label ( 0 );//我目前跑第幾個 Lap
	}
	
	public void resetParameter_02()
	{
		signOF_opposite_Button.SetActiveRecursively(false);
		lastLap_Tip.SetActiveRecursively(false);
			
		// This also clears lastLap_tip.NeedShow, which resetParameter leaves as it was. It does
		// not look up newDriving, so it relies on an earlier resetParameter call for that.
		lastLap_tip.NeedShow = false;
		control_show_total_Lap_label ( totalALL.StagePass__need_lap) ;//自動換圖  總圈數
		control_show_current_Lap_label ( 0 );//我目前跑第幾個 Lap
	}
	public void resetParameter_03()
	{
		control_show_total_Lap_label ( totalALL.StagePass__need_lap) ;//自動換圖  總圈數
		// Sets the labels to the lap stored in scene01_control.player_Current_lap instead of lap
		// 0, and leaves the tips untouched.
		control_show_current_Lap_label ( scene01_control.player_Current_lap );//我目前跑第幾個 Lap 
	}
	public void resetParameter_04()//給予quit時做使用的
	{
		control_show_total_Lap_label ( totalALL.StagePass__need_lap) ;//自動換圖  總圈數
		control_show_current_Lap_label ( scene01_control.player_Current_lap );//我目前跑第幾個 Lap
			
		// Does the same label refresh as resetParameter_03, then hides the last-lap tip and clears
		// its NeedShow flag.
		lastLap_Tip.SetActiveRecursively(false);
			
		lastLap_tip.NeedShow = false;
	}
	/////////////////////////
	
	
	
	///////////////////////////////////// air ///////////////////////
	public	void control_timeShow_test_texture( int nb6)
	{
		// The component is looked up once and reused on later calls.
		if(show_Time_number_Contrl == null)
		{
			show_Time_number_Contrl = Texture_test_00000.GetComponent<show_time_number_Control>();
		}
		show_Time_number_Contrl.assign_texture( nb6 );
	}
	///////////////////////////////////// time air  lap 控制器 ///////////////////////
	public void control_show_time_Numb( int nb1,int nb2,int nb3,int nb4,int nb5)//////control_show_time
	{
		// Each switch below lights exactly one object in its array and turns all the others off,
		// so after a call each slot shows a single glyph. nb1, nb3 and nb5 use six-slot arrays and
		// take 0 to 5; nb2 and nb4 use ten-slot arrays and take 0 to 9. Any other value, including
		// a negative one, falls to default and lights the last glyph. Example: nb1 = 7 lights
		// Num_position_01[5].
		int a = 0;//掃數字
		switch (nb1)//nb1是時間中”小時“ nb2 是時間中”分鐘“ nb3 是時間中”秒“ nb4 是時間中”毫秒“ nb5 是時間中”1/100秒“
		{
		case 0:
			for( a = 0 ; a <= 5 ; a++)
			{
				if(a == 0)
				{
					Num_position_01[ a ].SetActive(true);
				}
				else
				{
					Num_position_01[ a ].SetActive(false);
				}
			}
			break;
		case 1:
			for( a = 0 ; a <= 5 ; a++)
			{
				if(a == 1)
				{
					Num_position_01[ a ].SetActive(true);
				}
				else
				{
					Num_position_01[ a ].SetActive(false);
				}	
			}
			break;
		case 2:
			for( a = 0 ; a <= 5 ; a++)
			{
				if(a == 2)
				{
					Num_position_01[ a ].SetActive(true);
				}
				else
				{
					Num_position_01[ a ].SetActive(false);
				}	
			}
			break;
		case 3:
			for( a = 0 ; a <= 5 ; a++)
			{
				if(a == 3)
				{
					Num_position_01[ a ].SetActive(true);	
				}
				else
				{
					Num_position_01[ a ].SetActive(false);	
				}	
			}
			break;
		case 4:
			for( a = 0 ; a <= 5 ; a++)
			{
				if(a == 4)
				{
					Num_position_01[ a ].SetActive(true);	
				}
				else
				{
					Num_position_01[ a ].SetActive(false);	
				}	
			}
			break;	
		case 5:
			for( a = 0 ; a <= 5 ; a++)
			{
				if(a == 5)
				{
					Num_position_01[ a ].SetActive(true);	
				}
				else
				{
					Num_position_01[ a ].SetActive(false);	
				}
			}
			break;
		// An out-of-range nb1 clamps to the last glyph, index 5.
		default:
			for( a = 0 ; a <= 5 ; a++)
			{
				if(a == 5)
				{
					Num_position_01[ a ].SetActive(true);	
				}
				else
				{
					Num_position_01[ a ].SetActive(false);	
				}
			}
			break;	
		}
		////-------------------******************------------------------
		switch (nb3)
		{
		case 0:
			for( a = 0 ; a <= 5 ; a++)
			{
				if(a == 0)
				{
					Num_position_03[ a ].SetActive(true);
				}
				else
				{
					Num_position_03[ a ].SetActive(false);
				}
			}
			break;
		case 1:
			for( a = 0 ; a <= 5 ; a++)
			{
				if(a == 1)
				{
					Num_position_03[ a ].SetActive(true);
				}
				else
				{
					Num_position_03[ a ].SetActive(false);
				}	
			}
			break;
		case 2:
			for( a = 0 ; a <= 5 ; a++)
			{
				if(a == 2)
				{
					Num_position_03[ a ].SetActive(true);
				}
				else
				{
					Num_position_03[ a ].SetActive(false);
				}	
			}
			break;
		case 3:
			for( a = 0 ; a <= 5 ; a++)
			{
				if(a == 3)
				{
					Num_position_03[ a ].SetActive(true);	
				}
				else
				{
					Num_position_03[ a ].SetActive(false);	
				}	
			}
			break;
		case 4:
			for( a = 0 ; a <= 5 ; a++)
			{
				if(a == 4)
				{
					Num_position_03[ a ].SetActive(true);	
				}
				else
				{
					Num_position_03[ a ].SetActive(false);	
				}	
			}
			break;	
		case 5:
			for( a = 0 ; a <= 5 ; a++)
			{
				if(a == 5)
				{
					Num_position_03[ a ].SetActive(true);	
				}
				else
				{
					Num_position_03[ a ].SetActive(false);	
				}
			}
			break;
		default:
			for( a = 0 ; a <= 5 ; a++)
			{
				if(a == 5)
				{
					Num_position_03[ a ].SetActive(true);	
				}
				else
				{
					Num_position_03[ a ].SetActive(false);	
				}
			}
			break;	
		}
		/////-------------------******************------------------------
		switch (nb5)
		{
		// nb5 follows the same rule as nb1 and nb3: for example, 2 lights Num_position_05[2] and
		// hides indices 0, 1, 3, 4 and 5.
		case 0:
			for( a = 0 ; a <= 5 ; a++)
			{
				if(a == 0)
				{
					Num_position_05[ a ].SetActive(true);
				}
				else
				{
					Num_position_05[ a ].SetActive(false);
				}
			}
			break;
		case 1:
			for( a = 0 ; a <= 5 ; a++)
			{
				if(a == 1)
				{
					Num_position_05[ a ].SetActive(true);
				}
				else
				{
					Num_position_05[ a ].SetActive(false);
				}	
			}
			break;
		case 2:
			for( a = 0 ; a <= 5 ; a++)
			{
				if(a == 2)
				{
					Num_position_05[ a ].SetActive(true);
				}
				else
				{
					Num_position_05[ a ].SetActive(false);
				}	
			}
			break;
		case 3:
			for( a = 0 ; a <= 5 ; a++)
			{
				if(a == 3)
				{
					Num_position_05[ a ].SetActive(true);	
				}
				else
				{
					Num_position_05[ a ].SetActive(false);	
				}	
			}
			break;
		case 4:
			for( a = 0 ; a <= 5 ; a++)
			{
				if(a == 4)
				{
					Num_position_05[ a ].SetActive(true);	
				}
				else
				{
					Num_position_05[ a ].SetActive(false);	
				}	
			}
			break;	
		case 5:
			for( a = 0 ; a <= 5 ; a++)
			{
				if(a == 5)
				{
					Num_position_05[ a ].SetActive(true);	
				}
				else
				{
					Num_position_05[ a ].SetActive(false);	
				}
			}
			break;
		default:
			for( a = 0 ; a <= 5 ; a++)
			{
				if(a == 5)
				{
					Num_position_05[ a ].SetActive(true);	
				}
				else
				{
					Num_position_05[ a ].SetActive(false);	
				}
			}
			break;
		}
		
		///***///////////////////*************************//////////////////////////////
		switch (nb2)
		{
		// The loops here run a from 0 to 9. For example, nb2 = 4 turns on Num_position_02[4] and
		// turns off the other nine.
		case 0:
			for( a = 0 ; a <= 9 ; a++)
			{
				if(a == 0)
				{
					Num_position_02[ a ].SetActive(true);
				}
				else
				{
					Num_position_02[ a ].SetActive(false);
				}
			}
			break;
		case 1:
			for( a = 0 ; a <= 9 ; a++)
			{
				if(a == 1)
				{
					Num_position_02[ a ].SetActive(true);
				}
				else
				{
					Num_position_02[ a ].SetActive(false);
				}	
			}
			break;
		case 2:
			for( a = 0 ; a <= 9 ; a++)
			{
				if(a == 2)
				{
					Num_position_02[ a ].SetActive(true);
				}
				else
				{
					Num_position_02[ a ].SetActive(false);
				}	
			}
			break;
		case 3:
			for( a = 0 ; a <= 9 ; a++)
			{
				if(a == 3)
				{
					Num_position_02[ a ].SetActive(true);	
				}
				else
				{
					Num_position_02[ a ].SetActive(false);	
				}	
			}
			break;
		case 4:
			for( a = 0 ; a <= 9 ; a++)
			{
				if(a == 4)
				{
					Num_position_02[ a ].SetActive(true);	
				}
				else
				{
					Num_position_02[ a ].SetActive(false);	
				}	
			}
			break;	
		case 5:
			for( a = 0 ; a <= 9 ; a++)
			{
				if(a == 5)
				{
					Num_position_02[ a ].SetActive(true);	
				}
				else
				{
					Num_position_02[ a ].SetActive(false);	
				}
			}
			break;
		case 6:
			for( a = 0 ; a <= 9 ; a++)
			{
				if(a == 6)
				{
					Num_position_02[ a ].SetActive(true);	
				}
				else
				{
					Num_position_02[ a ].SetActive(false);	
				}
			}
			break;
		case 7:
			for( a = 0 ; a <= 9 ; a++)
			{
				if(a == 7)
				{
					Num_position_02[ a ].SetActive(true);	
				}
				else
				{
					Num_position_02[ a ].SetActive(false);	
				}
			}
			break;
		case 8:
			for( a = 0 ; a <= 9 ; a++)
			{
				if(a == 8)
				{
					Num_position_02[ a ].SetActive(true);	
				}
				else
				{
					Num_position_02[ a ].SetActive(false);	
				}
			}
			break;
		case 9:
			for( a = 0 ; a <= 9 ; a++)
			{
				if(a == 9)
				{
					Num_position_02[ a ].SetActive(true);	
				}
				else
				{
					Num_position_02[ a ].SetActive(false);	
				}
			}
			break;
		// Values above 9 or below 0 show glyph 9.
		default:
			for( a = 0 ; a <= 9 ; a++)
			{
				if(a == 9)
				{
					Num_position_02[ a ].SetActive(true);	
				}
				else
				{
					Num_position_02[ a ].SetActive(false);	
				}
			}
			break;	
	    }
//////////////
		switch (nb4)
		{
		case 0:
			for( a = 0 ; a <= 9 ; a++)
			{
				if(a == 0)
				{
					Num_position_04[ a ].SetActive(true);
				}
				else
				{
					Num_position_04[ a ].SetActive(false);
				}
			}
			break;
		case 1:
			for( a = 0 ; a <= 9 ; a++)
			{
				if(a == 1)
				{
					Num_position_04[ a ].SetActive(true);
				}
				else
				{
					Num_position_04[ a ].SetActive(false);
				}	
			}
			break;
		case 2:
			for( a = 0 ; a <= 9 ; a++)
			{
				if(a == 2)
				{
					Num_position_04[ a ].SetActive(true);
				}
				else
				{
					Num_position_04[ a ].SetActive(false);
				}	
			}
			break;
		case 3:
			for( a = 0 ; a <= 9 ; a++)
			{
				if(a == 3)
				{
					Num_position_04[ a ].SetActive(true);	
				}
				else
				{
					Num_position_04[ a ].SetActive(false);	
				}	
			}
			break;
		case 4:
			for( a = 0 ; a <= 9 ; a++)
			{
				if(a == 4)
				{
					Num_position_04[ a ].SetActive(true);	
				}
				else
				{
					Num_position_04[ a ].SetActive(false);	
				}	
			}
			break;	
		case 5:
			for( a = 0 ; a <= 9 ; a++)
			{
				if(a == 5)
				{
					Num_position_04[ a ].SetActive(true);	
				}
				else
				{
					Num_position_04[ a ].SetActive(false);	
				}
			}
			break;
		case 6:
			for( a = 0 ; a <= 9 ; a++)
			{
				if(a == 6)
				{
					Num_position_04[ a ].SetActive(true);	
				}
				else
				{
					Num_position_04[ a ].SetActive(false);	
				}
			}
			break;
		case 7:
			for( a = 0 ; a <= 9 ; a++)
			{
				if(a == 7)
				{
					Num_position_04[ a ].SetActive(true);	
				}
				else
				{
					Num_position_04[ a ].SetActive(false);	
				}
			}
			break;
		case 8:
			for( a = 0 ; a <= 9 ; a++)
			{
				if(a == 8)
				{
					Num_position_04[ a ].SetActive(true);	
				}
				else
				{
					Num_position_04[ a ].SetActive(false);	
				}
			}
			break;
		case 9:
			for( a = 0 ; a <= 9 ; a++)
			{
				if(a == 9)
				{
					Num_position_04[ a ].SetActive(true);	
				}
				else
				{
					Num_position_04[ a ].SetActive(false);	
				}
			}
			break;
		// Same clamp as nb2: anything outside 0 to 9 shows Num_position_04[9].
		default:
			for( a = 0 ; a <= 9 ; a++)
			{
				if(a == 9)
				{
					Num_position_04[ a ].SetActive(true);	
				}
				else
				{
					Num_position_04[ a ].SetActive(false);	
				}
			}
			break;	
	    }
				
		
		
		

		   	
    }//public void control_show_time
	
	
	public void control_show_total_Lap_label(int lap_need_pass_Stage)//ok
	{
		// Only a three-lap stage selects show_Lap_total_label_01. A value of 4, and every other
		// value, selects show_Lap_total_label_02.
		switch(lap_need_pass_Stage)
		{
		case 4:
			show_Lap_total_label_01.SetActive(false);
			show_Lap_total_label_02.SetActive(true);
			break;
		case 3:
			show_Lap_total_label_01.SetActive(true);
			show_Lap_total_label_02.SetActive(false);
			break;
		default:
			show_Lap_total_label_01.SetActive(false);
			show_Lap_total_label_02.SetActive(true);
			break;	
		}
	}
	
	public void control_show_current_Lap_label(int current_Lap)//ok
	{
		// Exactly one of the three lap labels stays on. 0 and 1 pick the first, 2 picks the
		// second, and 3 or any other value, including a negative one, picks the third.
		switch (current_Lap)
		{
			case 0:////0圈時 顯示ReadTimes
			case 1:
				show_Lap_label_01.SetActive(true);
				show_Lap_label_02.SetActive(false);
				show_Lap_label_03.SetActive(false);
				break;
			case 2:
				show_Lap_label_01.SetActive(false);
				show_Lap_label_02.SetActive(true);
				show_Lap_label_03.SetActive(false);
				break;
			case 3:
				show_Lap_label_01.SetActive(false);
				show_Lap_label_02.SetActive(false);
				show_Lap_label_03.SetActive(true);
				break;
			default:
				show_Lap_label_01.SetActive(false);
				show_Lap_label_02.SetActive(false);
				show_Lap_label_03.SetActive(true);
				break;
		}
	}

	public void Control_show_Rank_label(int current_rank)
	{
		int a = 0;//掃數字
		// Ranks 1 to 6 map to show_Rank_label[0] to [5]; for example, rank 4 lights index 3 and
		// hides the other five. There is no default case, so any other rank leaves all six labels
		// as they were.
		switch (current_rank)
		{
		case 1:
			for( a = 0 ; a < 6 ; a++)
			{
				if(a == 0)
				{
					show_Rank_label[ a ].SetActive(true);
				}
				else
				{
					show_Rank_label[ a ].SetActive(false);
				}
			}
			break;
		case 2:
			for( a = 0 ; a < 6 ; a++)
			{
				if(a == 1)
				{
					show_Rank_label[ a ].SetActive(true);
				}
				else
				{
					show_Rank_label[ a ].SetActive(false);
				}	
			}
			break;
		case 3:
			for( a = 0 ; a < 6 ; a++)
			{
				if(a == 2)
				{
					show_Rank_label[ a ].SetActive(true);
				}
				else
				{
					show_Rank_label[ a ].SetActive(false);
				}	
			}
			break;
		case 4:
			for( a = 0 ; a < 6 ; a++)
			{
				if(a == 3)
				{
					show_Rank_label[ a ].SetActive(true);	
				}
				else
				{
					show_Rank_label[ a ].SetActive(false);	
				}	
			}
			break;
		case 5:
			for( a = 0 ; a < 6 ; a++)
			{
				if(a == 4)
				{
					show_Rank_label[ a ].SetActive(true);	
				}
				else
				{
					show_Rank_label[ a ].SetActive(false);	
				}	
			}
			break;	
		case 6:
			for( a = 0 ; a < 6 ; a++)
			{
				if(a == 5)
				{
					show_Rank_label[ a ].SetActive(true);	
				}
				else
				{
					show_Rank_label[ a ].SetActive(false);	
				}
			}
			break;
		}	
	}//public void Control_show_Rank_label
	///////////////////////////

	IEnumerator show_start_danqi()//可以做延時
	{
		// Lights the seven bar segments one every 0.1 s, so the last one appears 0.7 s after the
		// start. It only turns segments on.
		yield return new WaitForSeconds(0.1f);
		ShowProgress_01.SetActive(true);

		yield return new WaitForSeconds(0.1f);
		ShowProgress_02.SetActive(true);

		yield return new WaitForSeconds(0.1f);
		ShowProgress_03.SetActive(true);

		yield return new WaitForSeconds(0.1f);
		ShowProgress_04.SetActive(true);

		yield return new WaitForSeconds(0.1f);
		ShowProgress_05.SetActive(true);

		yield return new WaitForSeconds(0.1f);
		ShowProgress_06.SetActive(true);

		yield return new WaitForSeconds(0.1f);
		ShowProgress_07.SetActive(true);

	}/////////////////

	/////////////////////////////////////////////////////////////////////////////////
	private IEnumerator show_start_danqi_Record_touchPoint_time01()//彈出一段時間讓玩家按起步加速
	{
		// Opens the start-boost press window from 0.7 s to 1.2 s after the trigger, starting as
		// show_start_danqi lights its last segment.
		yield return new WaitForSeconds(0.700f);
		start_record_touchPoint_time = true;
		yield return new WaitForSeconds(0.500f);
		start_record_touchPoint_time = false;
	}
	/////////////////////////////////////////////////////////////////////////////////
	IEnumerator end_show_start_danqi()
	{
		// At 1.7 s, which is 0.5 s after the press window closes, normal bar updates resume.
		yield return new WaitForSeconds(1.700f);
		check_show_start_danqi = false;//關閉起步加速顯示器 
	}
	
	private void check_show_start_danqi_period_01()//上papgeUp 起步加速 控制 ShowProgress材質
	{
		if(is_can_show_start_danqi == true)//檢查是否初始化off  //起步加速尚未開啟 反之 表開啟顯示動畫
		{
			// The flag is cleared before the coroutines start, so the sequence fires once per true
			// value even though this method runs every frame.
			is_can_show_start_danqi = false;//初始化
			// The three coroutines start on the same frame, so all their delays are measured from
			// this moment.
			StartCoroutine(show_start_danqi());//進行顯示控制
			
			StartCoroutine(show_start_danqi_Record_touchPoint_time01());//記錄常按時間
			 
			StartCoroutine(end_show_start_danqi());//關閉 起步加速顯示器 
			
		}	
	}
		
	/////////////////////////////////////////////////////////////////////////////////////
	private void check_show_acclerate_tip()//上papgeUp 判斷時候有能量槽 顯示 減加速提示
	{
		// If no object carries the carPlayer tag, nothing below runs, and the hint, counter and
		// bar keep their last state.
		if ( GameObject.FindWithTag("carPlayer") )
		{
			// Button_airNum_up shows only when all three hold: the car has at least one air unit,
			// Car_NO2_open_airNum for the shown car is 0, and Car_NO2 for it is 1. Any other
			// combination hides it.
			if (GameObject.FindWithTag("carPlayer").GetComponent<Acceleration>().air_num >= 1)//顯示減速提示文字
			{
				if(totalALL.Car_NO2_open_airNum[ chooseCar02.current_showCar ] == 0 )//售價購買 NO2功能
				{	
					if ( totalALL.Car_NO2[ chooseCar02.current_showCar ] == 1)
					{
						Button_airNum_up.SetActiveRecursively(true);
					}
					else
					{
						Button_airNum_up.SetActiveRecursively(false);
					}
				}
				else
				{
					Button_airNum_up.SetActiveRecursively(false);
				}			
			}
			else
			{
				Button_airNum_up.SetActiveRecursively(false);
			}
			/////////////////////////////////////////顯示三顆減速量/////////
			if (GameObject.FindWithTag("carPlayer").GetComponent<Acceleration>().air_num >= 1)//顯示三顆指示文字
			{
				Texture_sign_air_Num.SetActiveRecursively(true);
			}
			else
			{
				Texture_sign_air_Num.SetActiveRecursively(false);
			}
//////
			int show_ShowProgress_num = GameObject.FindWithTag("carPlayer").GetComponent<Acceleration>().from_Accle_Duration_to_Decide_ShowProgress();
			from_ShowProgress_Num_Decide_show(show_ShowProgress_num);//進行每次材質顯示與否
		}
		else
		{
		}
	}//private void check_show_acclerate_tip
	
	////////////////////////////////////////////////////////////
	private void from_ShowProgress_Num_Decide_show(int ShowProgress_num)//ok有works
	{
		if( check_show_start_danqi == true )//如果還在讀秒起步加速就返回 避免顯示被搶走的問題
		{
			return;
		}

		// Count n lights ShowProgress_01 through the nth segment and hides the rest; for example,
		// 3 lights 01 to 03 and hides 04 to 07. A value outside 0 to 8 has no case and leaves the
		// bar unchanged.
		switch (ShowProgress_num)//ok有works
		{
		case 0:
			ShowProgress_01.SetActive(false);
			ShowProgress_02.SetActive(false);
			ShowProgress_03.SetActive(false);
			ShowProgress_04.SetActive(false);
			ShowProgress_05.SetActive(false);
			ShowProgress_06.SetActive(false);
			ShowProgress_07.SetActive(false);
			break;
		case 1:
			ShowProgress_01.SetActive(true);
			ShowProgress_02.SetActive(false);
			ShowProgress_03.SetActive(false);
			ShowProgress_04.SetActive(false);
			ShowProgress_05.SetActive(false);
			ShowProgress_06.SetActive(false);
			ShowProgress_07.SetActive(false);
			break;
		case 2:
			ShowProgress_01.SetActive(true);
			ShowProgress_02.SetActive(true);
			ShowProgress_03.SetActive(false);
			ShowProgress_04.SetActive(false);
			ShowProgress_05.SetActive(false);
			ShowProgress_06.SetActive(false);
			ShowProgress_07.SetActive(false);
			break;
		case 3:
			ShowProgress_01.SetActive(true);
			ShowProgress_02.SetActive(true);
			ShowProgress_03.SetActive(true);
			ShowProgress_04.SetActive(false);
			ShowProgress_05.SetActive(false);
			ShowProgress_06.SetActive(false);
			ShowProgress_07.SetActive(false);
			break;
		case 4:
			ShowProgress_01.SetActive(true);
			ShowProgress_02.SetActive(true);
			ShowProgress_03.SetActive(true);
			ShowProgress_04.SetActive(true);
			ShowProgress_05.SetActive(false);
			ShowProgress_06.SetActive(false);
			ShowProgress_07.SetActive(false);
			break;
		case 5:
			ShowProgress_01.SetActive(true);
			ShowProgress_02.SetActive(true);
			ShowProgress_03.SetActive(true);
			ShowProgress_04.SetActive(true);
			ShowProgress_05.SetActive(true);
			ShowProgress_06.SetActive(false);
			ShowProgress_07.SetActive(false);
			break;
		case 6:
			ShowProgress_01.SetActive(true);
			ShowProgress_02.SetActive(true);
			ShowProgress_03.SetActive(true);
			ShowProgress_04.SetActive(true);
			ShowProgress_05.SetActive(true);
			ShowProgress_06.SetActive(true);
			ShowProgress_07.SetActive(false);
			break;	
		case 7:
			ShowProgress_01.SetActive(true);
			ShowProgress_02.SetActive(true);
			ShowProgress_03.SetActive(true);
			ShowProgress_04.SetActive(true);
			ShowProgress_05.SetActive(true);
			ShowProgress_06.SetActive(true);
			ShowProgress_07.SetActive(true);
			break;
		case 8:
			ShowProgress_01.SetActive(true);
			ShowProgress_02.SetActive(true);
			ShowProgress_03.SetActive(true);
			ShowProgress_04.SetActive(true);
			ShowProgress_05.SetActive(true);
			ShowProgress_06.SetActive(true);
			ShowProgress_07.SetActive(true);
			break;
		}

	}//private void from_ShowProgress_Num_Decide_show
	////////////////////////////////////////////////////////////////
	
	
	//UI panel button
	/////////////////////////////////////////////////////// ok
	public void Button_menuExit()//ok
	{
		Application.Quit();
	}

	
	public void Button_accel()//加速
	{
		// Blocked input returns before the purchase check, so no panel opens while another panel
		// is up or the clock is stopped.
		if(check_button_can_Response() == false)
		{
			return;
		}
		
		//沒有NO2時 顯示購買面板
		if ( totalALL.Car_NO2[ chooseCar02.current_showCar ] == 0 ) {
			// Without NO2 for the shown car, the cars are frozen, GameState becomes 555 and
			// Show_only_one_scene becomes 6. That value also makes check_button_can_Response
			// refuse later presses until it changes.
			GameObject.FindWithTag("sceneControl").GetComponent<AI_freeze>().freeze_All_cars();
			totalALL.GameState = 555;//賽車暫停
			totalALL.Show_only_one_scene = 6;
			total_all.show_Panel_DanQi_modify ();
			return;
		}

			/////////////////////////////////////免費送
			if(totalALL.velocity == 0)//執行顯示動畫
			{
				// This runs only on first use. velocity goes from 0 to 1, so the sign and the 50
				// added to your_money happen once. Both values are written to PlayerPrefs and
				// saved at once, so the reward is not repeated after a restart.
				GameObject.FindWithTag("ALL_game_SOUND").GetComponent<total_second>().show_achieve_Sign(6);
				totalALL.velocity = 1;
				totalALL.your_money = totalALL.your_money + 50;
				PlayerPrefs.SetInt("velocity", 1 );
				PlayerPrefs.SetInt("your_money", totalALL.your_money );
				PlayerPrefs.Save ();
			}
			///////////////////////////////////////免費送
			//加速
			newDriving.Button_accel();

	}//public void Button_accel()
	
	
	
	public void Button_airNum_Up()//panel增加Kg數
	{
		if(check_button_can_Response() == false)
		{
			return;
		}
		
		// Whenever input is allowed, this opens the second panel, freezing the cars and setting
		// the same pause state as Button_accel's no-NO2 path.
		GameObject.FindWithTag("sceneControl").GetComponent<AI_freeze>().freeze_All_cars();
		totalALL.GameState = 555;//賽車暫停
		totalALL.Show_only_one_scene = 6;
		total_all.show_Panel_DanQi_modify_02();
	}
	
	public void Button_Reborn()//重新定位
	{
		if(check_button_can_Response() == false)
		{
			return;
		}
		
		// Same one-time reward pattern as Button_accel, using the reposition flag and sign 5.
		if(totalALL.reposition == 0)//執行顯示動畫
		{
			GameObject.FindWithTag("ALL_game_SOUND").GetComponent<total_second>().show_achieve_Sign(5);
			totalALL.reposition = 1;
			totalALL.your_money = totalALL.your_money + 50;
			PlayerPrefs.SetInt("reposition",1);
			PlayerPrefs.SetInt("your_money", totalALL.your_money );
			PlayerPrefs.Save ();
		}
		
		newDriving.Button_Reborn();
		// Clearing this hides the wrong-way sign on the next Update.
		show_signOF_opposite = false;
	}


	public void ButtonPress_throttle_Forward()//UI油門前進
	{
		// This check comes before the input gate, so a press inside the start window latches
		// can_have_start_danqi even while driving input is blocked.
		if(start_record_touchPoint_time == true)
		{
			can_have_start_danqi = true;//啟動ming但器
		}
		
		// Each driving handler below passes the same gate and then forwards to newDriving, so a
		// blocked press is dropped, not queued.
		if(check_button_can_Response() == false)
		{
			return;
		}

		newDriving.ButtonPress_throttle_forward();
	}

	public void Button_click_throttle_Forward()//速按三下UI
	{
		if(check_button_can_Response() == false)
		{
			return;
		}
		
		newDriving.Button_click_throttle_Forward();
	}

	public void ButtonPress_throttle_Back()//UI油門後退
	{
		if(check_button_can_Response() == false)
		{
			return;
		}
		
		newDriving.ButtonPress_throttle_back();
	}

	public void ButtonPress_throttle_forward()//切換倒檔UI
	{
		if(check_button_can_Response() == false)
		{
			return;
		}
		
		// Forwards to Button_toggle_runCarType_forward, not to a throttle method.
		// ButtonPress_throttle_forward differs from ButtonPress_throttle_Forward only in case, so
		// each UI binding must name the intended one.
		newDriving.Button_toggle_runCarType_forward();
	}
	
	public void ButtonPress_throttle_back()//切換倒檔UI
	{
		if(check_button_can_Response() == false)
		{
			return;
		}
		
		// The reverse-direction twin of ButtonPress_throttle_forward; it forwards to
		// Button_toggle_runCarType_back.
		newDriving.Button_toggle_runCarType_back();
	}

	public void ButtonPress_brake()//UI煞車
	{
		if(check_button_can_Response() == false)
		{
			return;
		}
		
		newDriving.ButtonPress_brake();
	}

	public void ButtonRelease_throttle_forward()//放掉UI油門
	{
		if(check_button_can_Response() == false)
		{
			return;
		}
		
		newDriving.ButtonRelease_throttle_forward();
	}

	public void ButtonRelease_throttle_back()//放掉UI油門
	{
		if(check_button_can_Response() == false)
		{
			return;
		}
		
		newDriving.ButtonRelease_throttle_back();
	}

	public void ButtonRelease_brake()//放掉UI煞車
	{
		if(check_button_can_Response() == false)
		{
			return;
		}
		
		newDriving.ButtonRelease_brake();
	}	
	
	public void Button_toggle_Camera()
	{
		// Presses within 0.5 s of the last accepted one are ignored.
		if(is_being_toggle_camera == true)
		{
			return;
		}

		is_being_toggle_camera = true;
		StartCoroutine( check_toggle_camera() );///0.5秒後恢復可以按的狀態
		
		// s1 is fetched before the switch. Cases 1 and 3 write its distance and height, so
		// mainCamera must carry a SmoothFollow.
		SmoothFollow s1 = (SmoothFollow)mainCamera.GetComponent(typeof(SmoothFollow));
		// Modes cycle 1 to 2 to 3 and back to 1. Mode 2 moves the follow camera to distance 11 and
		// height 3.5. Mode 3 turns the main camera off and hands control to the car's own camera.
		// Returning to 1 restores distance 12, height 8 and the main camera. An unknown mode hits
		// default and stays unchanged.
		switch(current_Camera_Type)
		{
			case 3:
				current_Camera_Type = 1;
				s1.distance = 12.0f;
				s1.height = 8.0f;
				mainCamera.SetActive(true);//開啟主相機
				GameObject.FindWithTag("carPlayer").GetComponent<Acceleration>().toggle_Camera_contrl( false );//關閉自己控制的
				
				break;
			case 1:
				current_Camera_Type = 2;
				s1.distance = 11.0f;
				s1.height = 3.5f;
				break;
			case 2:
				current_Camera_Type = 3;
				mainCamera.SetActive(false);//關閉主相機
				GameObject.FindWithTag("carPlayer").GetComponent<Acceleration>().toggle_Camera_contrl( true );//開啟自己控制的
				break;
			default:
				break;
		}
	}//void
	
	IEnumerator check_toggle_camera()
	{
		yield return new WaitForSeconds (0.5f);///0.5秒後恢復可以按的狀態
		is_being_toggle_camera = false;
	}
	
	public void Camera_reset()
	{
		// Returns to mode 1 at once and clears the debounce, so the next toggle is accepted. The
		// SmoothFollow distance and height are not reset here.
		is_being_toggle_camera = false;
		current_Camera_Type = 1;
		mainCamera.SetActive(true);//開啟主相機
		GameObject.FindWithTag("carPlayer").GetComponent<Acceleration>().toggle_Camera_contrl( false );//關閉自己控制的
	}
	
	public	void Button_toggle_Carbody()//切換身形UI
	{
	}
	
	public void Button_menuPause()
	{
		if(check_button_can_Response() == false)
		{
			return;
		}

		// Pausing sets Show_only_one_scene to 6, which check_button_can_Response treats as
		// blocking, so every gated button stops responding until that value changes.
		GameObject.FindWithTag("sceneControl").GetComponent<AI_freeze>().freeze_All_cars();
		totalALL.GameState = 555;//賽車暫停
		totalALL.has_do_once = false;
		totalALL.Show_only_one_scene = 6;
	}
	
	
	public bool check_button_can_Response()//暫停按鈕panel  //按鈕反應
	{					   
		// Returns false when Show_only_one_scene is 6, 7 or 107, or when
		// scene01_control.canCount_gameTime000 is false. Input reaches the car only when both
		// checks pass. Button_toggle_Camera and Button_menuExit do not call this gate.
		if(
		totalALL.Show_only_one_scene == 6
		||
		totalALL.Show_only_one_scene == 7
		||
		totalALL.Show_only_one_scene == 107
		)
		{
			return false;
		}
		
		if(
		scene01_control.canCount_gameTime000== false//不能計時
		)
		{
			return false;
		}

		return true;
		
	}//public void check_button_can_Response()

}
