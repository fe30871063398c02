/*
 * Each frame writes scene01_control.gameDuration to this GameObject's UILabel as minutes and
 * two-digit seconds, dropping the fraction, so 125.9 shows as "2:05".
 */
using UnityEngine;

public class updateMytime_old : MonoBehaviour {
	UILabel uilabel;
	int gameDuration2;
	int minitu_count;
	int second_count;
	
	void Start () {
		uilabel = gameObject.GetComponent<UILabel>();
	}

	void Update () {
		gameDuration2 = (int)scene01_control.gameDuration ;
		minitu_count = gameDuration2 / 60;
		second_count = gameDuration2 - minitu_count * 60;
		
		string first_result = string.Empty + minitu_count;
		string second_result;
		if (second_count < 10)
		{
			second_result = "0" + second_count;
		}
		else
		{
			second_result = string.Empty + second_count;
		}
		uilabel.text = first_result + ":" + second_result;

	}
	

}
