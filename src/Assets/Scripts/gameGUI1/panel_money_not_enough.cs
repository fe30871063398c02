/*
 * Handles a not-enough-money dialog. No closes it, refreshes the shown car's purchase check if
 * total_second.need_show_carModel was set and re-enables the car-name input. Yes closes it, sets
 * totalALL.isShopping and opens the shopping panel.
 */
using UnityEngine;

public class panel_money_not_enough : MonoBehaviour {
	
	public GameObject  Panel_money_not_enough ;
	
	public GameObject Input_name_car ;
	
	public GameObject Panel_shopping ;
	
	public GameObject Panel_chooseCar02;
	//=====================
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	//======================
	public void btn_No_Money_not_enough () {
		//======================
		if (total_second.need_show_carModel) {
			Panel_chooseCar02.GetComponent<chooseCar02>().check_has_bought(chooseCar02.current_showCar);
		}
		total_second.need_show_carModel = false;
		//======================
		Panel_money_not_enough.SetActiveRecursively(false);
		//=================================
		totalALL.isDialogue_money = false;
		
		Input_name_car.GetComponent<UIInput>().enabled = true;
	}//==========================
	
	
	public void btn_Yes_Money_not_enough () {
		
		//======================
		total_second.need_show_carModel = false;
		//======================
		Panel_money_not_enough.SetActiveRecursively(false);
		//=================================
		totalALL.isDialogue_money = false;
		// Yes neither re-enables the car-name input nor re-checks the shown car; it clears the
		// pending flag and hands over to the shop.
		totalALL.isShopping = true;
		
		Panel_shopping.SetActiveRecursively(true);
		
	}//==========End btn_Yes_Money_not_enough==================
}
