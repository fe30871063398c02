/*
 * Drives a map carousel. The maps sit around plane_maps_Center, which turns each frame until the
 * plane for the selected map faces plane_map0000_Compare. Update sets up the label and a
 * width-scaled speed once; after that it rotates, rescales the maps, stops when aligned and reads
 * swipes. Navigation changes the static current_showMap and starts a spin, but it is refused while
 * spinning or while show_face marks an open panel.
 */
using UnityEngine;

public class chooseMap02_old : MonoBehaviour {
	public			GameObject	pause_GameBtn;
	public			GameObject	totalAll_obj;
	public			GameObject	Input_name_map;

	public			Transform	plane_maps_Center;
	public			Transform	plane_map0000_Compare;
	public			Transform[]	plane_maps;
	/// <summary>
	/// Set by the navigation methods and cleared only by auto_Stop_rotate_plane_maps once the
	/// selected plane is within 1 degree.
	/// </summary>
	public			bool		planeMaps_isRotating;
	public			int			rotate_Type = 1;
	public			float		rotateSpeed_Map = 0.37f;
					 float		New_rotateSpeed_Map = 0.37f;
	public			int			total_Map_numb = 5;
	public static	int			current_showMap = 1;
					 float		Angle;

	public			GameObject	panel_showBestTime;
	public			GameObject	panel_showBestTime_labelZanWu;
	public			GameObject	panel_showBestTime_labelTime;
	public			GameObject	panel_showBestTime_background;

	public			GameObject	Panel_gameHelp;
	public			GameObject	Panel_gameSetup;
	public			GameObject	Panel_quitGame;

	public			GameObject	Gravity_UIScrollBar;
	public			GameObject	dark_Btn_sprite;
	public			GameObject	lockTotal;
	/// <summary>
	/// Swipe zone in screen pixels, taken from the screen size at creation: it starts at half width
	/// and 27.5% height, spanning 35% by 50%.
	/// </summary>
	public			Rect		rect_slide_In = new Rect(Screen.width * 0.5f ,  Screen.height * 0.275f , Screen.width * 0.35f , Screen.height * 0.5f);

	public			GameObject	mapLabel;
					UILabel		map_label;
					bool		do_onceAAA;
	public			bool		show_face;



	public float decide_RotateSpeed_from_Screen_width () {
		// Scales speed linearly against a 480-pixel-wide screen: at 960 pixels, 960 / 480 * 0.37
		// gives 0.74 degrees per frame.
		return	Screen.width * 1f / 480f * rotateSpeed_Map;
	}

	/// <summary>
	/// Turns by a fixed step per frame, not per second; rotate_Type 1 turns one way and 2 the
	/// other.
	/// </summary>
	void  rotate_plane_maps () {
		if ( !planeMaps_isRotating )  return;
		switch ( rotate_Type ) {
			case 1:
				plane_maps_Center.Rotate(Vector3.up * New_rotateSpeed_Map, Space.World);
				break;
			case 2:
				plane_maps_Center.Rotate(Vector3.up * -New_rotateSpeed_Map, Space.World);
				break;
		}
	}

	/// <summary>
	/// Map n is tested with plane_maps[n-1], so plane_maps needs one entry per map number.
	/// </summary>
	void  auto_Stop_rotate_plane_maps(int Current_showMap) {
		switch ( Current_showMap ) {
			case 1:
				Angle = Vector3.Angle(plane_map0000_Compare.forward, plane_maps[0].up);
				if ( Angle < 1.0f )  { planeMaps_isRotating = false; }
				break;
			case 2:
				Angle = Vector3.Angle(plane_map0000_Compare.forward, plane_maps[1].up);
				if ( Angle < 1.0f )  { planeMaps_isRotating = false; }
				break;
			case 3:
				Angle = Vector3.Angle(plane_map0000_Compare.forward, plane_maps[2].up);
				if ( Angle < 1.0f )  { planeMaps_isRotating = false; }
				break;
			case 4:
				Angle = Vector3.Angle(plane_map0000_Compare.forward, plane_maps[3].up);
				if ( Angle < 1.0f )  { planeMaps_isRotating = false; }
				break;
			case 5:
				Angle = Vector3.Angle(plane_map0000_Compare.forward, plane_maps[4].up);
				if ( Angle < 1.0f )  { planeMaps_isRotating = false; }
				break;
		}
	}


	void  compare_plane_Maps_new () {
		foreach ( Transform a in plane_maps ) {
			Angle = Vector3.Angle(plane_map0000_Compare.forward, a.up);
			// Size falls off with angle to the reference: over 65 degrees hides the map (scale 0),
			// over 30 gives 0.45, over 20 gives 0.7, otherwise full size. For example, 25 degrees
			// gives 0.7.
			if ( Angle > 65.0f )                        { a.localScale = new Vector3(0.0f , 0.0f , 0.0f); }
			else if ( Angle > 30.0f )                   { a.localScale = new Vector3(0.45f , 0.45f , 0.45f); }
			else if (Angle > 20.0f && Angle <= 30.0f )  { a.localScale = new Vector3(0.7f , 0.7f , 0.7f); }
			else  if ( Angle <= 20.0f )                 { a.localScale = new Vector3(1.0f , 1.0f , 1.0f); }
		}
	}

	void Start () {

	}

	void Update () {
		// One-time setup on the first frame; until it runs, map_label is null and change_MapLabel
		// returns early.
		if ( !do_onceAAA ) {
			do_onceAAA = true;

			map_label = mapLabel.GetComponent<UILabel>();

			New_rotateSpeed_Map = decide_RotateSpeed_from_Screen_width();
		}

		rotate_plane_maps();
		compare_plane_Maps_new();
		auto_Stop_rotate_plane_maps(current_showMap);
		Slide_onScreen_as_Btn();
	}

	
	public void Slide_onScreen_as_Btn () {
		if ( Input.touchCount >= 1 ) {
			int altSpeed = 25;
			// Threshold in pixels of finger movement since the last frame, raised on screens wider
			// than 800 pixels.
			if ( Screen.width > 800 )  altSpeed = 40;

			// A leftward move (negative x) shows the next map and a rightward move the previous
			// one. The spin this starts blocks navigation, so a long swipe causes only one change
			// until alignment.
			if ( rect_slide_In.Contains(Input.GetTouch(0).position) ) {
				if ( Input.GetTouch(0).deltaPosition.x <= -altSpeed )  nextMap_button();
				if ( Input.GetTouch(0).deltaPosition.x >= altSpeed )   lastMap_button();
			}
		}
	}


	public void chooseMap_button () {
		if ( show_face ) return;

		totalALL.has_do_once = false;
		decide_StagePass_need_lap(current_showMap);
		totalALL.Show_only_one_scene = 102;
		totalAll_obj.GetComponent<totalALL>().Get_inputName_Map();
	}

	public void return_button () {
		totalALL.has_do_once = false;
		totalALL.Show_only_one_scene = 1;
	}

	public void nextMap_button () {
		if ( show_face ) return;
		if ( planeMaps_isRotating ) return;

		planeMaps_isRotating = true;
		rotate_Type = 1;
		// Wraps: with total_Map_numb 5, map 5 goes to 1; lastMap_button wraps 1 to 5.
		if ( current_showMap <= total_Map_numb - 1 )   current_showMap = current_showMap + 1;
		else  current_showMap = 1;

		check_first_beforeEnter(current_showMap);
	}


	public void lastMap_button () {
		if ( show_face ) return;
		if ( planeMaps_isRotating ) return;

		planeMaps_isRotating = true;
		rotate_Type = 2;
		if ( current_showMap > 1 )  current_showMap = current_showMap - 1;
		else  current_showMap = total_Map_numb;

		check_first_beforeEnter(current_showMap);
	}

	public void reset_parameter () {
		dark_Btn_sprite.SetActiveRecursively(false);

		current_showMap = 1;
		check_first_beforeEnter(current_showMap);

		Panel_gameHelp.SetActiveRecursively(false);
		Panel_gameSetup.SetActiveRecursively(false);
		Panel_quitGame.SetActiveRecursively(false);
	}

	public void reset_parameter_02 () {
		dark_Btn_sprite.SetActiveRecursively(false);

		check_first_beforeEnter(current_showMap);

		Panel_gameHelp.SetActiveRecursively(false);
		Panel_gameSetup.SetActiveRecursively(false);
		Panel_quitGame.SetActiveRecursively(false);
	}



	void change_MapLabel ( int mapNum ) {
		if ( map_label == null )  return;
		switch ( mapNum ) {
			case 1:
				map_label.text = "Beijing";
				break;
			case 2:
				map_label.text = "Shanghai";
				break;
			case 3:
				map_label.text = "Guangzhou";
				break;
			case 4:
				map_label.text = "Shenzheng";
				break;
			case 5:
				map_label.text = "Hongkong";
				break;
		}
	}

	/// <summary>
	/// Only map 1 gets handling here: it hides the lock and picks the no-record label or the time
	/// label from the stored best-time string.
	/// </summary>
	public  void check_first_beforeEnter ( int currentMap ) {
		if ( currentMap == 1 ) {
			lockTotal.SetActiveRecursively(false);
			if ( PlayerPrefs.GetString("mapbestTimeString0"+1) == "Zan Wu" ) {
				panel_showBestTime_labelZanWu.SetActive(true);
				panel_showBestTime_labelTime.SetActive(false);
			} else {
				panel_showBestTime_labelZanWu.SetActive(false);
				panel_showBestTime_labelTime.SetActive(true);
			}
			panel_showBestTime.SetActiveRecursively(true);
			panel_showBestTime_background.SetActiveRecursively(true);
		} else {
		}
	}



	/// <summary>
	/// Each panel opener sets show_face and disables the name input. Until the matching close
	/// handler clears show_face, navigation and the other openers return early.
	/// </summary>
	void btn_gameSetup ()
	{
		if ( show_face )  return;
		show_face = true;
		Input_name_map.GetComponent<UIInput>().enabled = false;
		Panel_gameSetup.SetActiveRecursively(true);
		Panel_gameSetup.GetComponent<gameSetup>().resetParameter();
	}

	void btn_gameHelp ()
	{
		if ( show_face )  return;
		show_face = true;
		Input_name_map.GetComponent<UIInput>().enabled = false;
		Panel_gameHelp.SetActiveRecursively(true);
		Panel_gameHelp.GetComponent<gameHelp>().resetParameter();
	}
	
	void btn_quitGame ()
	{
		if ( show_face )  return;
		show_face = true;
		Input_name_map.GetComponent<UIInput>().enabled = false;
		Panel_quitGame.SetActiveRecursively(true);
	}
	void btn_Return_gameSetup ()
	{
		// In scene 101 the settings are saved here; in any other scene the close is handed to
		// pauseGameBtn.
		if ( totalALL.Show_only_one_scene == 101 ) {
			Input_name_map.GetComponent<UIInput>().enabled = true;
			show_face = false;
			Panel_gameSetup.SetActiveRecursively(false);
			// Maps a scroll value of 0..1 onto 0.2..2.0: 0.5 gives (90 + 20) / 100 = 1.1.
			totalALL.gravity_Rate = ((Gravity_UIScrollBar.GetComponent<UIScrollBar>().scrollValue) * (180) + 20) / 100;
			PlayerPrefs.SetFloat("gravity_Rate", totalALL.gravity_Rate);
			PlayerPrefs.SetInt("SpecialEffects", totalALL.SpecialEffects);
			PlayerPrefs.Save();			
		} else {  // do as paused
			pause_GameBtn.GetComponent<pauseGameBtn>().Button_return_from_Setup();
		}
	}
	void btn_Return_gameHelp ()
	{
		Input_name_map.GetComponent<UIInput>().enabled = true;
		show_face = false;
		Panel_gameHelp.SetActiveRecursively(false);
	}
	void btn_Return_quitGame_Yes ()
	{ 
		Application.Quit();
	}
	void btn_Return_quitGame_No ()
	{
		Input_name_map.GetComponent<UIInput>().enabled = true;
		show_face = false;
		Panel_quitGame.SetActiveRecursively(false);
	}


	/// <summary>
	/// Sets the laps needed to pass the chosen map: 4 for map 1 and for maps above 3, and 3 for map
	/// 2.
	/// </summary>
	void decide_StagePass_need_lap (int currentMap) {
		switch ( currentMap ) {
			case 1:		totalALL.StagePass__need_lap = 4;	break;
			case 2:		totalALL.StagePass__need_lap = 3;	break;
			// Map 3 leaves StagePass__need_lap at the value it already held.
			case 3:		break;
			default:	totalALL.StagePass__need_lap = 4;	break;
		}
	}
}
