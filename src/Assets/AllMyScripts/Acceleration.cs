/*
 * Counts the player's NO2 charges and the seconds of boost left. The seconds tick down each frame
 * except while paused (GameState 555). The static perfect-start flag grants one full duration
 * without spending a charge.
 */
using UnityEngine;

public class Acceleration : MonoBehaviour {

	public static bool can__start_danqi_Accelerate = false;		//startMatch: perfect start

	public int air_num = 1;						//NO2 charges
	public float accle_Duration = 3.0f;		//one charge lasts (s)
	public float accle_left = 0.0f;			//boost time left, NewDriving reads it

	public GameObject toggle_Camera;			//the car's own camera (child, Camera + AudioListener)

	void Start () {
		reset_parameter ();
		toggle_Camera_contrl (false);
	}

	void Update () {
		// An enlarged tank (Car_NO2_open_airNum 1) holds 6 charges, otherwise 3. Charges above the
		// cap are cut each frame.
		int air_max = totalALL.Car_NO2_open_airNum[chooseCar02.current_showCar] == 1 ? 6 : 3;		//capacity
		if (air_num > air_max)
			air_num = air_max;

		if (can__start_danqi_Accelerate) {
			can__start_danqi_Accelerate = false;
			accle_left = accle_Duration;
		}

		if (totalALL.GameState != 555)
			accle_left = Mathf.Max (0, accle_left - Time.deltaTime);
	}

	public int from_Accle_Duration_to_Decide_ShowProgress () {		//0..8 bar segments
		// Example: 1.5 s left of 3 gives 1.5 * 8 / 3 = 4. The cast truncates, so 0.3 s left gives
		// 0.
		return (int)(accle_left * 8 / accle_Duration);
	}

	public void toggle_Camera_contrl (bool on) {
		toggle_Camera.GetComponent<Camera> ().enabled = on;
		toggle_Camera.GetComponent<AudioListener> ().enabled = on;
	}

	public void disable_AudioListener_of_toggle_Camera () {
		toggle_Camera.GetComponent<AudioListener> ().enabled = false;
	}

	public void reset_parameter () {
		// An enlarged tank starts with 3 charges, otherwise 1.
		air_num = totalALL.Car_NO2_open_airNum[chooseCar02.current_showCar] == 1 ? 3 : 1;
		accle_left = 0.0f;
	}
}
