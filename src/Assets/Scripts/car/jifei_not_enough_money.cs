/*
 * Handles the dialog shown when the player lacks money. Both close methods refresh the shown car
 * if total_second.need_show_carModel was set, hide the panel, clear totalALL.isDialogue_money and
 * re-enable the car-name UIInput. The Yes button maps totalALL.jifei_index_new to a purchase
 * index. When IAPTools.isNoIAPVersion is false it passes that index straight to
 * totalALL.handle_total_success; when it is true it starts a purchase through the IAPTools
 * component found in Start.
 */
using UnityEngine;

public class jifei_not_enough_money : MonoBehaviour {
	
	public GameObject Panel_jifei_money_not_enough;
	
	//==============================
	public GameObject Input_name_car ;
	
	public GameObject Panel_chooseCar02;
	//=============================
	totalALL total_all;
	
	public GameObject IAPObj;
	
	IAPTools IAP_Tools;
	//==============================
	
	// Use this for initialization
	void Start () {
		total_all=GameObject.FindWithTag("ALL_game_SOUND").GetComponent<totalALL>();
		// The Inspector value of IAPObj is replaced by whatever object carries the jifei tag; if
		// no such object exists, IAP_Tools stays null.
		IAPObj = GameObject.FindWithTag("jifei");
		
		if (IAPObj != null) {
			  IAP_Tools = IAPObj.GetComponent<IAPTools>();
			
		}
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void btn_No_Money_not_enough () {
		//======================
			if (total_second.need_show_carModel) {
			Panel_chooseCar02.GetComponent<chooseCar02>().check_has_bought(chooseCar02.current_showCar);
			}
			// Cleared whether or not the model was refreshed, so the next dialog starts with no
			// pending refresh.
			total_second.need_show_carModel = false;
		//======================
		
		Panel_jifei_money_not_enough.SetActiveRecursively(false);
		
		//=================================
		totalALL.isDialogue_money = false;
		
		Input_name_car.GetComponent<UIInput>().enabled = true;
		//=========================
	}//==========================
	
	//==============================
	public void hide_jifei_Money_not_enough () {
				//======================
			if (total_second.need_show_carModel) {
			Panel_chooseCar02.GetComponent<chooseCar02>().check_has_bought(chooseCar02.current_showCar);
			}
			total_second.need_show_carModel = false;
		//======================
		
		Panel_jifei_money_not_enough.SetActiveRecursively(false);
		
		//=================================
		totalALL.isDialogue_money = false;
		
		Input_name_car.GetComponent<UIInput>().enabled = true;
	}
	
	public void btn_Yes_Money_not_enough () {
		
		// Stays 0 when jifei_index_new is not one of 401 to 407.
		int jifei_pointer = 0 ;
		
		print("jifei_index_new "+totalALL.jifei_index_new);
		// Each code maps to itself minus 391, so 401 gives 10 and 404 gives 13.
		switch (totalALL.jifei_index_new) {
  
  case 401:
     jifei_pointer= 10;
    break;
    
  case 402:
     jifei_pointer= 11;
    break;
    
  case 403:
     jifei_pointer= 12;
    break;
    
  case 404:
      jifei_pointer= 13;
    break;
    
  case 405:
      jifei_pointer= 14;
    break;
    
  case 406:
      jifei_pointer= 15;
    break;
  //==================
  case 407:
      jifei_pointer= 16;
    break;
   
}//====End  switch
		
		if (!IAPTools.isNoIAPVersion) {
			
			total_all.handle_total_success(jifei_pointer);
			return;
			
		}//=======End if=======	

		// Ignores the tap while IAPTools still has a purchase in progress.
		if(IAPTools.isNowBuying)
		     return;
		     
		    IAP_Tools.buyItem (jifei_pointer);
		
	}//==========End btn_Yes_Money_not_enough==================
}
