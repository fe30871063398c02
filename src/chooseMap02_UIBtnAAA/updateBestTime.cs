/*
 * Each frame copies a per-map value into the attached UILabel, chosen by show_use_type. Type 1
 * reads mapbestTimeString at current_showMap, and type 2 reads currentRank_for_each_stage at
 * current_showMap-1. A "ZanWu" value is replaced by fixed display text.
 */
using UnityEngine;

public class updateBestTime : MonoBehaviour {
	UILabel	uilabel;
	public	int		show_use_type = 1;


	void Start () {
		uilabel = this.gameObject.GetComponent<UILabel>();
	}
	
	void Update () {
		switch ( show_use_type ) {
			case 1:
				if ( totalALL.mapbestTimeString[chooseMap02.current_showMap] == "ZanWu" ) uilabel.text = "暂 无";
				else  uilabel.text = totalALL.mapbestTimeString[chooseMap02.current_showMap];
				break;
			case 2:
				if ( totalALL.currentRank_for_each_stage[chooseMap02.current_showMap -1] == "ZanWu" ) uilabel.text = "暂无";
				else  uilabel.text = totalALL.currentRank_for_each_stage[chooseMap02.current_showMap -1 ];
				break;
		}
	}
}
