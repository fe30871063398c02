/*
 * Each frame shows the price of chooseMap02.current_showMap in the attached UILabel.
 */
using UnityEngine;

public class update_Map_price : MonoBehaviour {
	UILabel	uilabel;
	void Start () {
		uilabel = this.gameObject.GetComponent<UILabel>();
	}
	
	void Update () {
		uilabel.text = string.Empty + totalALL.Map_price[chooseMap02.current_showMap];
	}
}
