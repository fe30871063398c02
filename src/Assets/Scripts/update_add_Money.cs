/*
 * Every frame, writes the coin reward for player_rank on the map in chooseMap02.current_showMap
 * into the label, with a color tag before the amount. Ranks 1 and 2 list maps 1..14 with no
 * default, so any other map leaves the text unchanged. Ranks 3 to 6 have defaults, and a rank
 * outside 1..6 leaves the text unchanged.
 */
using UnityEngine;

public class update_add_Money : MonoBehaviour
{
	public int player_rank;				//car_player rank of the showMap
	
	UILabel uilabel;
	void Start()
	{
		uilabel = gameObject.GetComponent<UILabel>();	
	}
	
	// Update is called once per frame
	void Update()
	{
		
		if(player_rank ==1)
		{
			switch(chooseMap02.current_showMap)
			{
				case 1:
				case 7:
				uilabel.text = "金币: [00ffff]+50";
				break;
				case 2:
				case 8:
				uilabel.text = "金币: [00ffff]+60";
				break;
				case 3:
				case 4:
				case 5:
				case 9:
				case 10:
				// For rank 1, maps 3–5 and 9–11 pay 70, while maps 6 and 12 pay 65.
				case 11:
				uilabel.text = "金币: [00ffff]+70";
				break;
				case 6:
				case 12:
				uilabel.text = "金币: [00ffff]+65";
				break;
				case 13:
				case 14:
				uilabel.text = "金币: [00ffff]+100";
				break;	
			}
		}
			
			else if(player_rank ==2 )
			{
			switch(chooseMap02.current_showMap)
			{
				case 1:
				case 7:
				uilabel.text = "金币: [00ffff]+25";
				break;
				case 2:
				case 8:
				uilabel.text = "金币: [00ffff]+35";
				break;
				case 3:
				case 4:
				case 5:
				case 6:
				case 9:
				case 10:
				case 11:
				case 12:
				// For rank 2, map 6 falls in this group, giving +40.
				uilabel.text = "金币: [00ffff]+40";
				break;
				case 13:
				case 14:
				uilabel.text = "金币: [00ffff]+50";
				break;
			}		
			}
			
			else if(player_rank ==3 )
			{
			switch(chooseMap02.current_showMap)
			{
				case 7:
				case 1:
				uilabel.text = "金币: [00ffff]+15";
				break;
				case 6:
				case 12:
				case 13:
				case 14:
				uilabel.text = "金币: [00ffff]+30";
				break;
			default:
				// For rank 3, any map not listed, such as map 4, shows +25.
				uilabel.text = "金币: [00ffff]+25";
				break;
			}		
			}
			else if(player_rank >= 4 && player_rank <= 6) //rank 4-6
			{
				switch(chooseMap02.current_showMap)
			{
				case 13:
				case 14:
				uilabel.text = "金币: [00ffff]+10";
				break;
			default:
				uilabel.text = "金币: [00ffff]+5";
				break;
			}		
			}

	}
}
