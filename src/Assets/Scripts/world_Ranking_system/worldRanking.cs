/*
 * Runs the world-ranking panel with two independent pagers: six record pages and two map-button
 * pages. Each pager wraps around and shows one page object at a time. A close button clears other
 * screens' static flags. Map buttons ask Billboard for that map's records and make only that
 * button pulse. current_page is static so other scripts can read which record page is shown.
 */
using UnityEngine;
public class worldRanking : MonoBehaviour {
public GameObject Panel_worldRanking;
	public GameObject Input_name_map;
	
	public GameObject page01;
	public GameObject page02;
	public GameObject page03;
	public GameObject page04;
	public GameObject page05;
	public GameObject page06;
	
	public GameObject Map_page01;
	public GameObject Map_page02;
	
	public int total_page = 6;
	public int Map_total_page = 2;
	/// <summary>
	/// Read by update_UiLabel_Text to offset its slot index, so it must stay within 1..total_page.
	/// </summary>
	public static int current_page = 1;
	public static int Map_current_page = 1;
		
	/// <summary>
	/// Slots 6–11 are never filled, and every loop over this array skips them.
	/// </summary>
	private  auto_scale[] auto_scale_scripts = new auto_scale[14];
	public  GameObject[] Btn_has_autoScale = new GameObject[14];
	
	
	// Use this for initialization
	void  Start () {
		get_autoScale_scripts_on_Btns();
	}
	
	// Update is called once per frame
	void  Update () {
	}
	
	public void resetParameter(){
		current_page = 1;
		Map_current_page =1;
		show_Current_Page(current_page);
		show_Map_Current_Page(Map_current_page);
		
		// Resets the pulse to the first map button.
		handle_autoScale_scripts_on_Btns(0);
	}
	
	public void btn_return(){
		total_second.is_showing_leftScreen = false;
		chooseMap02.show_face = false;
		pauseGameBtn.showFace = false;
		Input_name_map.GetComponent<UIInput>().enabled = true;
		Panel_worldRanking.SetActiveRecursively(false);
	}
	
	public void btn_nextPage(){
		current_page ++;
		if(current_page > total_page){
			current_page = 1;
		}
		show_Current_Page(current_page);
	}
	public void btn_previousPage(){
		current_page --;
		if(current_page < 1){
			current_page = total_page;
		}
		show_Current_Page(current_page);
	}
	
	public void btn_Map_nextPage(){
		Map_current_page ++;
		if(Map_current_page > Map_total_page){
			Map_current_page = 1;
		}
		show_Map_Current_Page(Map_current_page);
	}
	public void btn_Map_previousPage(){
		Map_current_page --;
		if(Map_current_page < 1){
			Map_current_page = Map_total_page;
		}
		show_Map_Current_Page(Map_current_page);
	}
	
	private void show_Current_Page(int currentPage){
		page01.SetActiveRecursively(false);
		page02.SetActiveRecursively(false);
		page03.SetActiveRecursively(false);
		page04.SetActiveRecursively(false);
		page05.SetActiveRecursively(false);
		page06.SetActiveRecursively(false);
		
		// A page number outside 1–6 leaves every page hidden.
		switch(currentPage){
		case 1:
		     page01.SetActiveRecursively(true);
			 break;
		case 2:
			 page02.SetActiveRecursively(true);
		break;
		case 3:
			 page03.SetActiveRecursively(true);
		break;
		case 4:
			 page04.SetActiveRecursively(true);
		break;
		case 5:
			 page05.SetActiveRecursively(true);
		break;
        case 6:
			page06.SetActiveRecursively(true);
		break;
		}
	}
	private void show_Map_Current_Page(int currentPage){
		Map_page01.SetActiveRecursively(false);
		Map_page02.SetActiveRecursively(false);
		switch(currentPage){
		case 1:
		     Map_page01.SetActiveRecursively(true);
			 break;
		case 2:
			 Map_page02.SetActiveRecursively(true);
		break;
		}
	}
	
	private void btn_get_stage_record(GameObject obj){//点击btn获取各个赛道相对应的记录
		// Takes the characters after the first 15 of the button name as its number: a name ending
		// in "7" after that prefix gives 7, so map index 6 is requested.
		int  current_btn = int.Parse(obj.name.Substring(15,obj.name.Length-15));//获取当前点击的是哪个btn
		GameObject.FindWithTag( "ALL_game_SOUND").GetComponent<Billboard>().getBillboard_Record(current_btn - 1);
		handle_autoScale_scripts_on_Btns(current_btn - 1);
		
	}
	
	
	public void handle_autoScale_scripts_on_Btns(int mapid){
		// Each button other than mapid is reset to its original scale and stops pulsing, then only
		// mapid keeps pulsing. mapid must be 0–5 or 12–13, since slots 6–11 hold no script.
		for(int i = 0; i < 14; i++ ){
			   if(i >= 6  && i <= 11){
				    continue;
			   }
			   if(mapid != i){
			       auto_scale_scripts[i].reset();
				   auto_scale_scripts[i].enabled = false;
			   }
		}
		auto_scale_scripts[mapid].enabled = true;
	}
	
	public void get_autoScale_scripts_on_Btns(){
		for(int i = 0; i < 14; i++ ){
			   if(i >= 6  && i <= 11){
				    continue;
			   }
   			   auto_scale_scripts[i] = Btn_has_autoScale[i].GetComponent< auto_scale>();
		}
	}
}
