/*
 * Drives the map-selection screen: touch swipes or the arrow buttons step current_showMap through
 * maps 1 to 6, then 13 and 14, slide total_big_map with iTween, and refresh the lock, dark-button
 * and arrow state for the shown map. Buying the shown map either spends totalALL.your_money or,
 * when money is short, fills the totalALL jifei fields and opens a panel; btn_buy_map_jifei marks
 * a map bought without deducting. Setup, help, achievement, about, praise, ranking and quit panels
 * open behind shared static flags in totalALL, total_second and show_face. The setup, help and
 * quit return handlers clear those flags and re-enable both name inputs, and progress and rewards
 * persist through PlayerPrefs.
 */
using UnityEngine;

public class chooseMap02 : MonoBehaviour
{
	public GameObject Panel_money_not_enough;
	public GameObject Panel_jifei_money_not_enough;
	public GameObject Panel_about;
	public GameObject Panel_praise;
	public GameObject Panel_worldRanking;
			
    public GameObject  control_Show_btn;
    /// <summary>
    /// World positions cached from Transform_Posi in Start; the slide moves only target indices 0
    /// to 7, one per reachable map (map 1 at 0, map 6 at 5, map 13 at 6, map 14 at 7).
    /// </summary>
    private Vector3[] position= new Vector3[14];
    public int total_Map_numb=14;
    /// <summary>
    /// Static and 1-based, so other handlers and instances share it; Map_price and Map_has_Bought
    /// are indexed directly by it, and navigation only moves it through 1 to 6, 13 and 14.
    /// </summary>
    public static int current_showMap=1; 
    public Transform[] Transform_Posi;
    public GameObject total_big_map;
    
    public GameObject Panel_chooseCar;
    private chooseCar02 chooseCar;
    public GameObject Need_For_chooseCar;
    public GameObject Not_Need_For_chooseCar;
    public GameObject Label_bestTime_new;
    
    public GameObject Panel_shopping;
    
    public GameObject pause_GameBtn;
    
    public GameObject totalAll_obj;
    
    public GameObject Input_name_map;
    public GameObject Input_name_map02;
    public GameObject Panel_game_achieve;
    public GameObject Panel_gameHelp;
    public GameObject Panel_gameSetup;
    public GameObject Panel_quitGame;
    public GameObject Gravity_UIScrollBar;
    public GameObject dark_Btn_sprite;
    /// <summary>
    /// Static modal lock: while true, map navigation, map choice and the panel buttons return
    /// early; panel openers set it and the setup, help and quit-No returns clear it.
    /// </summary>
    public static bool show_face=false;
    
    /// <summary>
    /// Time.time of the last swipe-triggered map change; further swipes are ignored for 0.33 s
    /// after it.
    /// </summary>
    private float clickTime=0f;
    
    public GameObject lock_total_02; 
    public GameObject Label_worldRank_total;
	/// <summary>
	/// Sets totalALL.isDialogue_money, which makes btn_buy_map and most panel buttons here return
	/// early, and disables both name inputs while the panel is up.
	/// </summary>
	public void show_Panel_money_not_enough(){
		Panel_money_not_enough.SetActiveRecursively(true);
		totalALL.isDialogue_money=true;
		Input_name_map.GetComponent<UIInput>().enabled=false;
		Input_name_map02.GetComponent<UIInput>().enabled=false;
	}
	
	/// <summary>
	/// Same steps as show_Panel_money_not_enough for the jifei panel; btn_buy_map calls it only
	/// after decide_jifei_money_between has filled the totalALL jifei fields.
	/// </summary>
	public void show_jifei_Panel_money_not_enough(){
		Panel_jifei_money_not_enough.SetActiveRecursively(true);
		totalALL.isDialogue_money=true;
		Input_name_map.GetComponent<UIInput>().enabled=false;
		Input_name_map02.GetComponent<UIInput>().enabled=false;
	}
	public void btn_buy_map(){
		// Buying is refused while a side panel, money dialogue, shop, modify screen or car
		// introduction is active.
		if(total_second.is_showing_leftScreen){return;}
		if(totalALL.isDialogue_money){return;}
		if(totalALL.isShopping){return;}
		if(totalALL.isModifying){return;}
		if(totalALL.is_introduce_car){return;}
		
		// Example: money 1200, price 1000, new_trip 0 gives 1200 + 100 - 1000 = 300 left.
		if(totalALL.your_money>=totalALL.Map_price[current_showMap])
		{
			// First purchase ever: the 100 bonus is added before the price is subtracted, so it
			// counts toward this purchase.
			if(totalALL.new_trip==0)
			{
					GameObject.FindWithTag("ALL_game_SOUND").GetComponent<total_second>().show_achieve_Sign(21);
					totalALL.new_trip=1;
					PlayerPrefs.SetInt("new_trip",1);
					totalALL.your_money=totalALL.your_money+100;
			}
			
			totalALL.your_money=totalALL.your_money-totalALL.Map_price[current_showMap];
			totalALL.Map_has_Bought[current_showMap]=1;
			PlayerPrefs.SetInt("Map_has_Bought"+current_showMap,1);
			// Runs before your_money is written, so a 500 all-maps bonus is included in the saved
			// amount, and the single Save below also flushes the trip_all_place flag.
			check_for_trip_all_place();
			PlayerPrefs.SetInt("your_money",totalALL.your_money);
			PlayerPrefs.Save();
			Check_has_open(current_showMap);
		}
		else
		{
			// Example: price 3000 with 1500 money gives a gap of 1500, which falls in the second
			// tier below.
			int money_between=totalALL.Map_price[current_showMap]-totalALL.your_money;
			
			decide_jifei_money_between(money_between);
			show_jifei_Panel_money_not_enough();
		}
	}
	
	/// <summary>
	/// Picks the smallest tier whose upper bound covers the gap: a gap of 1500 sets index 402,
	/// between_add 2000 and need_money 2.0. A gap above 13000 matches no branch, so the three jifei
	/// fields keep their previous values.
	/// </summary>
	private void decide_jifei_money_between(int money_between)
	{
		if(money_between<=1000)
		{
			totalALL.jifei_index_new=401;
			totalALL.jifei_between_add=1000;
			totalALL.jifei_need_money=1.0f;
		}
		else if(money_between<=2000)
		{
			totalALL.jifei_index_new=402;
			totalALL.jifei_between_add=2000;
			totalALL.jifei_need_money=2.0f;
		}
		else if(money_between<=3500)
		{
			totalALL.jifei_index_new=403;
			totalALL.jifei_between_add=3500;
			totalALL.jifei_need_money=3.0f;
		}
		else if(money_between<=5000)
		{
			totalALL.jifei_index_new=404;
			totalALL.jifei_between_add=5000;
			totalALL.jifei_need_money=4.0f;
		}
		else if(money_between<=7000)
		{
			totalALL.jifei_index_new=405;
			totalALL.jifei_between_add=7000;
			totalALL.jifei_need_money=5.0f;
		}
		else if(money_between<=9000)
		{
			totalALL.jifei_index_new=406;
			totalALL.jifei_between_add=9000;
			totalALL.jifei_need_money=6.0f;
		}
		else if(money_between<=13000)
		{
			totalALL.jifei_index_new=407;
			totalALL.jifei_between_add=13000;
			totalALL.jifei_need_money=8.0f;
		}
	}
	
	/// <summary>
	/// Sets per-map jifei values, index 200 plus the map number, for maps 2 to 6, 13 and 14; any
	/// other number leaves the fields as they were. The parameter hides the static field of the
	/// same name.
	/// </summary>
	private void decide_jifei_money(int current_showMap)
	{
		switch(current_showMap)
		{
			case 2:
				totalALL.jifei_need_money=1.5f;
				totalALL.jifei_index_new=202;
				
				break;
			case 3:
				totalALL.jifei_need_money=2.0f;
				totalALL.jifei_index_new=203;
				break;
			case 4:
				totalALL.jifei_need_money=2.0f;
				totalALL.jifei_index_new=204;
				break;
			case 5:
				totalALL.jifei_need_money=2.0f;
				totalALL.jifei_index_new=205;
				break;
			case 6:
				totalALL.jifei_need_money=1.5f;
				totalALL.jifei_index_new=206;
				break;
			case 13:
				totalALL.jifei_need_money=2.5f;
				totalALL.jifei_index_new=213;
				break;
			case 14:
				totalALL.jifei_need_money=2.5f;
				totalALL.jifei_index_new=214;
			
			break;
		}
		
	}
	
	/// <summary>
	/// Marks the shown map bought and persists it without touching the price; only the
	/// first-purchase bonus changes your_money, and the all-maps check and save follow in the same
	/// order as in btn_buy_map.
	/// </summary>
	public void btn_buy_map_jifei(){
		if(totalALL.new_trip==0)
		{
				GameObject.FindWithTag("ALL_game_SOUND").GetComponent<total_second>().show_achieve_Sign(21);
				totalALL.new_trip=1;
				PlayerPrefs.SetInt("new_trip",1);
				totalALL.your_money=totalALL.your_money+100;
		}
		totalALL.Map_has_Bought[current_showMap]=1;
		PlayerPrefs.SetInt("Map_has_Bought"+current_showMap,1);
		check_for_trip_all_place();
		PlayerPrefs.SetInt("your_money",totalALL.your_money);
		PlayerPrefs.Save();
		Check_has_open(current_showMap);
	}
	
	/// <summary>
	/// Awards achievement 22 and 500 money once every map from 1 to totalALL.Map_nb, skipping 7 to
	/// 12, is bought; the first unbought map ends the check. It does not call PlayerPrefs.Save
	/// itself and relies on its caller saving afterwards.
	/// </summary>
	private void check_for_trip_all_place()
	{
			if(totalALL.trip_all_place==1){return;}
		
		for(int a=1;a<=totalALL.Map_nb;a++)
		{
			if(a>=7 && a<=12){continue;}
			
			if(totalALL.Map_has_Bought[a]!=1){return;}
		}
		
		
		if(totalALL.trip_all_place==0)
		{	
			GameObject.FindWithTag("ALL_game_SOUND").GetComponent<total_second>().show_achieve_Sign(22);
			totalALL.trip_all_place=1;
			PlayerPrefs.SetInt("trip_all_place",1);
			totalALL.your_money=totalALL.your_money+500;
		}
	}
	
	
	/// <summary>
	/// The first visit grants achievement 27 and 200 money and saves at once; every visit then
	/// opens the about panel under the show_face lock with both name inputs disabled.
	/// </summary>
	private void btn_about(){
		
		if(totalALL.show_give_money){return;}
		if(show_face){return;}
		if(totalALL.isShopping){return;}
		if(totalALL.isDialogue_money){return;}
		
		if(totalALL.about_Us==0)
		{
			GameObject.FindWithTag("ALL_game_SOUND").GetComponent<total_second>().show_achieve_Sign(27);
			totalALL.about_Us=1;
			totalALL.your_money=totalALL.your_money+200;
			PlayerPrefs.SetInt("about_Us",1);
			PlayerPrefs.SetInt("your_money",totalALL.your_money);
			PlayerPrefs.Save();
		}
		
		total_second.is_showing_leftScreen=true;
		show_face=true;
		Input_name_map.GetComponent<UIInput>().enabled=false;
		Input_name_map02.GetComponent<UIInput>().enabled=false;
		Panel_about.SetActiveRecursively(true);
	}
	
	/// <summary>
	/// Opens an external page chosen by IAPTools.quDaoID; the Baidu, 360, telecom and unicom cases
	/// open nothing, and unknown ids fall back to the same page as QD_MM.
	/// </summary>
	private void btn_more_Games(){
		
		if(totalALL.show_give_money){return;}
		if(show_face){return;}
		if(totalALL.isShopping){return;}
		if(totalALL.isDialogue_money){return;}
		
		switch(IAPTools.quDaoID)
		{
		case IAPTools.QD_MM:
        	Application.OpenURL("http://mm.10086.cn/");
		break;
		case IAPTools.QD_HUAWEI:
        	Application.OpenURL("http://app.vmall.com/");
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
		    Application.OpenURL("http://mm.10086.cn/");
		break;
		}
	}
	
	private void btn_praise(){
		
		if(totalALL.show_give_money){return;}
		if(show_face){return;}
		if(totalALL.isShopping){return;}
		if(totalALL.isDialogue_money){return;}
		
		total_second.is_showing_leftScreen=true;
		show_face=true;
		Input_name_map.GetComponent<UIInput>().enabled=false;
		Input_name_map02.GetComponent<UIInput>().enabled=false;
		Panel_praise.SetActiveRecursively(true);
	}
	
	/// <summary>
	/// Requests billboard record 0 before the panel is shown, then resets the panel's own
	/// parameters.
	/// </summary>
	private void btn_worldRanking(){
		
		if(totalALL.show_give_money){return;}
		
		if(show_face){return;}
		if(totalALL.isShopping){return;}
		if(totalALL.isDialogue_money){return;}
		
		GameObject.FindWithTag("ALL_game_SOUND").GetComponent<Billboard>().getBillboard_Record(0);
		total_second.is_showing_leftScreen=true;
		show_face=true;
		Input_name_map.GetComponent<UIInput>().enabled=false;
		Input_name_map02.GetComponent<UIInput>().enabled=false;
		Panel_worldRanking.SetActiveRecursively(true);
		Panel_worldRanking.GetComponent<worldRanking>().resetParameter();
	}
	
    /// <summary>
    /// Start caches the slide positions and the chooseCar02 reference; the setup, help,
    /// achievement, quit and shop handlers use chooseCar, so they need Start to have run first.
    /// </summary>
    void Start()
    {
		totalAll_obj.GetComponent<totalALL>().notice_show_the_first_time();
   
       assign_Vector_position();
       chooseCar=Panel_chooseCar.GetComponent<chooseCar02>();
       
       Panel_worldRanking.GetComponent<worldRanking>().get_autoScale_scripts_on_Btns();
    }
	   
    /// <summary>
    /// Reads Transform_Posi[0] to [13], so that array needs at least 14 entries.
    /// </summary>
    private void assign_Vector_position(){
	   for(int a=0;a<14;a++){
           position[a]=Transform_Posi[a].position;
           } 
    }
    
  	/// <summary>
  	/// Swipes are only read while scene 101, the map screen, is the one shown.
  	/// </summary>
  	void Update(){
		
		if( totalALL.Show_only_one_scene!=101){return;}
		
		Slide_onScreen_as_Btn();
	}
	
	/// <summary>
	/// Reads only the first touch; a moved touch whose horizontal delta in this frame is at least 3
	/// pixels, outside the 0.33 s cooldown, changes the map once.
	/// </summary>
	public void Slide_onScreen_as_Btn(){
		if (Input.touchCount >= 1){
			float startDistance=3f;
			// Covers x from 40% to 98% of the screen width, at full height.
			Rect leftScreen = new Rect(Screen.width *0.4f,0, Screen.width*0.58f,Screen.height);
		
		
			if(leftScreen.Contains(Input.GetTouch(0).position)){
				if (Input.GetTouch(0).phase==TouchPhase.Moved && Time.time-clickTime>=0.33f){
					// A leftward drag, such as a delta of -5, shows the next map; a rightward drag
					// shows the previous one.
					if(Input.GetTouch(0).deltaPosition.x<=-startDistance){
						print("nextMap_button");
						nextMap_button();
                        clickTime=Time.time;
					}else if(Input.GetTouch(0).deltaPosition.x>=startDistance){
						print("lastMap_button");
						lastMap_button();
						clickTime=Time.time;
                        
					}
				}
			}
		}
	}
      
	/// <summary>
	/// Only a bought map can be entered: it sets the lap count, switches to scene 102 (car choice)
	/// and then asks totalALL to read the entered name.
	/// </summary>
	public void chooseMap_button(){
		if(totalALL.show_give_money){return;}
		if(totalALL.isShopping){return;}
		if(show_face){return;}
		 if(totalALL.Map_has_Bought[current_showMap]==0){return;}
		
		total_second.is_choose_Car=true;
		totalALL.has_do_once=false;
		
		decide_StagePass_need_lap(current_showMap);
		totalALL.Show_only_one_scene=102;
		totalAll_obj.GetComponent<totalALL>().Get_inputName_Map();
	}
	/// <summary>
	/// Clearing has_do_once before changing Show_only_one_scene matches chooseMap_button, which
	/// does the same before switching.
	/// </summary>
	public void return_button(){
		totalALL.has_do_once=false;
		totalALL.Show_only_one_scene=1;
	}
	/// <summary>
	/// The slide is started from the old index before the index changes, since move_left maps the
	/// current map to the next map's position.
	/// </summary>
	public void nextMap_button(){
		if(totalALL.show_give_money){return;}
		if(totalALL.isShopping){return;}
		if(show_face){return;}
		
		move_left(current_showMap);
		// Advances only below total_Map_numb, so at 14 the index stays put; 6 jumps to 13 because
		// maps 7 to 12 are skipped.
		if(current_showMap<=total_Map_numb-1)
		{
			if(current_showMap==6)
			{
				current_showMap=13;
			}else{
				current_showMap=current_showMap+1;
			}
		}
		if(totalALL.Map_has_Bought[current_showMap]==1)
		{
			dark_Btn_sprite.SetActiveRecursively(false);
		}else {
			dark_Btn_sprite.SetActiveRecursively(true);
		}
		Control_show_btn(current_showMap);
		Check_has_open(current_showMap);
		check_first_beforeEnter(current_showMap);
	}
	
	/// <summary>
	/// Moves to the position of the map after current_Map: 1 goes to index 1 (map 2), 13 goes to
	/// index 7 (map 14); 14 has no next map and does not move.
	/// </summary>
	private void move_left(int current_Map){
	 switch(current_Map){
	  case 1:
	       iTween.MoveTo(total_big_map,position[1],1f);
	   break;
	  case 2:
	       iTween.MoveTo(total_big_map,position[2],1f);
	   break;
	  case 3:
	       iTween.MoveTo(total_big_map,position[3],1f);
	   break;
	  case 4:
	       iTween.MoveTo(total_big_map,position[4],1f);
	   break;
	  case 5:
	       iTween.MoveTo(total_big_map,position[5],1f);
	   break;
	  case 6:
	       iTween.MoveTo(total_big_map,position[6],1f);
	   break;
	  case 13:
	       iTween.MoveTo(total_big_map,position[7],1f);
	   break;
	  case 14:
	     break;
	  }
	}
	/// <summary>
	/// Mirror of nextMap_button: steps back, with 13 jumping to 6 and 1 staying at 1.
	/// </summary>
	public void lastMap_button(){
		if(totalALL.show_give_money){return;}
		if(totalALL.isShopping){return;}
		if(show_face){return;}
		
		move_right(current_showMap);
		if(current_showMap>1)
		{
			if(current_showMap==13)
			{
				current_showMap=6;
			}else{
				current_showMap=current_showMap-1;
			}
		}
		if(totalALL.Map_has_Bought[current_showMap]==1)
		{
			dark_Btn_sprite.SetActiveRecursively(false);
		}else {
			dark_Btn_sprite.SetActiveRecursively(true);
		}
		Control_show_btn(current_showMap);
		Check_has_open(current_showMap);
		check_first_beforeEnter(current_showMap);
	}
	
   /// <summary>
   /// Moves to the position of the map before current_Map: 2 goes to index 0 (map 1), 14 goes to
   /// index 6 (map 13); map 1 does not move.
   /// </summary>
   private void move_right(int current_Map){
	 switch(current_Map){
	  case 1:
	   break;
	  case 2:
	       iTween.MoveTo(total_big_map,position[0],1f);
	   break;
	  case 3:
	       iTween.MoveTo(total_big_map,position[1],1f);
	   break;
	  case 4:
	       iTween.MoveTo(total_big_map,position[2],1f);
	   break;
	  case 5:
	       iTween.MoveTo(total_big_map,position[3],1f);
	   break;
	  case 6:
	       iTween.MoveTo(total_big_map,position[4],1f);
	   break;
	  case 13:
	       iTween.MoveTo(total_big_map,position[5],1f);
	   break;
	  case 14:
	       iTween.MoveTo(total_big_map,position[6],1f);
	   break;
	  }
   }
   
	public void keep_Need_For_chooseCar(){
		Need_For_chooseCar.SetActiveRecursively(true);
		Not_Need_For_chooseCar.SetActiveRecursively(false);
		Need_For_chooseCar.SetActive(true);
		Not_Need_For_chooseCar.SetActive(true);
	}
   
   	/// <summary>
   	/// Greys out the left arrow on map 1 and the right arrow on total_Map_numb (14); any other map
   	/// enables the arrows.
   	/// </summary>
   	public void Control_show_btn(int current_showMap){
	  if(current_showMap==1){
	  		control_Show_btn.GetComponent<control_show_btn>().disable_left_btn();
	  }else if(current_showMap==total_Map_numb){
	  		control_Show_btn.GetComponent<control_show_btn>().disable_right_btn();
	  }else{
	  		control_Show_btn.GetComponent<control_show_btn>().enable_btn();
	  }
	}
   
    /// <summary>
    /// Uses only the bought flag: a bought map hides the dark button and lock and shows the ranking
    /// label; an unbought map does the opposite. The best-time label is shown either way.
    /// </summary>
    public void Check_has_open(int current_showMap){
	 	if(totalALL.Map_has_Bought[current_showMap]==1){
	  		dark_Btn_sprite.SetActiveRecursively(false);
	  		lock_total_02.SetActiveRecursively(false);
	  		Label_worldRank_total.SetActiveRecursively(true);
	  		
	  	}else{	
	  		dark_Btn_sprite.SetActiveRecursively(true);
	  		lock_total_02.SetActiveRecursively(true);
	  		Label_worldRank_total.SetActiveRecursively(false);
	  	}
	 	Label_bestTime_new.SetActive(true);
	}
	
	/// <summary>
	/// Re-applies arrow, lock and dark-button state for the current map and hides the help, setup
	/// and quit panels.
	/// </summary>
	public void reset_parameter(){
		dark_Btn_sprite.SetActiveRecursively(false);
		Control_show_btn(current_showMap);
		Check_has_open(current_showMap);
		check_first_beforeEnter(current_showMap);
		Panel_gameHelp.SetActiveRecursively(false);
		Panel_gameSetup.SetActiveRecursively(false);
		Panel_quitGame.SetActiveRecursively(false);
	}
	
	/// <summary>
	/// Same steps as reset_parameter.
	/// </summary>
	public void reset_parameter_02(){
		dark_Btn_sprite.SetActiveRecursively(false);
		Control_show_btn(current_showMap);
		Check_has_open(current_showMap);
		check_first_beforeEnter(current_showMap);
		Panel_gameHelp.SetActiveRecursively(false);
		Panel_gameSetup.SetActiveRecursively(false);
		Panel_quitGame.SetActiveRecursively(false);
	}
	
	/// <summary>
	/// Called after Check_has_open, so its lock choice wins: map 1 is always shown unlocked even
	/// when Map_has_Bought[1] is 0.
	/// </summary>
	public void check_first_beforeEnter(int currentMap){
		if(currentMap==1){
			lock_total_02.SetActiveRecursively(false);
	  		Label_bestTime_new.SetActive(true);
		}else if(totalALL.Map_has_Bought[currentMap]==1){
			lock_total_02.SetActiveRecursively(false);
	  		Label_bestTime_new.SetActive(true);
		}else{
			lock_total_02.SetActiveRecursively(true);
	  		Label_bestTime_new.SetActive(true);
		}
	}
   
   
		/// <summary>
		/// Hides the car display before opening the panel and then resets the panel's controls;
		/// btn_Return_gameSetup undoes the flags.
		/// </summary>
		private void btn_gameSetup(){
			
			if(totalALL.show_give_money){return;}
		
			if(show_face){return;}
			if(totalALL.isShopping){return;}
			if(totalALL.isDialogue_money){return;}
			if(totalALL.isModifying){return;}
			if(totalALL.is_introduce_car){return;}
			
			chooseCar.disable_showCars();
			total_second.is_showing_leftScreen=true;
			show_face=true;
			Input_name_map.GetComponent<UIInput>().enabled=false;
			Input_name_map02.GetComponent<UIInput>().enabled=false;
			Panel_gameSetup.SetActiveRecursively(true);
			Panel_gameSetup.GetComponent<gameSetup>().resetParameter();
		}
		
		private void btn_gameHelp(){
			
			if(totalALL.show_give_money){return;}
			
			if(show_face){return;}
			if(totalALL.isShopping){return;}
			if(totalALL.isDialogue_money){return;}
			if(totalALL.isModifying){return;}
			if(totalALL.is_introduce_car){return;}
			
			chooseCar.disable_showCars();
			total_second.is_showing_leftScreen=true;
			show_face=true;
			Input_name_map.GetComponent<UIInput>().enabled=false;
			Input_name_map02.GetComponent<UIInput>().enabled=false;
			Panel_gameHelp.SetActiveRecursively(true);
			Panel_gameHelp.GetComponent<gameHelp>().resetParameter();
		}
		
		private void btn_game_achieve(){
			
			if(totalALL.show_give_money){return;}
			
			if(show_face){return;}
			if(totalALL.isShopping){return;}
			if(totalALL.isDialogue_money){return;}
			if(totalALL.isModifying){return;}
			if(totalALL.is_introduce_car){return;}
			
			chooseCar.disable_showCars();
			
			total_second.is_showing_leftScreen=true;
			show_face=true;
			Input_name_map.GetComponent<UIInput>().enabled=false;
			Input_name_map02.GetComponent<UIInput>().enabled=false;
			Panel_game_achieve.SetActiveRecursively(true);
			Panel_game_achieve.GetComponent<game_achieve>().resetParameter();
		}
		
		
		private void btn_quitGame(){
			
			if(totalALL.show_give_money){return;}
			
			if(show_face){return;}
			if(totalALL.isShopping){return;}
			if(totalALL.isDialogue_money){return;}
			if(totalALL.isModifying){return;}
			if(totalALL.is_introduce_car){return;}
			
			chooseCar.disable_showCars();
			total_second.is_showing_leftScreen=true;
			show_face=true;
			Input_name_map.GetComponent<UIInput>().enabled=false;
			Input_name_map02.GetComponent<UIInput>().enabled=false;
			Panel_quitGame.SetActiveRecursively(true);
		}
		
		
		/// <summary>
		/// On the map screen (scene 101) it closes the panel itself and saves settings; from any
		/// other scene the pause button handles the return.
		/// </summary>
		private void btn_Return_gameSetup(){
		
			if(totalALL.Show_only_one_scene==101){
				total_second.is_showing_leftScreen=false;
				show_face=false;
				Input_name_map.GetComponent<UIInput>().enabled=true;
				Input_name_map02.GetComponent<UIInput>().enabled=true;
				Panel_gameSetup.SetActiveRecursively(false);
				// Maps the scroll bar from 0 to 1 onto a rate from 0.2 to 2.0; a value of 0.5
				// gives (90 + 20) / 100 = 1.1.
				totalALL.gravity_Rate=(Gravity_UIScrollBar.GetComponent<UIScrollBar>().scrollValue*180+20)/100;
				
				PlayerPrefs.SetFloat("gravity_Rate",totalALL.gravity_Rate);
				PlayerPrefs.SetInt("SpecialEffects",totalALL.SpecialEffects);
				PlayerPrefs.Save();
			}else{
				pause_GameBtn.GetComponent<pauseGameBtn>().Button_return_from_Setup();
			}
		}
		
		/// <summary>
		/// When the car-choice screen is active, refreshes the shown car's bought state before the
		/// lock and input flags are released.
		/// </summary>
		private void btn_Return_gameHelp(){
			
			if(total_second.is_choose_Car){
				chooseCar.check_has_bought(chooseCar02.current_showCar);
			}
			
			total_second.is_showing_leftScreen=false;
			Input_name_map.GetComponent<UIInput>().enabled=true;
			Input_name_map02.GetComponent<UIInput>().enabled=true;
			show_face=false;
			Panel_gameHelp.SetActiveRecursively(false);
		}
		
		/// <summary>
		/// Clears the side-panel flag before quitting the application.
		/// </summary>
		private void btn_Return_quitGame_Yes(){
			
			total_second.is_showing_leftScreen=false;
			Application.Quit();
		}
		
		
		/// <summary>
		/// Same release steps as btn_Return_gameHelp for the quit panel.
		/// </summary>
		private void btn_Return_quitGame_No(){
			
			total_second.is_showing_leftScreen=false;
			
			if(total_second.is_choose_Car){
				chooseCar.check_has_bought(chooseCar02.current_showCar);
			}
			
			Input_name_map.GetComponent<UIInput>().enabled=true;
			Input_name_map02.GetComponent<UIInput>().enabled=true;
			show_face=false;
			Panel_quitGame.SetActiveRecursively(false);
		}
		
		/// <summary>
		/// Sets totalALL.isShopping, which blocks navigation, buying and panel buttons until
		/// btn_return_from_shopping clears it.
		/// </summary>
		private void btn_go_shopping(GameObject obj){
			
			if(totalALL.show_give_money){return;}
			
			if(totalALL.isDialogue_money){return;}
			if(totalALL.isShopping){return;}
			if(totalALL.isModifying){return;}
			if(totalALL.is_introduce_car){return;}
			if(show_face){return;}
			
			chooseCar.disable_showCars();
			Panel_shopping.SetActiveRecursively(true);
			totalALL.isShopping=true;
			Input_name_map.GetComponent<UIInput>().enabled=false;
			Input_name_map02.GetComponent<UIInput>().enabled=false;
		}
		
		private void btn_return_from_shopping(){
			
			// The shop cannot be closed while IAPTools.isNowBuying is set; the car refresh below
			// is skipped while the modify screen is open.
			if(IAPTools.isNowBuying){return;}
			
			totalALL.isShopping=false;
			
			if(total_second.is_choose_Car && !totalALL.isModifying){
				chooseCar.check_has_bought(chooseCar02.current_showCar);
			}
			
			Panel_shopping.SetActiveRecursively(false);
			Input_name_map.GetComponent<UIInput>().enabled=true;
			Input_name_map02.GetComponent<UIInput>().enabled=true;
		}
		
		/// <summary>
		/// Maps 13 and 14 need 3 laps to pass a stage; every other map needs 4.
		/// </summary>
		private void decide_StagePass_need_lap(int currentMap){
			switch(currentMap){
				case 13:
				case 14:
				totalALL.StagePass__need_lap=3;
				break;
				default:
				totalALL.StagePass__need_lap=4;
				break;
			}
		}
   
}
