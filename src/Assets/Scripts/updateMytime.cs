/*
 * Each frame shows scene01_control.gameDuration on this GameObject's UILabel as minutes, two-digit
 * seconds and a two-digit fraction. GameTime_from_float_to_string builds that text, and
 * from_gameDuration_to_decide_numb splits the same values into six digit fields.
 */
using UnityEngine;

public class updateMytime : MonoBehaviour {

	
	UILabel uilabel;
	int numb_position_01;
	int numb_position_02;
	int numb_position_03;
	int numb_position_04;
	int numb_position_05;
	int numb_position_06;

	void Start () {
		uilabel = gameObject.GetComponent<UILabel>();
	}

	void Update () {
		uilabel.text = GameTime_from_float_to_string(scene01_control.gameDuration);
	}

	/// <summary>
	/// The fraction's hundredths are scaled by 0.6 into 0 to 59. For 75.456 that gives 75 whole
	/// seconds and 45 hundredths, 45 × 0.6 = 27, so the text is "1:15:27"; minutes are never
	/// padded.
	/// </summary>
	string GameTime_from_float_to_string (float gameDuration)
	{
		string first_result;
		string second_result;
		string mseconds_result;
		
		int minute_count = 0;
		int second_count = 0;
		int gameDuration2 = (int)(gameDuration) ;
		int mseconds_count = (int)(gameDuration * 100) - gameDuration2 * 100;
		mseconds_count = (int)(mseconds_count * 0.6F);
		
		minute_count = gameDuration2 /60;
		second_count = gameDuration2 - minute_count * 60;
		
		first_result = string.Empty + minute_count;
		if (second_count < 10)
		{
			second_result = "0" + second_count;
		}
		else
		{
			second_result = string.Empty + second_count;
		}
		
		if (mseconds_count < 10)
		{
			return first_result + ":" + second_result + ":0" + mseconds_count;
		}
		else
		{
			return first_result + ":" + second_result + ":" + mseconds_count;
		}
	}
	
					


	/// <summary>
	/// Stores the tens and units of minutes, seconds and the scaled fraction in the six fields, so
	/// 75.456 gives 0, 1, 1, 5, 2, 7. At 100 minutes or more, numb_position_01 holds a value above
	/// 9.
	/// </summary>
	void from_gameDuration_to_decide_numb (float gameDuration)
	{
		int minute_count = 0;
		int second_count = 0;
		int gameDuration2 = (int)(gameDuration) ;
		int mseconds_count = (int)(gameDuration * 100) - gameDuration2 * 100;
		mseconds_count = (int)(mseconds_count * 0.6F);
		
		minute_count = gameDuration2 /60;
		second_count = gameDuration2 - minute_count * 60;
		
		if (minute_count <= 9)
		{
			numb_position_01 = 0;
			numb_position_02 = minute_count;
		}
		else
		{
			numb_position_01 = minute_count / 10;
			numb_position_02 = minute_count - numb_position_01 * 10;
		}
		
		if (second_count <= 9)
		{
			numb_position_03 = 0;
			numb_position_04 = second_count;
		}
		else
		{
			numb_position_03 = second_count / 10;
			numb_position_04 = second_count - numb_position_03 * 10;
		}
		
		if (mseconds_count <= 9)
		{
			numb_position_05 = 0;
			numb_position_06 = mseconds_count;
		}
		else
		{
			numb_position_05 = mseconds_count / 10;
			numb_position_06 = mseconds_count - numb_position_05 * 10;
		}
		
	}
}
