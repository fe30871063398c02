/*
 * Every frame, writes a price into the label, chosen by show_type_price. Types 1 and 6 show fixed
 * text. Types 2 to 5 read the current car's level for one stat from a totalALL array and index
 * total_all.level_up_price with it. Any other type leaves the label unchanged.
 */
using UnityEngine;

public class update_modify_price : MonoBehaviour
{
	public GameObject ALL_game_SOUND;
	private totalALL total_all;	
	
	public int show_type_price;		//1:gravity,2:ability modify_torque,3:ability modify_max_velosity,
									//4:ability modify_sprint_velosity,5:ability modify_chuanqi, 6: air car price
	
	UILabel uilabel;
	
	void Start()
	{
		uilabel = gameObject.GetComponent<UILabel>();
		total_all = ALL_game_SOUND.GetComponent<totalALL>();
	}
	
	// Update is called once per frame
	void Update()
	{
		Show_price(show_type_price);
	}
	
	void Show_price(int from_Type)
	{
		switch(from_Type)
		{
			case 1:
				uilabel.text = "1 元";
			break;
			case 2:
				// The car's torque level picks the price entry, so a car at level 2 shows
				// level_up_price[2].
				uilabel.text = "" + total_all.level_up_price[totalALL.Car_Torque[chooseCar02.current_showCar]];
			break;
			case 3:
				uilabel.text = "" + total_all.level_up_price[totalALL.Car_MaxSpeed[chooseCar02.current_showCar]];
			break;
			case 4:
				uilabel.text = "" + total_all.level_up_price[totalALL.Car_NO2_Speed[chooseCar02.current_showCar]];
			break;
			case 5:
				uilabel.text ="" + total_all.level_up_price[totalALL.Car_Throttle[chooseCar02.current_showCar]];
			break;
			case 6:
				uilabel.text = "1 元";
			break;
			default:
			
			break;
		}
		
		
	}
	
}
