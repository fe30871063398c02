/*
 * Runs a car-selection screen. The static current_showCar index (1-based) is moved by the next and
 * last buttons, and each change refreshes the info object, the visible model, the lock, buy and
 * price widgets, and the have-car sign through control_carInfo, check_has_bought and
 * check_haveCar. The shopping, modify and introduce panels open only when no overlay flag in
 * totalALL or total_second is set. Each one sets its own flag and disables both name inputs until
 * its return handler clears them. Buying either spends totalALL.your_money and saves ownership and
 * achievement rewards to PlayerPrefs, or fills the totalALL jifei fields from the shortfall and
 * opens a dialog. chooseCar_Btn starts an async scene load picked by chooseMap02.current_showMap.
 */
using UnityEngine;

public class chooseCar02 : MonoBehaviour {
	
	/// <summary>
	/// Shared 1-based index of the car on show. It indexes carInfo, car_models, carPriceNew and
	/// totalALL.yourCar_has_Bought, and the next and last handlers keep it within
	/// 1..totalALL.Car_nb. Being static, it keeps its value across instances and scene loads.
	/// </summary>
	public static int current_showCar = 1;
	
	
	public GameObject mainCamera;	
	
	public GameObject totalAll_obj;
	public GameObject Input_name_car;
	public GameObject Input_name_car02;
	public GameObject Panel_money_not_enough;
	public GameObject Panel_jifei_money_not_enough;
	
	
	public GameObject Panel_shopping;
	public GameObject Panel_Car_modify;
	public GameObject Panel_Car_introduce;
	private Car_modify car_modify;
	
		
	/// <summary>
	/// Used from index 1 to totalALL.Car_nb by control_carInfo, so element 0 is never touched there
	/// and the array needs Car_nb+1 entries.
	/// </summary>
	public GameObject[] carInfo;
	public GameObject sign_haveCar;
	public GameObject Btn_modify;
	
	
	private bool isInit;
	private float startTime;
	
	public GameObject car_buy_Button;
	public GameObject suc_sign;
	public GameObject dark_Btn_sprite;
	public GameObject car_lock;
	public GameObject label_car_Price_back;
	public GameObject car_label_price_update;
	/// <summary>
	/// Same 1-based layout as carInfo: every loop here walks indices 1..totalALL.Car_nb.
	/// </summary>
	public GameObject[] car_models;
	/// <summary>
	/// Price per car, indexed by current_showCar; for example, car 4 costs 40. Index 0 is never a
	/// show index, so buy_car can only read entries 1..9 of these ten.
	/// </summary>
	public int[] carPriceNew = new int[10]{0,10,20,40,80,150,300,600,1200,2400};
	/// <summary>
	/// Result of the last check_has_bought call; it is read only inside that method to choose the
	/// price-label visibility.
	/// </summary>
	private bool has_bought=true;
	
	
	/// <summary>
	/// Opens only when no money dialog, shop, modify, introduce or left-screen overlay is up. All
	/// models are hidden before the panel shows, and both UIInput components are disabled while it
	/// is open.
	/// </summary>
	public void Btn_go_to_shopping(){
		
		if(totalALL.isDialogue_money){
			return;
		}
		
		if(totalALL.isShopping){
			return;	
		}
		
		if(totalALL.isModifying){
			return;	
		}
		
		if(totalALL.is_introduce_car){
			return;
		}
		
		if(total_second.is_showing_leftScreen){
			return;
		}
		disable_showCars();
		Panel_shopping.SetActiveRecursively(true);
		totalALL.isShopping = true;
		
		Input_name_car.GetComponent<UIInput>().enabled= false;
		Input_name_car02.GetComponent<UIInput>().enabled= false;
	}
			
	/// <summary>
	/// Has no guards. check_has_bought re-activates the current car's model that disable_showCars
	/// hid, and then the panel, flag and name inputs are restored.
	/// </summary>
	public void btn_return_from_shopping(){
		
		check_has_bought(current_showCar);
		
		Panel_shopping.SetActiveRecursively(false);
		totalALL.isShopping = false;
		
		Input_name_car.GetComponent<UIInput>().enabled= true;
		Input_name_car02.GetComponent<UIInput>().enabled= true;
	}
	
	
	
	/// <summary>
	/// Hides info objects 1..Car_nb and then shows the one for currentCar, so exactly one is active
	/// afterwards when currentCar is in range.
	/// </summary>
	private void control_carInfo(int currentCar){
		
		
		for(int i=1; i<=totalALL.Car_nb; i++){
			carInfo[i].SetActiveRecursively(false);	
		}
		
		
		carInfo[currentCar].SetActiveRecursively(true);
		
	}
			
	
	//car_modify--------------
	
	public void Btn_go_to_modifying(){
		
		// Same five overlay guards as the shopping button, checked in a different order; any one
		// set makes the click do nothing.
		if(total_second.is_showing_leftScreen){
			return;
		}
		
		if(totalALL.isDialogue_money){
			return;
		}
		
		if(totalALL.isShopping){
			return;
		}
		
		if(totalALL.isModifying){
			return;
		}
		
		if(totalALL.is_introduce_car){
			return;
		}
		
		disable_showCars();
		Panel_Car_modify.SetActiveRecursively(true);
		totalALL.isModifying=true;
		
		Input_name_car.GetComponent<UIInput>().enabled= false;
		Input_name_car02.GetComponent<UIInput>().enabled= false;
		// car_modify is cached in Start, so this call needs Start to have run on this component
		// first.
		car_modify.reset_parameter();
	}
	
	
	
	
	
	//car_introduce---------------
	public GameObject[] introduec_page = new GameObject[totalALL.Car_nb]; 
	
	/// <summary>
	/// Opens the introduction panel under the same guards. check_show_which_page picks the current
	/// car's page before is_introduce_car is set.
	/// </summary>
	public void Btn_go_to_introduce(){
		
		if(total_second.is_showing_leftScreen){
			return;
		}
		
		if(totalALL.isDialogue_money){
			return;
		}
		
		if(totalALL.isShopping){
			return;
		}
		
		if(totalALL.isModifying){
			return;
		}
		
		if(totalALL.is_introduce_car){
			return;
		}
		
		disable_showCars();
		Panel_Car_introduce.SetActiveRecursively(true);
		
		check_show_which_page(current_showCar);
		
		totalALL.is_introduce_car = true;
		
		Input_name_car.GetComponent<UIInput>().enabled= false;
		Input_name_car02.GetComponent<UIInput>().enabled= false;
		car_modify.reset_parameter();
	}
	
	/// <summary>
	/// Pages are 0-based, unlike the other arrays here, so car n uses introduec_page[n-1]; for
	/// example, current_car 1 shows element 0. All Car_nb pages are hidden first, leaving one
	/// active.
	/// </summary>
	private void check_show_which_page(int current_car){
		
		for(int i=0; i < totalALL.Car_nb ;i++){
			introduec_page[i].SetActiveRecursively(false);
		}
		
		introduec_page[current_car-1].SetActiveRecursively(true);
	}
	
	
	
	
	/// <summary>
	/// Ignores the modify and introduce flags but refuses while an IAPTools purchase is running or
	/// a shop, money dialog or left-screen overlay is up, so the panel stays open through a
	/// purchase.
	/// </summary>
	public void btn_return_from_modifying(){
		
		if(IAPTools.isNowBuying){
			return;
		}
		
		if(totalALL.isShopping){
			return;
		}
		
		if(totalALL.isDialogue_money){
			return;
		}
		
		if(total_second.is_showing_leftScreen){
			return;
		}
		
		check_has_bought(current_showCar);		
	
		Panel_Car_modify.SetActiveRecursively(false);
		totalALL.isModifying=false;
		Input_name_car.GetComponent<UIInput>().enabled= true;
		Input_name_car02.GetComponent<UIInput>().enabled= true;
	}
	
	
	
	/// <summary>
	/// Same guards as btn_return_from_modifying. check_has_bought brings back the current car's
	/// model before the introduction panel closes.
	/// </summary>
	public void btn_return_from_introduce(){
		
		if(IAPTools.isNowBuying){
			return;
		}
		
		if(totalALL.isShopping){
			return;
		}
		
		if(totalALL.isDialogue_money){
			return;
		}
		
		if(total_second.is_showing_leftScreen){
			return;
		}
		
		
		check_has_bought(current_showCar);		
	
		Panel_Car_introduce.SetActiveRecursively(false);
		totalALL.is_introduce_car=false;
		Input_name_car.GetComponent<UIInput>().enabled= true;
		Input_name_car02.GetComponent<UIInput>().enabled= true;
	}
	// Use this for initialization
	void Start () {
		
		
		// The modify and introduce handlers call reset_parameter on this cached component.
		car_modify = Panel_Car_modify.GetComponent<Car_modify>();
		
		
		suc_sign.SetActiveRecursively(false);
		
		// Sets the lock, buy button, model and price label for whatever index the static field
		// still holds.
		check_has_bought(current_showCar);
		
		startTime = Time.time;
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	
	
	
	/// <summary>
	/// The parameter shadows the static field, so the caller chooses which car is checked. A value
	/// of 1 in yourCar_has_Bought means owned, which hides the lock, buy button and price labels;
	/// any other value shows them. Only that car's model stays active among 1..Car_nb, which is how
	/// the return handlers restore the model after disable_showCars.
	/// </summary>
	public void check_has_bought(int current_showCar){
		
		if(totalALL.yourCar_has_Bought[current_showCar] == 1){
			has_bought = true;
			car_lock.active=false;
			car_buy_Button.SetActiveRecursively(false);
		}else{
			has_bought = false;
			car_lock.active=true;
			car_buy_Button.SetActiveRecursively(true);
		}
		
		for(int i=1; i<= totalALL.Car_nb; i++){
			if(current_showCar != i){
				car_models[i].SetActiveRecursively(false);
			}else{
				car_models[i].SetActiveRecursively(true);
			}
		}
		
		if(has_bought){
			label_car_Price_back.active = false;
			car_label_price_update.SetActiveRecursively(false);
		}else{
			label_car_Price_back.active = true;
			car_label_price_update.SetActiveRecursively(true);
		}
	}
	
	/// <summary>
	/// Hides models 1..Car_nb before a panel or dialog opens; check_has_bought or contrl_showing
	/// brings the current one back.
	/// </summary>
	public void disable_showCars(){
		for(int i=1; i<= totalALL.Car_nb; i++){
			car_models[i].SetActiveRecursively(false);
		}
		
		
	}
	
	
	public void nextCar_button(){
		if(total_second.is_showing_leftScreen){
			return;
		}
		
		if(totalALL.isDialogue_money){
			return;
		}
		
		if(totalALL.isShopping){
			return;	
		}
		
		if(totalALL.isModifying){
			return;	
		}
		
		if(totalALL.is_introduce_car){
			return;
		}
		
		// Wraps forward: with Car_nb 9, index 9 fails the <= 8 test and returns to 1, and any
		// lower index increments.
		if(current_showCar <= totalALL.Car_nb-1 ){
			current_showCar ++;	
		}else{
			current_showCar =1;	
		}
		
		control_carInfo(current_showCar);
		check_has_bought(current_showCar);
		check_haveCar(current_showCar);
	}
	
	/// <summary>
	/// Refreshes info, ownership widgets and the have-car sign for the current index without guards
	/// and without moving it.
	/// </summary>
	public void contrl_showing(){
		
		control_carInfo(current_showCar);
		check_has_bought(current_showCar);
		check_haveCar(current_showCar);
	} 
	
	public void lastCar_button(){
		
		if(total_second.is_showing_leftScreen){
			return;
		}
		
		if(totalALL.isDialogue_money){
			return;
		}
		
		if(totalALL.isShopping){
			return;	
		}
		
		if(totalALL.isModifying){
			return;	
		}
		
		if(totalALL.is_introduce_car){
			return;
		}
		
		// Wraps backward: index 1 jumps to totalALL.Car_nb (for example 9), and higher indices
		// decrement.
		if(current_showCar > 1 ){
			current_showCar --;	
		}else{
			current_showCar =totalALL.Car_nb;	
		}
		
		control_carInfo(current_showCar);
		check_has_bought(current_showCar);
		check_haveCar(current_showCar);
	}
	
	
	//购买汽车---------------按钮 点击事件
	public void buy_car(){
		
		// Purchase click, gated by the same five overlay flags as navigation.
		if(total_second.is_showing_leftScreen){
			return;
		}
		
		if(totalALL.isDialogue_money){
			return;
		}
		
		if(totalALL.isShopping){
			return;
		}
		
		
		if(totalALL.isModifying){
			return;
		}
		
		if(totalALL.is_introduce_car){
			return;
		}
		
		// Affordable case: for example, 50 money and car 3 (price 20) leaves 30. Ownership goes
		// both to PlayerPrefs under "Car"+index, which check_haveCar reads, and to
		// yourCar_has_Bought, which check_has_bought and the pair achievements read.
		if(totalALL.your_money >= carPriceNew[current_showCar]){
			
			car_buy_Button.SetActiveRecursively(false);
			totalALL.your_money -= carPriceNew[current_showCar];
			PlayerPrefs.SetInt("Car"+current_showCar , 1);
			totalALL.yourCar_has_Bought[current_showCar] = 1;
			check_has_bought(current_showCar);
			suc_sign.SetActiveRecursively(true);
			check_haveCar(current_showCar);
			
			// The achievement checks come after ownership is recorded because several test
			// yourCar_has_Bought for pairs of cars. Each check can add a reward to your_money, so
			// money is stored only after all of them.
			check_for_cross_time(current_showCar);
			check_for_city_manager_02(current_showCar);				
			check_for_new_car();
			check_for_time_forward(current_showCar);
			check_for_rich_boy(current_showCar);
			check_for_friend_of_audi(current_showCar);
			check_for_landOwener();
			
			
			// This Save also writes the achievement keys set by the checks above.
			PlayerPrefs.SetInt("your_money",totalALL.your_money);
			PlayerPrefs.Save();
			
			
			
		}else{
			// Shortfall case: models are hidden and need_show_carModel is set. The gap picks the
			// jifei tier before the dialog opens; for example, price 2400 with 500 money gives
			// 1900, which falls in the 2000 tier.
			disable_showCars();
			
			total_second.need_show_carModel = true;
			int money_between=carPriceNew[current_showCar] - totalALL.your_money ;
			
			decide_jifei_money_between(money_between);
			
			show_jifei_Panel_money_not_enough();
		}
	}
	
	
	/// <summary>
	/// Picks the smallest tier whose bound covers the shortfall and sets jifei_index_new
	/// (401..407), jifei_between_add (that bound) and jifei_need_money. A gap above 13000 matches
	/// no branch and leaves the fields unchanged.
	/// </summary>
	private void decide_jifei_money_between(int money_between){
		if(money_between <= 1000){
			totalALL.jifei_index_new = 401;
			totalALL.jifei_between_add = 1000;
			totalALL.jifei_need_money = 1f;
		}else if(money_between <= 2000){
			totalALL.jifei_index_new = 402;
			totalALL.jifei_between_add = 2000;
			totalALL.jifei_need_money = 2f;
		}else if(money_between <= 3500){
			totalALL.jifei_index_new = 403;
			totalALL.jifei_between_add = 3500;
			totalALL.jifei_need_money = 3f;
		}else if(money_between <= 5000){
			totalALL.jifei_index_new = 404;
			totalALL.jifei_between_add = 5000;
			totalALL.jifei_need_money = 4f;
		}else if(money_between <= 7000){
			totalALL.jifei_index_new = 405;
			totalALL.jifei_between_add = 7000;
			totalALL.jifei_need_money = 5f;
		}else if(money_between <= 9000){
			totalALL.jifei_index_new = 406;
			totalALL.jifei_between_add = 9000;
			totalALL.jifei_need_money = 6f;
		}else if(money_between <= 13000){
			totalALL.jifei_index_new = 407;
			totalALL.jifei_between_add = 13000;
			totalALL.jifei_need_money = 8f;
		}	
	}
	
	
	/// <summary>
	/// Marks the current car owned without deducting its price and without overlay guards. Apart
	/// from that, it repeats buy_car's success path, including the achievement checks and the final
	/// save.
	/// </summary>
	public void buy_car_jifei(){
		
		car_buy_Button.SetActiveRecursively(false);
		PlayerPrefs.SetInt("Car"+current_showCar , 1);
		totalALL.yourCar_has_Bought[current_showCar] = 1;
		check_has_bought(current_showCar);
		suc_sign.SetActiveRecursively(true);
		check_haveCar(current_showCar);		
		
		check_for_cross_time(current_showCar);
		check_for_city_manager_02(current_showCar);				
		check_for_new_car();
		check_for_time_forward(current_showCar);
		check_for_rich_boy(current_showCar);
		check_for_friend_of_audi(current_showCar);
		check_for_landOwener();
		
		PlayerPrefs.SetInt("your_money",totalALL.your_money);
		PlayerPrefs.Save();
	}
	
	/// <summary>
	/// Cars 2..9 set jifei_need_money and a jifei_index_new of 100 plus the car number; any other
	/// value leaves both unchanged.
	/// </summary>
	private void decide_jifei_money(int current_car){
		
		
		switch (current_car)
		{
			
		case 2:
			totalALL.jifei_need_money = 1f;
			totalALL.jifei_index_new = 102;
			break;
			
		case 3:
			totalALL.jifei_need_money = 1.5f;
			totalALL.jifei_index_new = 103;
			break;
			
		case 4:
			totalALL.jifei_need_money = 2f;
			totalALL.jifei_index_new = 104;
			break;
			
		case 5:
			totalALL.jifei_need_money = 2.5f;
			totalALL.jifei_index_new = 105;
			break;
			
		case 6:
			totalALL.jifei_need_money = 3f;
			totalALL.jifei_index_new = 106;
			break;
			
			
		case 7:
			totalALL.jifei_need_money = 4f;
			totalALL.jifei_index_new = 107;
			break;
			
		case 8:
			totalALL.jifei_need_money = 5f;
			totalALL.jifei_index_new = 108;
			break;
		case 9:
			totalALL.jifei_need_money = 6f;
			totalALL.jifei_index_new = 109;
			break;
			
		}	
	}
	
	
	
	
	/// <summary>
	/// Pays achievement 16 and 100 money once, for car 3. The totalALL flag stops repeats, and the
	/// PlayerPrefs key keeps it set.
	/// </summary>
	private void check_for_sell_iceCream(int current_ShowCar){
		if(totalALL.sell_iceCream == 1){
			return;
		}
		
		if(current_ShowCar != 3){
			return;
		}
		
		if(totalALL.sell_iceCream == 0 ){
			
			GameObject.FindWithTag("ALL_game_SOUND").GetComponent<total_second>().show_achieve_Sign(16);
			
			totalALL.sell_iceCream = 1;
			totalALL.your_money += 100;
			PlayerPrefs.SetInt("sell_iceCream" , 1);			
		}
	}
	
	
	/// <summary>
	/// Fires on the first purchase of any car: achievement 14 plus 100 money.
	/// </summary>
	private void check_for_new_car(){
		if(totalALL.new_car == 0){
			
			GameObject.FindWithTag("ALL_game_SOUND").GetComponent<total_second>().show_achieve_Sign(14);
			
			totalALL.new_car = 1;
			totalALL.your_money += 100;
			PlayerPrefs.SetInt("new_car" , 1);
		}
	}
	
	
	/// <summary>
	/// Pair achievement: only buying car 2 or 5 triggers the test. It pays 200 once both are owned,
	/// whichever was bought second.
	/// </summary>
	private void check_for_soul_king(int current_ShowCar){
		if(totalALL.soul_king == 1){
			return;
		}
		
		if(current_ShowCar != 2 && current_ShowCar != 5){
			return;
		}
		
		
	
		
		if(totalALL.yourCar_has_Bought[2] == 1 && totalALL.yourCar_has_Bought[5] == 1 && totalALL.soul_king == 0 ){
			
			GameObject.FindWithTag("ALL_game_SOUND").GetComponent<total_second>().show_achieve_Sign(15);
			
			totalALL.soul_king = 1;
			totalALL.your_money += 200;
			PlayerPrefs.SetInt("soul_king" , 1);
		}
	}
	
	
	/// <summary>
	/// Pair achievement for cars 6 and 8: achievement 18 and 500 money once both are owned.
	/// </summary>
	private void check_for_friend_of_jiangli(int current_ShowCar){
		if(totalALL.friend_of_jiangli == 1){
			return;
		}
		
		if(current_ShowCar != 6 && current_ShowCar != 8){
			return;
		}
		
		
		
		if(totalALL.yourCar_has_Bought[6] == 1 && totalALL.yourCar_has_Bought[8] == 1 && totalALL.friend_of_jiangli == 0 ){
			
			GameObject.FindWithTag("ALL_game_SOUND").GetComponent<total_second>().show_achieve_Sign(18);
			
			totalALL.friend_of_jiangli = 1;
			totalALL.your_money += 500;
			PlayerPrefs.SetInt("friend_of_jiangli" , 1);
		}
		
	}
	
	
	/// <summary>
	/// Returns at the first car in 1..Car_nb that is not owned, so achievement 20 and 1000 money
	/// come only once every car is owned. The key is set before the money is added; both happen
	/// before the caller's Save.
	/// </summary>
	private void check_for_landOwener(){
		if(totalALL.landOwener == 1){
			return;
		}
		
		for(int i=1; i<=totalALL.Car_nb ; i++){
			if(totalALL.yourCar_has_Bought[i] != 1){
				return;
			}
		}
		
		if(totalALL.landOwener == 0){
			
			GameObject.FindWithTag("ALL_game_SOUND").GetComponent<total_second>().show_achieve_Sign(20);
			
			totalALL.landOwener = 1;
			PlayerPrefs.SetInt("landOwener" , 1);
			totalALL.your_money += 1000;
		}
		
		
		
	}
	
	
	/// <summary>
	/// Pair achievement for cars 3 and 7: achievement 501 and 500 money.
	/// </summary>
	private void check_for_time_forward(int current_ShowCar){
		if(totalALL.time_forward == 1){
			return;
		}
		
		if(current_ShowCar != 3 && current_ShowCar != 7 ){
			return;
		}
		
		
		
		if(totalALL.yourCar_has_Bought[3] == 1 && totalALL.yourCar_has_Bought[7] == 1 && totalALL.time_forward == 0 ){
			
			GameObject.FindWithTag("ALL_game_SOUND").GetComponent<total_second>().show_achieve_Sign(501);
			
			totalALL.time_forward = 1;
			totalALL.your_money += 500;
			PlayerPrefs.SetInt("time_forward" , 1);
		}
	}
	
	
	/// <summary>
	/// Single-car achievement for car 2: achievement 502 and 100 money.
	/// </summary>
	private void check_for_cross_time(int current_ShowCar){
		if(totalALL.cross_time == 1){
			return;
		}
		
		if(current_ShowCar != 2){
			return;
		}
		
		
	
		
		if(totalALL.cross_time == 0 ){
			
			GameObject.FindWithTag("ALL_game_SOUND").GetComponent<total_second>().show_achieve_Sign(502);
			
			
			totalALL.cross_time = 1;
			totalALL.your_money += 100;
			PlayerPrefs.SetInt("cross_time" , 1);			
		}
	}
	
	
	
	/// <summary>
	/// Single-car achievement for car 5: achievement 17 and 150 money.
	/// </summary>
	private void check_for_city_manager_02(int current_ShowCar){
		if(totalALL.city_manager_02 == 1){
			return;
		}
		
		if(current_ShowCar != 5){
			return;
		}
		
		
	
		
		if(totalALL.city_manager_02 == 0 ){
			
			GameObject.FindWithTag("ALL_game_SOUND").GetComponent<total_second>().show_achieve_Sign(17);
			
			
			totalALL.city_manager_02 = 1;
			totalALL.your_money += 150;
			PlayerPrefs.SetInt("city_manager_02" , 1);			
		}
	}
	
	
	/// <summary>
	/// Pair achievement for cars 1 and 4: achievement 503 and 200 money.
	/// </summary>
	private void check_for_friend_of_audi(int current_ShowCar){
		if(totalALL.friend_of_audi == 1){
			return;
		}
		
		if(current_ShowCar != 1 && current_ShowCar != 4){
			return;
		}
		
		
		
		if(totalALL.yourCar_has_Bought[1] == 1 && totalALL.yourCar_has_Bought[4] == 1 && totalALL.friend_of_audi == 0 ){
			
			GameObject.FindWithTag("ALL_game_SOUND").GetComponent<total_second>().show_achieve_Sign(503);
			
			
			totalALL.friend_of_audi = 1;
			totalALL.your_money += 200;
			PlayerPrefs.SetInt("friend_of_audi" , 1);
		}
	}
	
	
	/// <summary>
	/// Single-car achievement for car 9: achievement 19 and 800 money.
	/// </summary>
	private void check_for_rich_boy(int current_ShowCar){
		if(totalALL.rich_boy == 1){
			return;
		}
		
		if(current_ShowCar != 9){
			return;
		}
		
		
	
		
		if(totalALL.rich_boy == 0 ){			
			
			GameObject.FindWithTag("ALL_game_SOUND").GetComponent<total_second>().show_achieve_Sign(19);
			
			
			totalALL.rich_boy = 1;
			totalALL.your_money += 800;
			PlayerPrefs.SetInt("rich_boy" , 1);			
		}
	
	}
	
	
	
	
		
	/// <summary>
	/// Setting isDialogue_money blocks every guarded handler in this class for as long as the flag
	/// stays set.
	/// </summary>
	public void show_Panel_money_not_enough(){
		Panel_money_not_enough.SetActiveRecursively(true);
		totalALL.isDialogue_money = true;
		Input_name_car.GetComponent<UIInput>().enabled = false;
		Input_name_car02.GetComponent<UIInput>().enabled = false;
	}
	
	/// <summary>
	/// The jifei dialog that buy_car opens after decide_jifei_money_between has filled the totalALL
	/// fields.
	/// </summary>
	public void show_jifei_Panel_money_not_enough(){
		Panel_jifei_money_not_enough.SetActiveRecursively(true);
		totalALL.isDialogue_money = true;
		Input_name_car.GetComponent<UIInput>().enabled = false;	
		Input_name_car02.GetComponent<UIInput>().enabled = false;	
	}
	
	
	
	//返回按钮-----------------按钮 点击事件
	public void return_Btn(){
		
		// Back button under the usual guards. It clears is_choose_Car and has_do_once, sets
		// Show_only_one_scene to 101 and hides all models, leaving current_showCar unchanged.
		if(total_second.is_showing_leftScreen){
			return;
		}
		
		if(totalALL.isDialogue_money){
			return;
		}
		
		if(totalALL.isShopping){
			return;
		}
		
		if(totalALL.isModifying){
			return;
		}
		
		if(totalALL.is_introduce_car){
			return;
		}
		
		
		// reset parameter
		total_second.is_choose_Car = false;
		totalALL.has_do_once = false;
		totalALL.Show_only_one_scene = 101;
	
		
		for(int i=1; i <= totalALL.Car_nb; i++){
			car_models[i].SetActiveRecursively(false);
		}
		
	}
	
	
	//开始游戏按钮-----------------按钮 点击事件
	public void chooseCar_Btn(){
		if(total_second.is_showing_leftScreen){
			return;
		}
		
		if(totalALL.isDialogue_money){
			return;
		}
		
		if(totalALL.isShopping){
			return;	
		}
		
		if(totalALL.isModifying){
			return;	
		}
		
		if(totalALL.is_introduce_car){
			return;
		}
		
		// check_haveCar activates dark_Btn_sprite for a car not owned, so an unowned car cannot
		// start a race.
		if(dark_Btn_sprite.active){
			return;
		}
		
		
		
		// The AudioListener on the object tagged Camera_NGUI is switched off and mainCamera is
		// activated before the load starts.
		GameObject.FindWithTag("Camera_NGUI").GetComponent<AudioListener>().enabled = false;
		mainCamera.SetActive(true);
		
		NewDriving.run_into_wall = false;		
		NewDriving.throttle_is_pressed = false;
		
		
		// Values 1..14 each start one scene load. Any other value starts no load, yet the loading
		// state below is still set.
		switch(chooseMap02.current_showMap)
		{
		case 1:
			Application.LoadLevelAsync ("Saidao1_test_suc_ok");
			break;
			
		case 7:
			Application.LoadLevelAsync ("Saidao1_R_test_suc_ok");
			break;
			
		case 2:
			Application.LoadLevelAsync ("Saidao2_test_suc_ok");
			break;	
			
		case 8:
			Application.LoadLevelAsync ("Saidao2_R_test_suc_ok");
			break;
			
		case 3:
			Application.LoadLevelAsync ("Saidao4_test_suc_ok");
			break;		
			
			
		case 9:
			Application.LoadLevelAsync ("Saidao4_R_test_suc_ok");
			break;
			
		case 4:
			Application.LoadLevelAsync ("Saidao5_test_suc_ok");
			break;		
			
		case 10:
			Application.LoadLevelAsync ("Saidao5_R_test_suc_ok");
			break;
			
		case 5:
			Application.LoadLevelAsync ("Saidao6_test_suc_ok");
			break;	
			
		case 11:
			Application.LoadLevelAsync ("Saidao6_R_test_suc_ok");
			break;
			
		case 6:
			Application.LoadLevelAsync ("Saidao9_test_suc_ok");
			break;
			
		case 12:
			Application.LoadLevelAsync ("Saidao9_R_test_suc_ok");
			break;
			
		case 13:
			Application.LoadLevelAsync ("Saidao7_big_test_suc_ok");
			break;
		
		case 14:
			Application.LoadLevelAsync ("Saidao8_big_test_suc_ok");
			break;
		}
		
		// Marks loading, shows the Admob banner, sets Show_only_one_scene to 5 and resets the
		// player's rank to 1.
		totalALL.isloading = true;
		Admob.Instance.setAdviewVisible(true);	
		
		totalALL.has_do_once = false;
		totalALL.Show_only_one_scene = 5;
		
		
		
		totalAll_obj.GetComponent<totalALL>().Get_inputName_Map();
		totalALL.playerCar_current_PaiMing = 1; //排名 1
		
		
		for(int i=1; i <= totalALL.Car_nb; i++){
			car_models[i].SetActiveRecursively(false);
		}
		
		test_box_collider_trigger.is_resetCarPosition = false;
		
	}
	
	/// <summary>
	/// Closes the three panels and the money dialog and shows the modify button and have-car sign.
	/// It then refreshes for the current car; contrl_showing repeats those two refreshes and adds
	/// check_haveCar, which hides the sign and button again for an unowned car.
	/// </summary>
	public void reset_parameter(){
		Panel_shopping.SetActiveRecursively(false);
		Panel_Car_modify.SetActiveRecursively(false);
		Panel_Car_introduce.SetActiveRecursively(false);
		
		Btn_modify.SetActiveRecursively(true);
		
		dark_Btn_sprite.SetActiveRecursively(false);
		Panel_money_not_enough.SetActiveRecursively(false);
		
		
		
		sign_haveCar.SetActiveRecursively(true);
		suc_sign.SetActiveRecursively(false);
		
		check_has_bought(current_showCar);
		control_carInfo(current_showCar);
		
		contrl_showing();
	}
	
	
	/// <summary>
	/// Reads ownership from PlayerPrefs rather than yourCar_has_Bought. An unset key reads as 0, so
	/// a car never stored counts as not owned and gets the dark sprite that blocks chooseCar_Btn.
	/// </summary>
	private void check_haveCar(int currentCar){
		
		if( PlayerPrefs.GetInt("Car"+currentCar) == 1){
			sign_haveCar.SetActiveRecursively(true);
			
			
			Btn_modify.SetActiveRecursively(true);
			
			dark_Btn_sprite.SetActiveRecursively(false);
		}else{
			sign_haveCar.SetActiveRecursively(false);
			//修改配件按钮
			Btn_modify.SetActiveRecursively(false);
			
			dark_Btn_sprite.SetActiveRecursively(true);
		}
	}
}
