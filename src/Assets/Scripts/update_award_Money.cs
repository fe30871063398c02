/*
 * Every frame, writes the award for showType_of_rank on the current map from
 * chooseMap02.current_showMap into the label. Each of the types 1 to 4 has a default amount, so
 * every map shows a value. Any other type leaves the text unchanged.
 */
using UnityEngine;

public class update_award_Money : MonoBehaviour
{
	public int showType_of_rank;
	
	UILabel uilabel;
	
	void Start()
	{
		uilabel = gameObject.GetComponent<UILabel>();		
	}
	
	// Update is called once per frame
	void Update()
	{
		
		if(showType_of_rank ==1 )
		{
			switch(chooseMap02.current_showMap)
			{
				case 1:
				case 7:
				uilabel.text = "[ffff00]50 金币";
				break;
				case 2:
				case 8:
				uilabel.text = "[ffff00]60 金币";
				break;
				case 6:
				case 12:
				uilabel.text = "[ffff00]65 金币";
				break;
				case 13:
				case 14:
				uilabel.text = "[ffff00]100 金币";
				break;
			default:
				// For type 1, maps with no case of their own, such as 3, 4, 5, 9, 10 and 11, show
				// 70.
				uilabel.text = "[ffff00]70 金币";
				break;
			}		
			}
			else if (showType_of_rank==2)
			{
			switch(chooseMap02.current_showMap)
			{
				case 1:
				case 7:
				uilabel.text = "[ffff00]25 金币";
				break;
				case 2:
				case 8:
				uilabel.text = "[ffff00]35 金币";
				break;
				case 13:
				case 14:
				uilabel.text = "[ffff00]50 金币";
				break;
			default:
				uilabel.text = "[ffff00]40 金币";
				break;
			}		
			}
			else if (showType_of_rank==3)
			{
			switch(chooseMap02.current_showMap)
			{
				case 7:
				case 1:
				uilabel.text = "[ffff00]15 金币";
				break;
				case 6:
				case 12:
				uilabel.text = "[ffff00]30 金币";
				break;
				// For type 3, maps 13 and 14 give the same 30 as maps 6 and 12.
				case 13:
				case 14:
				uilabel.text = "[ffff00]30 金币";
				break;
			default:
				uilabel.text = "[ffff00]25 金币";
				break;
			}		
			}
			else if (showType_of_rank==4)
			{
			switch(chooseMap02.current_showMap)
			{
				case 13:
				case 14:
				uilabel.text = "[ffff00]10 金币";
				break;
				// For type 4, every map except 13 and 14 shows 5.
				default:
				uilabel.text = "[ffff00]5 金币";
				break;
			}		
			}

	}
}
