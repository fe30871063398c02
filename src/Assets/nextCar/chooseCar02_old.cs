/*
 * Five-car selection screen indexed 1..total_car_numb through the static current_showCar. Next and
 * last wrap the index and refresh the info object, model, price label and have-car sign. buy_car
 * either deducts carPriceNew and saves ownership and money, or opens a money dialog that blocks
 * navigation, buying, return and start until btn_No_Money_not_enough closes it. chooseCar_Btn
 * loads a scene picked by chooseMap02.current_showMap once the car is owned.
 */
using UnityEngine;

public class chooseCar02_old : MonoBehaviour {
	
	public static int current_showCar = 1;
	/// <summary>
	/// Wrap bound for next and last only. control_carInfo loops over a fixed 1..5, while the model
	/// and label loops use 1..totalALL.Car_nb.
	/// </summary>
	public int total_car_numb = 5;
	
	
	
	public GameObject totalAll_obj;
	public GameObject Input_name_car;
	public GameObject Panel_money_not_enough;
	
	
	
	public GameObject[] carInfo;
	public GameObject sign_haveCar;
	public GameObject car_buy_Button;
	public GameObject suc_sign;
	public GameObject fail_sign;
	public GameObject dark_Btn_sprite;
	public GameObject car_lock;
	public GameObject label_car_Price_back;
	public GameObject[] car_labels;
	
	public GameObject[] car_models;
	
	
	//汽车价格-------价格从这个数组里获取
	public int[] carPriceNew = new int[6]{0,10,20,40,80,150};
	
	private bool has_bought=true;
	
	
	//控制显示哪个汽车的信息 比如立足 普拉多 考斯特  quan部 level 和最快速度
	private void control_carInfo(int currentCar){
		
		
		for(int i=1; i<=5; i++){
			carInfo[i].SetActiveRecursively(false);	
		}
		
		
		carInfo[currentCar].SetActiveRecursively(true);
		
	}
			
	// Use this for initialization
	void Start () {
		
		
		suc_sign.SetActiveRecursively(false);

		
		check_has_bought(current_showCar);		
		
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Besides the lock, buy button and active model, it shows a price label only for the current
	/// car and only when that car is not owned; for example, car 3 unowned activates car_labels[3]
	/// alone.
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
		
		
		//---------label
		for(int i=1; i<= totalALL.Car_nb; i++){
			if(current_showCar != i){
				car_labels[i].SetActiveRecursively(false);
			}else if(!has_bought){
				car_labels[i].SetActiveRecursively(true);
			}else{
				car_labels[i].SetActiveRecursively(false);
			}
		}
		
		if(has_bought){
			label_car_Price_back.active = false;
		}else{
			label_car_Price_back.active = true;
		}
	}
	
	public void nextCar_button(){
		
		if(totalALL.isDialogue_money){
			return;
		}
		
		// With total_car_numb 5, index 5 wraps to 1.
		if(current_showCar <= total_car_numb-1 ){
			current_showCar ++;	
		}else{
			current_showCar =1;	
		}
		
		control_carInfo(current_showCar);
		check_has_bought(current_showCar);
		check_haveCar(current_showCar);
	}
	
	public void lastCar_button(){
		
		if(totalALL.isDialogue_money){
			return;
		}
		
		// Index 1 wraps to total_car_numb.
		if(current_showCar > 1 ){
			current_showCar --;	
		}else{
			current_showCar =total_car_numb;	
		}
		
		control_carInfo(current_showCar);
		check_has_bought(current_showCar);
		check_haveCar(current_showCar);
	}
	
	
	//购买汽车---------------按钮 点击事件
	public void buy_car(){
		if(totalALL.isDialogue_money){
			return;
		}
		
		// Money and ownership keys are both set before the single Save. No achievement checks run
		// here.
		if(totalALL.your_money >= carPriceNew[current_showCar]){
			
			car_buy_Button.SetActiveRecursively(false);
			totalALL.your_money -= carPriceNew[current_showCar];
			PlayerPrefs.SetInt("Car"+current_showCar , 1);
			PlayerPrefs.SetInt("your_money",totalALL.your_money);
			
			totalALL.yourCar_has_Bought[current_showCar] = 1;
			PlayerPrefs.Save();
			check_has_bought(current_showCar);
			suc_sign.SetActiveRecursively(true);
			check_haveCar(current_showCar);
			
		}else{
			
			// Shows fail_sign and the dialog and disables the name input; isDialogue_money then
			// blocks the guarded handlers.
			fail_sign.SetActiveRecursively(true);
			Panel_money_not_enough.SetActiveRecursively(true);
			totalALL.isDialogue_money = true;
			Input_name_car.GetComponent<UIInput>().enabled = false;
		}
	}
	
	
	//返回按钮-----------------按钮 点击事件
	public void return_Btn(){
		
		if(totalALL.isDialogue_money){
			return;
		}
		
		// reset parameter
		totalALL.has_do_once = false;
		totalALL.Show_only_one_scene = 101;
	
		
		for(int i=1; i <= totalALL.Car_nb; i++){
			car_models[i].SetActiveRecursively(false);
		}
		
	}
	
	
	//开始游戏按钮-----------------按钮 点击事件
	public void chooseCar_Btn(){
		
		if(totalALL.isDialogue_money){
			return;
		}
		
		
		
		if(dark_Btn_sprite.active){
			return;
		}
		
		
		// Values 1..5 each load one scene; any other value loads nothing, but the state below is
		// still set.
		switch(chooseMap02.current_showMap)
		{
		case 1:
			Application.LoadLevelAsync ("Saidao1");
			break;
			
		case 2:
			Application.LoadLevelAsync ("ggg_map02_biaozhun_createOK02");
			break;
		case 3:
			Application.LoadLevelAsync ("ggg_map03_biaozhun_createOK02");
			break;
		case 4:
			Application.LoadLevelAsync ("ggg_map04_biaozhun_createOK02");
			break;
		case 5:
			Application.LoadLevelAsync ("ggg_map05_biaozhun_createOK02");
			break;
		}
		
		totalALL.isloading = true;
		
		totalALL.has_do_once = false;
		totalALL.Show_only_one_scene = 5;
		
		totalALL.playerCar_current_PaiMing = 1; //排名 1
		
		
		for(int i=1; i <= totalALL.Car_nb; i++){
			car_models[i].SetActiveRecursively(false);
		}
		
		test_box_collider_trigger.is_resetCarPosition = false;
		
	}
	
	/// <summary>
	/// Undoes the shortfall branch of buy_car except fail_sign, which stays active until
	/// reset_parameter.
	/// </summary>
	public void btn_No_Money_not_enough(){
		Panel_money_not_enough.SetActiveRecursively(false);
		totalALL.isDialogue_money = false;
		Input_name_car.GetComponent<UIInput>().enabled = true;	
	}
	
	public void btn_Yes_Money_not_enough(){
		
	}
	/// <summary>
	/// Resets current_showCar to 1 and refreshes for it. check_haveCar is not called, so
	/// sign_haveCar stays shown even if car 1 is unowned, until the next navigation.
	/// </summary>
	public void reset_parameter(){
		
		dark_Btn_sprite.SetActiveRecursively(false);
		Panel_money_not_enough.SetActiveRecursively(false);
		current_showCar = 1;
		sign_haveCar.SetActiveRecursively(true);
		suc_sign.SetActiveRecursively(false);
		fail_sign.SetActiveRecursively(false);
		
		
		
		
		check_has_bought(current_showCar);
		control_carInfo(current_showCar);
	}
	
	
	/// <summary>
	/// An unset PlayerPrefs key reads as 0, so an unstored car shows the dark sprite, and
	/// chooseCar_Btn then refuses to start.
	/// </summary>
	private void check_haveCar(int currentCar){
		
		if( PlayerPrefs.GetInt("Car"+currentCar) == 1){
			sign_haveCar.SetActiveRecursively(true);
			dark_Btn_sprite.SetActiveRecursively(false);
		}else{
			sign_haveCar.SetActiveRecursively(false);
			dark_Btn_sprite.SetActiveRecursively(true);
		}
	}
}
