/*
 * Every frame, fills this object's UILabel from one slot of Billboard's static ranking arrays.
 * show_use_type picks the column: 1 is name, 2 is time and 3 is car id. The slot comes from
 * location plus worldRanking's current page. Empty entries show a placeholder, and car ids are
 * turned into display names.
 */
using UnityEngine;

public class update_UiLabel_Text : MonoBehaviour {
	private UILabel uilabel;
public int show_use_type = 1;// 1 changer_mingzi.text 2changer_time.text 3changer_car.text
public int  location = 1;
	// Use this for initialization
	void  Start () {
		// Cached once, so Update assumes a UILabel sits on the same object.
		uilabel = gameObject.GetComponent<UILabel>() ;
	}
	
	// Update is called once per frame
	void  Update () {
		switch(show_use_type){
		   case 1:
           // The slot index is zero-based: with page_has_number 10, location 3 on page 2 reads
           // index 2 + 10 = 12.
           if(Billboard.Current_playerName[location-1  +(  worldRanking.current_page-1)*Billboard.page_has_number] == string.Empty){
			uilabel.text = "暂 无";
		}else{
		   uilabel.text = Billboard.Current_playerName[location-1  +(  worldRanking.current_page-1)*Billboard.page_has_number];
		}
		break;
		   case 2:
           if(Billboard.Current_time[location-1  +(  worldRanking.current_page-1)*Billboard.page_has_number] == string.Empty){
			uilabel.text = "暂 无";
		}else{
		   uilabel.text = Billboard.Current_time[location-1  +(  worldRanking.current_page-1)*Billboard.page_has_number];
		}
		break;
		case 3:
           if(Billboard.Current_car_id[location-1  +(  worldRanking.current_page-1)*Billboard.page_has_number] == string.Empty){
			uilabel.text = "暂 无";
		}else{
		   // Convert.ToByte throws on text that is not a whole number from 0 to 255, and ids
		   // outside 0–8 match no case and leave the label's previous text.
		   byte car_id_number = System.Convert.ToByte(Billboard.Current_car_id[location-1  +(  worldRanking.current_page-1)*Billboard.page_has_number]);
		   switch(car_id_number){
		   case 0:
		   uilabel.text = "奥迪Avus";
		   break;
		   case 1:
		   uilabel.text = "宝马i8";
		   break;
		   case 2:
		   uilabel.text = "福特gt90";
		   break;
		   case 3:
		   uilabel.text = "奥迪R18";
		   break;
		   case 4:
		   uilabel.text = "兰博基尼";
		   break;
		   case 5:
		   uilabel.text = "法拉利";
		   break;
		   case 6:
		   uilabel.text = "帕加尼";
		   break;
		   case 7:
		   uilabel.text = "保时捷";
		   break;
		   case 8:
		   uilabel.text = "布加迪威龙";
		   break;
		   }
		   
		}
		break;
		}
	}
}
