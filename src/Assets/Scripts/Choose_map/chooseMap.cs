/*
 * Steps through a fixed set of map models with next and previous buttons, keeping the shown map
 * number in a static field shared by every instance. Each step shows only the chosen model and
 * updates the map name label. For map 1 it also unlocks the map and picks which best-time label to
 * show from saved prefs. Two other buttons switch screens by setting static fields on totalALL.
 */
using UnityEngine;

public class chooseMap : MonoBehaviour {
	public  GameObject  panel_showBestTime;
	public   GameObject  panel_showBestTime_labelZanWu;
	public    GameObject  panel_showBestTime_labelTime;
	public   GameObject unlock_Sign;
	public   GameObject lockTotal;
	public int total_Map_numb = 5;
	public  GameObject[] Map_models;
	public GameObject mapLabel;//Label for show map
	private  UILabel map_label;
	
	/// <summary>
	/// One-based, and kept within 1..total_Map_numb.
	/// </summary>
	public static int  current_showMap = 1;// The first map
	
	private bool do_onceAAA = false;
	// Use this for initialization
	void  Start () {
	}
	
	// Update is called once per frame
	void  Update () {
		// The label is fetched on the first frame, so change_MapLabel does nothing when called
		// before that.
		if(!do_onceAAA){
			do_onceAAA = true;
			map_label = mapLabel.GetComponent<UILabel>();
		}
	}
	
	public void chooseMap_button(){
		totalALL.has_do_once = false;
		totalALL.Show_only_one_scene= 3;
	}
	
	public void return_button(){
		totalALL.has_do_once = false;
		totalALL.Show_only_one_scene= 1;
	}
	
	public void nextMap_button(){
		// Wraps around: with 5 maps, 5 goes to 1 and any lower value steps up by one.
		if(current_showMap <= total_Map_numb - 1){
			current_showMap ++;
		}else{
			current_showMap = 1;
		}
		check_has_open(current_showMap);
		check_first_beforeEnter(current_showMap);
	}
	
	public void lastMap_button(){
		if(current_showMap > 1){
			current_showMap --;
		}else{
			current_showMap = total_Map_numb;
		}
		check_has_open(current_showMap);
		check_first_beforeEnter(current_showMap);
	}
	
	
	public void check_has_open(int current_showMap){
		foreach (GameObject map_model in Map_models) {
			map_model.SetActiveRecursively(false);
		}
		// Map_models needs at least total_Map_numb entries, one per map in order.
		Map_models[current_showMap - 1] .SetActiveRecursively(true);
		change_MapLabel(current_showMap);
	}
	
	public void reset_parameter(){
		unlock_Sign.SetActiveRecursively(false);
		current_showMap = 1;
		check_has_open(current_showMap);
		check_first_beforeEnter(current_showMap);
	}
	//对map标签的控制
	private void  change_MapLabel(int mapNum){

		if(map_label == null) return;
		switch(mapNum){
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
	
	public void check_first_beforeEnter(int currentMap){
		if(currentMap == 1){
			lockTotal.SetActiveRecursively(false);
			// Reads the key "mapbestTimeString01"; only map 1 is handled here, and other maps
			// leave these objects as they were.
			if(PlayerPrefs.GetString("mapbestTimeString0"+1) == "Zan Wu"){
				panel_showBestTime_labelZanWu.SetActive(true);
				panel_showBestTime_labelTime.SetActive(false);}else{
					panel_showBestTime_labelZanWu.SetActive(false);
					panel_showBestTime_labelTime.SetActive(true);
				}
		}
	}
}
