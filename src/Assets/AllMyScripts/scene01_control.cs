/*
 * Runs a six-car race scene: it spawns the player car, tracks lap and progress values for the
 * player and five AI cars, and turns them into a rank, a lap label and a running clock every
 * frame. Start places the player car and points the follow camera at it, and Update does one-time
 * scene setup on its first frame and then recomputes rank, labels and time digits. Other scripts
 * feed progress through the public arrays, the static lap counter and the record_data calls, and
 * they start the clock by setting canCount_gameTime000. Reset_all_things_for_Restart puts
 * positions, counters, timer and AI state back to the starting grid in a fixed order.
 */
using UnityEngine;

public class scene01_control : MonoBehaviour {

	/// <summary>
	/// Cached in Start by tag and used to reach the Car_btn_contrl on the same panel.
	/// </summary>
	private GameObject Panel_gameBtn;				//【2014-1-3】

	private Car_btn_contrl car_btn_contrl;			//【2014-1-3】

	

	/// <summary>
	/// Rank and lap text targets; when the rank label is unassigned, show_update_rank_and_lap skips
	/// all text updates.
	/// </summary>
	public updateMy_rank updateMyRank_label;

	public updateMy_lap updateMyLap_label;

	/// <summary>
	/// The player's progress value, compared against AI_Current_already_Value when laps are equal;
	/// the higher value is treated as further ahead.
	/// </summary>
	public int player_already_Value = 0;


	public int[] AI_Current_already_Value = new int[5];			//必须要注意前提是　i>j  !!      i--> AI car's Value       j--> player car's Value


	/// <summary>
	/// Lap count for each of the five AI cars, indexed the same way as AI_Current_already_Value and
	/// AI_car.
	/// </summary>
	public int[] AI_Current_lap = new int[5];

	/// <summary>
	/// Static, so other scripts can advance the lap without a reference to this component; Reset
	/// and initial_AI_parameter set it back to 0.
	/// </summary>
	public static int player_Current_lap = 0;



	/// <summary>
	/// Starts at 6, the last of six places, and is overwritten every frame from get_player_ranking.
	/// </summary>
	public int player_current_rank = 6;


	/// <summary>
	/// Static gate for the race clock; nothing in this class sets it true, so timing and AI
	/// unfreezing wait for outside code.
	/// </summary>
	public static bool canCount_gameTime000 = false;
	/// <summary>
	/// One-shot latch: true means the next count_GameTime call must capture a fresh start time.
	/// </summary>
	public bool canCount_gameTime = true;

	public float last_tempor_time1 = 0.0f;
	public float tempor_time2 = 0.0f;
	/// <summary>
	/// Static elapsed race time in seconds, read by the digit display every frame and able to be
	/// read by other scripts.
	/// </summary>
	public static float gameDuration = 0.0f;



	/// <summary>
	/// Spawn points for AI_car; reStart_Position_AIcars reads indices 0 to 4, so at least five are
	/// needed.
	/// </summary>
	public Transform[] transform_AI_bornPoint;
	
	/// <summary>
	/// Grid slots for the player car, chosen from totalALL.Car_Volume for the shown car; slot
	/// values 1 to 5 map to indices 0 to 4.
	/// </summary>
	public Transform[] competition_car_bornPoint = new Transform[5];//【2014-1-4】competition		

	/// <summary>
	/// Player car prefabs indexed by chooseCar02.current_showCar; create_CarPlayer02 reads only
	/// indices 1 to 9.
	/// </summary>
	public GameObject[] playerCar = new GameObject[10];//【2014-1-04】




	/// <summary>
	/// The five AI cars, each expected to carry an AIDriverController because
	/// reSet_AIcar_currentWaypoint reads it.
	/// </summary>
	public GameObject[] AI_car;


	/////////////////////////////////////////////////////////////////////////

	public bool can_unFreeze_AIcars = true;



	/// <summary>
	/// Finish order names and times, filled by record_data and record_data2 at currentFinish_index
	/// and handed to PaiMingData.
	/// </summary>
	private string[] Finishname = new string[6];//【2014-1-4】competition
	private string[] Finishgametime = new string[6];//【2014-1-4】competition


	private PaiMingData paimingData;


	/// <summary>
	/// Next free slot in the finish arrays; clamped at 5, so later entries overwrite the last slot.
	/// </summary>
	public int currentFinish_index;




	/// <summary>
	/// The six display digits of the clock, filled by from_gameDuration_to_decide_numb as minute
	/// tens, minute ones, second tens, second ones and two tail digits.
	/// </summary>
	private int numb_position_01,numb_position_02,numb_position_03,numb_position_04,numb_position_05,numb_position_06;


	/// <summary>
	/// Six flags although there are five AI cars; the reset loops clear all six.
	/// </summary>
	public bool[] AI_car_hasFinish = new bool[6];
	public bool[] AI_car_hasRespawn = new bool[6];




	/// <summary>
	/// The call order matters: finish and respawn flags and respawn times are cleared before cars
	/// are moved, then progress, timer and finish index are zeroed. The AI cars are frozen and the
	/// unfreeze latch is re-armed so Update releases them once the clock gate reopens. Waypoints,
	/// the player car's driving scripts and the camera are reset last.
	/// </summary>
	public void Reset_all_things_for_Restart()	{
		//AI_cars drive
		reset_check_hasFinish();
		reset_check_hasRespawn();
		reset_AI_car_RespawnTime();//【100******************************】【这个方法本来放在ｒease_pause_repeat()里。之所以放在这里，是让AIcars回归原position前，AIcar的timeTillRespawn变量已经初始化完毕】

		reStart_all_cars_position ();
		initial_AI_parameter ();

		// Resetting this to 1 also re-enables the first-place check in Update, which requires it
		// to equal 1.
		totalALL.playerCar_current_PaiMing = 1;
		currentFinish_index = 0;

		reset_gameTime_parameter ();

		// Re-armed before the freeze below, so the cars stay frozen only until
		// canCount_gameTime000 becomes true again.
		can_unFreeze_AIcars = true;

		// Restarts the countdown on the shared sound object tagged ALL_game_SOUND.
		GameObject.FindWithTag ("ALL_game_SOUND").GetComponent<totalALL> ().gameStart_countNumber ();///////////////////////////////////


		gameObject.GetComponent<AI_freeze> ().freeze_AIcars ();//先冻结AIcars

		// Without this the AI drivers would aim at the waypoint they had reached before the
		// restart instead of the first one.
		reSet_AIcar_currentWaypoint ();


		GameObject.FindWithTag ("carPlayer").GetComponent<Acceleration> ().reset_parameter ();
		// Static flag on another script, cleared so that script does not read a stale reposition
		// request.
		test_box_collider_trigger.is_resetCarPosition = false;


		GameObject.FindWithTag ("carPlayer").GetComponent<NewDriving>().reset_parameter();		//【2014-1-6】


		//head 20130924+1
		
		Panel_gameBtn.GetComponent<Car_btn_contrl>().Camera_reset();


		car_btn_contrl.resetParameter_02();		//【2014-1-6】

		
	}

	/// <summary>
	/// Forwards the static lap counter to the button panel so it can pick which lap label to show.
	/// </summary>
	public void check_show_current_Lap_label()	{

		car_btn_contrl.control_show_current_Lap_label (player_Current_lap);			//【2014-1-3】
		
	}

/***************************************************************************/
	private void show_update_rank_and_lap()	{		//【2014-1-4】
		
		// Only the rank label is checked; the lap label is assumed assigned whenever the rank
		// label is.
		if (updateMyRank_label == null) {
			return;
		}
		
		
		// Example: rank 3 gives the text "3/6".
		updateMyRank_label.uilabel.text = "" + player_current_rank + "/6";	//【virsion220】temp  for GE8GT
		
		// Lap 0 is shown as "1/3" because the counter starts at 0 before the first line crossing;
		// laps 3 and 4 both show "3/3", and any other value leaves the lap text unchanged.
		switch (player_Current_lap)	{
		case 0:
		case 1:
			updateMyLap_label.uilabel.text = 	"1/3";
			break;
		case 2:
			updateMyLap_label.uilabel.text = 	"2/3";
			break;
		case 3:
		case 4:
			updateMyLap_label.uilabel.text = 	"3/3";//【virsion220】temp  for GE8GT
			break;			
		}
	}

/******************************************************************************/

	public void initial_AI_parameter()	{

		// The AI values -1 to -5 are all above the player's -6, so at lap 0 each AI counts as
		// ahead and get_player_ranking returns 6, matching the starting grid.
		AI_Current_already_Value [0] = -1;
		AI_Current_already_Value [1] = -2;
		AI_Current_already_Value [2] = -3;
		AI_Current_already_Value [3] = -4;
		AI_Current_already_Value [4] = -5;
		
		player_already_Value = -6;
		
		
		for (int AI_index = 0; AI_index <= 4; AI_index++)	{
			AI_Current_lap[AI_index] = 0;
		}
		
		player_Current_lap = 0;

		player_current_rank = 6; 
		
	}




	// 下面的变量与方法是 玩家的车 与 AIcar 比较 它们已经过的航点，看玩家的车 排第几名 
	public int get_player_ranking()	{
		// Rank is 1 plus the number of AI cars ahead; an AI is ahead on a higher lap, or on the
		// same lap with a strictly higher progress value, so equal values do not push the player
		// down. Example: player lap 2, value 10; AI laps 3, 2, 2, 1, 2 with same-lap values 15, 10
		// and 5 give two cars ahead and rank 3.
		int player_Rank_Judge_value = 1;											//配合　渐变的player_current_rank  这个变量用于判断　而不是在destory时slowly减少值
		
		for (int AI_index2 = 0; AI_index2 <= 4; AI_index2++)	{					//依次和5个AIcar比较
			if (player_Current_lap < AI_Current_lap[AI_index2])	{
				player_Rank_Judge_value += 1;
			}
			
			
			else if (player_Current_lap == AI_Current_lap[AI_index2] && player_already_Value < AI_Current_already_Value[AI_index2])	{
				player_Rank_Judge_value += 1;
			}
		}
		
		return player_Rank_Judge_value;								//配合　渐变的player_current_rank  这个变量用于判断　而不是在destory时slowly减少值
	}

/************************************************************/

	//【2014-1-04】begin
	private void create_CarPlayer02(int Current_ShowCar)	{
		// The outer switch picks the prefab playerCar[Current_ShowCar] for values 1 to 9, and any
		// other value spawns no car at all. The inner switch turns the slot number from
		// totalALL.Car_Volume into a grid index one lower, and any slot outside 1 to 5 falls back
		// to index 0. Example: Current_ShowCar 4 with slot 3 spawns playerCar[4] at
		// competition_car_bornPoint[2].
		switch (Current_ShowCar)	{
			
		case 1:	
			switch (totalALL.Car_Volume[chooseCar02.current_showCar])	{
			case 1:
				Instantiate (playerCar[1], competition_car_bornPoint[0].position, competition_car_bornPoint[0].rotation);
				break;
			case 2:
				Instantiate (playerCar[1], competition_car_bornPoint[1].position, competition_car_bornPoint[1].rotation);
				break;
			case 3:
				Instantiate (playerCar[1], competition_car_bornPoint[2].position, competition_car_bornPoint[2].rotation);
				break;
			case 4:
				Instantiate (playerCar[1], competition_car_bornPoint[3].position, competition_car_bornPoint[3].rotation);
				break;
			case 5:
				Instantiate (playerCar[1], competition_car_bornPoint[4].position, competition_car_bornPoint[4].rotation);
				break;
			default:
				Instantiate (playerCar[1], competition_car_bornPoint[0].position, competition_car_bornPoint[0].rotation);
				break;
			}
			break;
		case 2:
			switch (totalALL.Car_Volume[chooseCar02.current_showCar])	{
			case 1:
				Instantiate (playerCar[2], competition_car_bornPoint[0].position, competition_car_bornPoint[0].rotation);
				break;
			case 2:
				Instantiate (playerCar[2], competition_car_bornPoint[1].position, competition_car_bornPoint[1].rotation);
				break;
			case 3:
				Instantiate (playerCar[2], competition_car_bornPoint[2].position, competition_car_bornPoint[2].rotation);
				break;
			case 4:
				Instantiate (playerCar[2], competition_car_bornPoint[3].position, competition_car_bornPoint[3].rotation);
				break;
			case 5:
				Instantiate (playerCar[2], competition_car_bornPoint[4].position, competition_car_bornPoint[4].rotation);
				break;
			default:
				Instantiate (playerCar[2], competition_car_bornPoint[0].position, competition_car_bornPoint[0].rotation);
				break;
			}
			break;
		case 3:
			switch (totalALL.Car_Volume[chooseCar02.current_showCar])	{
			case 1:
				Instantiate (playerCar[3], competition_car_bornPoint[0].position, competition_car_bornPoint[0].rotation);
				break;
			case 2:
				Instantiate (playerCar[3], competition_car_bornPoint[1].position, competition_car_bornPoint[1].rotation);
				break;
			case 3:
				Instantiate (playerCar[3], competition_car_bornPoint[2].position, competition_car_bornPoint[2].rotation);
				break;
			case 4:
				Instantiate (playerCar[3], competition_car_bornPoint[3].position, competition_car_bornPoint[3].rotation);
				break;
			case 5:
				Instantiate (playerCar[3], competition_car_bornPoint[4].position, competition_car_bornPoint[4].rotation);
				break;
			default:
				Instantiate (playerCar[3], competition_car_bornPoint[0].position, competition_car_bornPoint[0].rotation);
				break;
			}
			break;
		case 4:
			switch (totalALL.Car_Volume[chooseCar02.current_showCar])	{
			case 1:
				Instantiate (playerCar[4], competition_car_bornPoint[0].position, competition_car_bornPoint[0].rotation);
				break;
			case 2:
				Instantiate (playerCar[4], competition_car_bornPoint[1].position, competition_car_bornPoint[1].rotation);
				break;
			case 3:
				Instantiate (playerCar[4], competition_car_bornPoint[2].position, competition_car_bornPoint[2].rotation);
				break;
			case 4:
				Instantiate (playerCar[4], competition_car_bornPoint[3].position, competition_car_bornPoint[3].rotation);
				break;
			case 5:
				Instantiate (playerCar[4], competition_car_bornPoint[4].position, competition_car_bornPoint[4].rotation);
				break;
			default:
				Instantiate (playerCar[4], competition_car_bornPoint[0].position, competition_car_bornPoint[0].rotation);
				break;
			}
			break;
		case 5:
			switch (totalALL.Car_Volume[chooseCar02.current_showCar])	{
			case 1:
				Instantiate (playerCar[5], competition_car_bornPoint[0].position, competition_car_bornPoint[0].rotation);
				break;
			case 2:
				Instantiate (playerCar[5], competition_car_bornPoint[1].position, competition_car_bornPoint[1].rotation);
				break;
			case 3:
				Instantiate (playerCar[5], competition_car_bornPoint[2].position, competition_car_bornPoint[2].rotation);
				break;
			case 4:
				Instantiate (playerCar[5], competition_car_bornPoint[3].position, competition_car_bornPoint[3].rotation);
				break;
			case 5:
				Instantiate (playerCar[5], competition_car_bornPoint[4].position, competition_car_bornPoint[4].rotation);
				break;
			default:
				Instantiate (playerCar[5], competition_car_bornPoint[0].position, competition_car_bornPoint[0].rotation);
				break;
			}
			break;
		case 6:
			switch (totalALL.Car_Volume[chooseCar02.current_showCar])	{
			case 1:
				Instantiate (playerCar[6], competition_car_bornPoint[0].position, competition_car_bornPoint[0].rotation);
				break;
			case 2:
				Instantiate (playerCar[6], competition_car_bornPoint[1].position, competition_car_bornPoint[1].rotation);
				break;
			case 3:
				Instantiate (playerCar[6], competition_car_bornPoint[2].position, competition_car_bornPoint[2].rotation);
				break;
			case 4:
				Instantiate (playerCar[6], competition_car_bornPoint[3].position, competition_car_bornPoint[3].rotation);
				break;
			case 5:
				Instantiate (playerCar[6], competition_car_bornPoint[4].position, competition_car_bornPoint[4].rotation);
				break;
			default:
				Instantiate (playerCar[6], competition_car_bornPoint[0].position, competition_car_bornPoint[0].rotation);
				break;
			}
			break;
		case 7:
			switch (totalALL.Car_Volume[chooseCar02.current_showCar])	{
			case 1:
				Instantiate (playerCar[7], competition_car_bornPoint[0].position, competition_car_bornPoint[0].rotation);
				break;
			case 2:
				Instantiate (playerCar[7], competition_car_bornPoint[1].position, competition_car_bornPoint[1].rotation);
				break;
			case 3:
				Instantiate (playerCar[7], competition_car_bornPoint[2].position, competition_car_bornPoint[2].rotation);
				break;
			case 4:
				Instantiate (playerCar[7], competition_car_bornPoint[3].position, competition_car_bornPoint[3].rotation);
				break;
			case 5:
				Instantiate (playerCar[7], competition_car_bornPoint[4].position, competition_car_bornPoint[4].rotation);
				break;
			default:
				Instantiate (playerCar[7], competition_car_bornPoint[0].position, competition_car_bornPoint[0].rotation);
				break;
			}
			break;
		case 8:
			switch (totalALL.Car_Volume[chooseCar02.current_showCar])	{
			case 1:
				Instantiate (playerCar[8], competition_car_bornPoint[0].position, competition_car_bornPoint[0].rotation);
				break;
			case 2:
				Instantiate (playerCar[8], competition_car_bornPoint[1].position, competition_car_bornPoint[1].rotation);
				break;
			case 3:
				Instantiate (playerCar[8], competition_car_bornPoint[2].position, competition_car_bornPoint[2].rotation);
				break;
			case 4:
				Instantiate (playerCar[8], competition_car_bornPoint[3].position, competition_car_bornPoint[3].rotation);
				break;
			case 5:
				Instantiate (playerCar[8], competition_car_bornPoint[4].position, competition_car_bornPoint[4].rotation);
				break;
			default:
				Instantiate (playerCar[8], competition_car_bornPoint[0].position, competition_car_bornPoint[0].rotation);
				break;
			}
			break;
		case 9:
			switch (totalALL.Car_Volume[chooseCar02.current_showCar])	{
			case 1:
				Instantiate (playerCar[9], competition_car_bornPoint[0].position, competition_car_bornPoint[0].rotation);
				break;
			case 2:
				Instantiate (playerCar[9], competition_car_bornPoint[1].position, competition_car_bornPoint[1].rotation);
				break;
			case 3:
				Instantiate (playerCar[9], competition_car_bornPoint[2].position, competition_car_bornPoint[2].rotation);
				break;
			case 4:
				Instantiate (playerCar[9], competition_car_bornPoint[3].position, competition_car_bornPoint[3].rotation);
				break;
			case 5:
				Instantiate (playerCar[9], competition_car_bornPoint[4].position, competition_car_bornPoint[4].rotation);
				break;
			default:
				Instantiate (playerCar[9], competition_car_bornPoint[0].position, competition_car_bornPoint[0].rotation);
				break;
			}
			break;
		}

	}


	/// <summary>
	/// The parameter is not read; the slot comes from the same Car_Volume lookup used at spawn, so
	/// the car returns to the grid index it started on.
	/// </summary>
	private void reStart_Position_CarPlayer(int Current_ShowCar)	{
		

		// Requires a live object tagged carPlayer with a Rigidbody; the lookup returns the first
		// such object.
		GameObject carPlayer02 = GameObject.FindWithTag ("carPlayer");
		
		switch (totalALL.Car_Volume[chooseCar02.current_showCar])	{
		case 1:
			// Position and rotation are rebuilt component by component from the spawn point, which
			// places the car exactly on it.
			carPlayer02.transform.position = 	new Vector3(competition_car_bornPoint[0].position.x, competition_car_bornPoint[0].position.y, competition_car_bornPoint[0].position.z);
			carPlayer02.transform.rotation = 	Quaternion.Euler(competition_car_bornPoint[0].rotation.eulerAngles.x, competition_car_bornPoint[0].rotation.eulerAngles.y, competition_car_bornPoint[0].rotation.eulerAngles.z);	
			break;
		case 2:
			carPlayer02.transform.position = 	new Vector3(competition_car_bornPoint[1].position.x, competition_car_bornPoint[1].position.y, competition_car_bornPoint[1].position.z);
			carPlayer02.transform.rotation = 	Quaternion.Euler(competition_car_bornPoint[1].rotation.eulerAngles.x, competition_car_bornPoint[1].rotation.eulerAngles.y, competition_car_bornPoint[1].rotation.eulerAngles.z);	
			break;
		case 3:
			carPlayer02.transform.position = 	new Vector3(competition_car_bornPoint[2].position.x, competition_car_bornPoint[2].position.y, competition_car_bornPoint[2].position.z);
			carPlayer02.transform.rotation = 	Quaternion.Euler(competition_car_bornPoint[2].rotation.eulerAngles.x, competition_car_bornPoint[2].rotation.eulerAngles.y, competition_car_bornPoint[2].rotation.eulerAngles.z);	
			break;
		case 4:
			carPlayer02.transform.position = 	new Vector3(competition_car_bornPoint[3].position.x, competition_car_bornPoint[3].position.y, competition_car_bornPoint[3].position.z);
			carPlayer02.transform.rotation = 	Quaternion.Euler(competition_car_bornPoint[3].rotation.eulerAngles.x, competition_car_bornPoint[3].rotation.eulerAngles.y, competition_car_bornPoint[3].rotation.eulerAngles.z);	
			break;
		case 5:
			carPlayer02.transform.position = 	new Vector3(competition_car_bornPoint[4].position.x, competition_car_bornPoint[4].position.y, competition_car_bornPoint[4].position.z);
			carPlayer02.transform.rotation = 	Quaternion.Euler(competition_car_bornPoint[4].rotation.eulerAngles.x, competition_car_bornPoint[4].rotation.eulerAngles.y, competition_car_bornPoint[4].rotation.eulerAngles.z);	
			break;
		default:
			carPlayer02.transform.position = 	new Vector3(competition_car_bornPoint[0].position.x, competition_car_bornPoint[0].position.y, competition_car_bornPoint[0].position.z);
			carPlayer02.transform.rotation = 	Quaternion.Euler(competition_car_bornPoint[0].rotation.eulerAngles.x, competition_car_bornPoint[0].rotation.eulerAngles.y, competition_car_bornPoint[0].rotation.eulerAngles.z);
			break;
		}
		
		// Velocities are zeroed after the move so the car does not carry its old speed or spin
		// onto the grid.
		carPlayer02.GetComponent<Rigidbody>().angularVelocity = Vector3.zero;			//角速度
		carPlayer02.GetComponent<Rigidbody>().velocity = Vector3.zero;					//速度
		
		
	}


	/// <summary>
	/// Pairs AI_car[i] with transform_AI_bornPoint[i] for i from 0 to 4; the physics velocities of
	/// the AI cars are not touched here.
	/// </summary>
	private void reStart_Position_AIcars()	{
		
		AI_car[0].transform.position = 	new Vector3(transform_AI_bornPoint[0].position.x, transform_AI_bornPoint[0].position.y, transform_AI_bornPoint[0].position.z);
		AI_car[0].transform.rotation = 	Quaternion.Euler(transform_AI_bornPoint[0].rotation.eulerAngles.x, transform_AI_bornPoint[0].rotation.eulerAngles.y, transform_AI_bornPoint[0].rotation.eulerAngles.z);
		
		AI_car[1].transform.position = 	new Vector3(transform_AI_bornPoint[1].position.x, transform_AI_bornPoint[1].position.y, transform_AI_bornPoint[1].position.z);
		AI_car[1].transform.rotation = 	Quaternion.Euler(transform_AI_bornPoint[1].rotation.eulerAngles.x, transform_AI_bornPoint[1].rotation.eulerAngles.y, transform_AI_bornPoint[1].rotation.eulerAngles.z);
		
		AI_car[2].transform.position = 	new Vector3(transform_AI_bornPoint[2].position.x, transform_AI_bornPoint[2].position.y, transform_AI_bornPoint[2].position.z);
		AI_car[2].transform.rotation = 	Quaternion.Euler(transform_AI_bornPoint[2].rotation.eulerAngles.x, transform_AI_bornPoint[2].rotation.eulerAngles.y, transform_AI_bornPoint[2].rotation.eulerAngles.z);
		
		AI_car[3].transform.position = 	new Vector3(transform_AI_bornPoint[3].position.x, transform_AI_bornPoint[3].position.y, transform_AI_bornPoint[3].position.z);
		AI_car[3].transform.rotation = 	Quaternion.Euler(transform_AI_bornPoint[3].rotation.eulerAngles.x, transform_AI_bornPoint[3].rotation.eulerAngles.y, transform_AI_bornPoint[3].rotation.eulerAngles.z);
		
		AI_car[4].transform.position = 	new Vector3(transform_AI_bornPoint[4].position.x, transform_AI_bornPoint[4].position.y, transform_AI_bornPoint[4].position.z);
		AI_car[4].transform.rotation = 	Quaternion.Euler(transform_AI_bornPoint[4].rotation.eulerAngles.x, transform_AI_bornPoint[4].rotation.eulerAngles.y, transform_AI_bornPoint[4].rotation.eulerAngles.z);
		
	}


	/// <summary>
	/// Moves the player first, then the AI cars; both use the spawn arrays set in the Inspector.
	/// </summary>
	public void reStart_all_cars_position()	{
		
		reStart_Position_CarPlayer(chooseCar02.current_showCar);
		reStart_Position_AIcars();
		
	}

	/// <summary>
	/// Sets each AI driver's waypoint index to 0, so all five chase the first waypoint again.
	/// </summary>
	public void reSet_AIcar_currentWaypoint()	{
		
		for (int AI_index = 0; AI_index <= 4; AI_index ++)	{
			AI_car[AI_index].GetComponent<AIDriverController>().currentWaypoint = 0;
		}
		
	}

	//【2014-1-04】END  can achieve 10 cars appear test

	void Start ()	{		//【2014-1-4】所有的赛车都是一开始初始化时 在预产期脚本scene01_control.cs里创建，除了玩家可以自定义创建
	

		//////// fix the main_camera  2013 11 24 上午
		GameObject.FindWithTag("MainCamera").SetActive(true);
		// Disables the showroom camera so only the main camera renders the race.
		GameObject.FindWithTag("camera_for_showCar").SetActive(false);
		
		//【2014-1-3】begin
		Panel_gameBtn = GameObject.FindWithTag("Panel_gameBtn");
		// 访问脚本的一种方法
		car_btn_contrl = Panel_gameBtn.GetComponent<Car_btn_contrl>();		
		
		//【2014-1-3】end

		initial_AI_parameter();



		// Cached here because assign_show_paiMing needs it after the race, when the panel is
		// looked up no more.
		paimingData = GameObject.FindWithTag("Panel_PaiMing").GetComponent<PaiMingData>();

		// Must run before the carPlayer lookup below, since that lookup relies on the new instance
		// carrying the carPlayer tag.
		create_CarPlayer02(chooseCar02.current_showCar);

		GameObject.FindWithTag("Panel_gameBtn").GetComponent<Car_btn_contrl>().resetParameter();


		carPlayer_transform =  GameObject.FindWithTag("carPlayer").GetComponent<Transform>();
		// Points the follow camera at the spawned car with a fixed distance of 12 and height of 8.
		smoothfollow = (SmoothFollow)GameObject.FindWithTag("MainCamera").GetComponent(typeof(SmoothFollow));
		smoothfollow.target = carPlayer_transform;
		smoothfollow.distance = 12.0f;
		smoothfollow.height = 8.0f;


	}


	

	/// <summary>
	/// Cached in Start and read every frame for the height check in Update; it goes stale if the
	/// player car is replaced.
	/// </summary>
	private Transform carPlayer_transform;

	private SmoothFollow smoothfollow;

	/// <summary>
	/// Latch that limits the scene setup block in Update to its first frame, after all Start
	/// methods have run.
	/// </summary>
	private bool hasOnce = false;

	private camerMap1 camer_Map;
	
	 void Update ()	{	//【2014-1-4】

		// Hides the loading screen and the ad view, starts the countdown, and sets up and enables
		// the map camera, once per scene load.
		if (!hasOnce)	{
			hasOnce = true;
			
			GameObject.FindWithTag ("ALL_game_SOUND").GetComponent<totalALL> ().Hide_loading ();		//【2014-1-19】
			totalALL.isloading = false;		//【2014-1-22】
			Admob.Instance.setAdviewVisible(false);
			GameObject.FindWithTag ("ALL_game_SOUND").GetComponent<totalALL> ().gameStart_countNumber ();///////////////////////////////////
			
			
			camer_Map = GameObject.FindWithTag("MapCamera").GetComponent<camerMap1>();
			camer_Map.assignValue();
			
			GameObject.FindWithTag("MapCamera").GetComponent<Camera>().enabled = true;
		}
			
		
		// Once outside code opens the gate, the clock runs every frame and the AI cars are
		// released on the first such frame only.
		if (canCount_gameTime000)	{
			count_GameTime();
			
			//解冻AIcars
			if (can_unFreeze_AIcars)	{
				GetComponent<AI_freeze>().unfreeze_AIcars();
				can_unFreeze_AIcars = false;
			}
			
		}




		// Rank is recomputed from the progress values every frame and pushed to both rank
		// displays.
		player_current_rank = get_player_ranking();
		
		show_update_rank_and_lap();
		
		
		//【2014-1-3】===>Control
		car_btn_contrl.Control_show_Rank_label (player_current_rank);
		

		//【2014-1-4】Control
		from_gameDuration_to_decide_numb (gameDuration);
		


		// Rewarded once per save: it needs first place from both rank sources and a stored flag of
		// 0, then adds 50 money and writes flag and money to PlayerPrefs at once.
		if (player_current_rank == 1 && totalALL.playerCar_current_PaiMing == 1 && totalALL.first_get_first == 0)	{///////////////////////////////////////////////////
			GameObject.FindWithTag ("ALL_game_SOUND").GetComponent<total_second>().show_achieve_Sign (2);
			totalALL.first_get_first=1;
			totalALL.your_money +=50;
			PlayerPrefs.SetInt ("first_get_first", 1);
			PlayerPrefs.SetInt ("your_money", totalALL.your_money);
			PlayerPrefs.Save();
		}




		// Height above 10 world units grants a one-time reward of 50, stored the same way as the
		// first-place reward.
		if (carPlayer_transform.position.y > 10.0f && totalALL.fly == 0)	{						//起飞
			GameObject.FindWithTag ("ALL_game_SOUND").GetComponent<total_second>().show_achieve_Sign(4);
			totalALL.fly = 1;
			totalALL.your_money += 50;
			PlayerPrefs.SetInt ("fly", 1);
			PlayerPrefs.SetInt ("your_money", totalALL.your_money);
			PlayerPrefs.Save();
		}



	}






	
	/// <summary>
	/// Uses Time.realtimeSinceStartup, so the clock ignores Time.timeScale. The first call after a
	/// reset latches the start time, and later calls compute now minus start.
	/// </summary>
	private void count_GameTime()	{
		

		if (canCount_gameTime)	{
			canCount_gameTime = false;
			
			last_tempor_time1 = Time.realtimeSinceStartup;
			
		}
		
		// In scene states 6, 7 and 107 the start time is pushed forward by the elapsed time, so
		// the subtraction below returns the same gameDuration. Example: at 30 s of race time, now
		// 100, start becomes 70 and duration stays 30; the clock resumes from 30 when the state
		// changes.
		if (totalALL.Show_only_one_scene == 6 || totalALL.Show_only_one_scene == 7 || totalALL.Show_only_one_scene == 107)	{
			last_tempor_time1 = Time.realtimeSinceStartup - gameDuration;
		}
		
		tempor_time2 = Time.realtimeSinceStartup;
		
		gameDuration = tempor_time2 - last_tempor_time1;
	}

	

	/// <summary>
	/// Closes the clock gate and re-arms the start latch, so the next race measures from zero.
	/// </summary>
	public void reset_gameTime_parameter()	{
		
		canCount_gameTime000 = false;
		
		canCount_gameTime = true;
		
		last_tempor_time1 = 0.0f;
		tempor_time2 = 0.0f;
		
		gameDuration = 0.0f;
		
	}

	public void reset_check_hasFinish()	{
		
		for (int index = 0; index <= 5; index ++)	{
			AI_car_hasFinish[index] = false;
		}
		
	}
	
	public void reset_check_hasRespawn()	{
		
		for (int index = 0; index <= 5; index ++)	{
			AI_car_hasRespawn[index] = false;
		}
		
	}

	/// <summary>
	/// Sets timeTillRespawn to 4 on the objects tagged AI_car1 to AI_car5; each of these tags must
	/// exist with an AIRespawnController.
	/// </summary>
	public void reset_AI_car_RespawnTime()	{
		GameObject.FindWithTag("AI_car1").GetComponent<AIRespawnController>().timeTillRespawn = 4.0f;
		GameObject.FindWithTag("AI_car2").GetComponent<AIRespawnController>().timeTillRespawn = 4.0f;
		GameObject.FindWithTag("AI_car3").GetComponent<AIRespawnController>().timeTillRespawn = 4.0f;
		GameObject.FindWithTag("AI_car4").GetComponent<AIRespawnController>().timeTillRespawn = 4.0f;
		GameObject.FindWithTag("AI_car5").GetComponent<AIRespawnController>().timeTillRespawn = 4.0f;
	}
	
	




	
	
	
	/// <summary>
	/// Stores a name and its formatted time in the next finish slot. After six records the index
	/// stays at 5, so any later finisher replaces the sixth entry.
	/// </summary>
	public void record_data(string AICar_name, float finishTime)	{//【2014-1-4】competition

		Finishname[currentFinish_index] = AICar_name;
		Finishgametime[currentFinish_index] = GameTime_from_float_to_string(finishTime);


		currentFinish_index ++;
		if (currentFinish_index > 5)	{
			currentFinish_index = 5;
		}
		
	}



	/// <summary>
	/// Same as record_data, but takes a time string that is already formatted.
	/// </summary>
	public void record_data2(string AICar_name, string finishTime_string)	{//【2014-1-4】competition

		Finishname[currentFinish_index] = AICar_name;
		Finishgametime[currentFinish_index] = finishTime_string;


		currentFinish_index ++;
		if (currentFinish_index > 5)	{
			currentFinish_index = 5;
		}
		
	}




	/// <summary>
	/// Passes the finish arrays to the ranking panel, then has it work out the income labels from
	/// them.
	/// </summary>
	public void assign_show_paiMing()	{//【2014-1-5】


		paimingData.assign_Value (Finishname, Finishgametime);

		paimingData.decide__ALL_incomeLabel();
	}


	/// <summary>
	/// Formats seconds as minutes, zero-padded seconds and a two-digit tail. The tail is the
	/// hundredths times 0.6, truncated, so it ranges from 0 to 59. Example: 65.5 gives 1 minute, 5
	/// seconds and a tail of 50 times 0.6, which is 30, so the result is "1:05:30". The parameter
	/// hides the static gameDuration field.
	/// </summary>
	public string GameTime_from_float_to_string(float gameDuration)	{
		string minuteString;
		string secondeString;
		
		
		int minnueValue = 0;
		int secondeValue = 0;

		
		int GameTime = (int)gameDuration;
		int tailNumber = (int)(gameDuration * 100) - GameTime * 100;	//毫秒级（2位）
		
		tailNumber = (int)(tailNumber * 0.6f);			//【virsion220】temp for GE8GT



		
		// Minutes are not padded or capped, so 754 seconds gives "12:34".
		minnueValue = GameTime / 60;
		secondeValue = GameTime - minnueValue * 60;
		
		minuteString =  ""+ minnueValue;
		
		
		
		if (secondeValue < 10)	{
			secondeString = "0" + secondeValue;
		}
		else	{
			secondeString = ""+ secondeValue;
		}
		
		
		if (tailNumber < 10)	{
			return minuteString + ":" + secondeString + ":" + "0" + tailNumber;
		}
		else	{
			return minuteString + ":" + secondeString + ":" + tailNumber;
		}
		
		
		

	}


	/// <summary>
	/// Splits the clock into six single digits with the same tail scaling as
	/// GameTime_from_float_to_string. Example: 65.5 s gives 0 and 1 for minutes, 0 and 5 for
	/// seconds and 3 and 0 for the tail. The first five digits go to one panel call and the sixth
	/// to a separate texture call.
	/// </summary>
	private void from_gameDuration_to_decide_numb(float gameDuration)		{
		int minnueValue = 0;
		int secondeValue = 0;
		
		
		int GameTime = (int)gameDuration;
		int tailNumber = (int)(gameDuration * 100) - GameTime * 100;		//毫秒级（2位）
		tailNumber = (int)(tailNumber * 0.6f);			//【virsion220】temp for GE8GT
		
		
		minnueValue = GameTime / 60;
		secondeValue = GameTime - minnueValue * 60;
		
		
		// Minutes above 99 make the tens digit 10 or more, since it is the plain quotient.
		if (minnueValue <= 9)	{	
			numb_position_01 = 0;
			numb_position_02 = minnueValue;
		}
		else	{
			numb_position_01 = minnueValue /10;
			numb_position_02 = minnueValue - numb_position_01 * 10;
		}
		
		if (secondeValue <= 9)	{
			numb_position_03 = 0;
			numb_position_04 = secondeValue;
		}
		else	{
			numb_position_03 = secondeValue / 10;
			numb_position_04 = secondeValue - numb_position_03 * 10;
		}
		
		if (tailNumber <= 9)	{
			numb_position_05 = 0;
			numb_position_06 = tailNumber;
		}
		else	{
			numb_position_05 = tailNumber / 10;
			numb_position_06 = tailNumber - numb_position_05 * 10;
		}
		
		
		//【2014-1-3】GUI_Control
		car_btn_contrl.control_show_time_Numb (numb_position_01, numb_position_02, numb_position_03, numb_position_04, numb_position_05);
		car_btn_contrl.control_timeShow_test_texture (numb_position_06);
	}


}
