/*
 * Drives the player's car by rebuilding its rigidbody velocity each frame. The button methods
 * mostly set flags, and Update turns those into a target speed and rate. It moves the forward
 * speed toward that target, steers by the phone's tilt and keeps the vertical part of velocity.
 * Upgrade levels come from totalALL for the car chosen in chooseCar02. Nothing runs while paused
 * (GameState 555) or while scene01_control.canCount_gameTime000 is false. The throttle and wall
 * flags are static, so every instance shares them.
 */
using UnityEngine;

public class NewDriving : MonoBehaviour {

	public static bool run_into_wall = false;
	public static bool throttle_is_pressed = false;

	public float speedUp = 6.0f;			//m/s per s at level 0 (Car_Torque + Car_Throttle: +8% a level)
	public float maxSpeed = 25.0f;			//m/s at level 0 (Car_MaxSpeed: +10% a level)
	public float brake_speedDown = 20.0f;
	public float turn_speed = 60.0f;		//degrees per s at full tilt

	private bool throttle_back = false;
	private bool runCarType_back = false;		//gear: reverse
	private bool brake_is_pressed = false;
	private int click_count = 0;
	private float click_time = 0.0f;

	private Rigidbody car_rigidbody;
	private Acceleration acceleration;
	private AudioSource motor_sound;

	void Start () {
		car_rigidbody = GetComponent<Rigidbody> ();
		acceleration = GetComponent<Acceleration> ();
		motor_sound = GetComponent<AudioSource> ();
		motor_sound.loop = true;
		motor_sound.Play ();
	}

	private float get_speedUp () {
		int car = chooseCar02.current_showCar;
		// Example: torque 2 and throttle 1 give 6 * (1 + 0.08 * 3) = 7.44 m/s per second.
		return speedUp * (1 + 0.08f * (totalALL.Car_Torque[car] + totalALL.Car_Throttle[car]));
	}

	void Update () {
		if (totalALL.GameState == 555 || !scene01_control.canCount_gameTime000)
			return;

		int car = chooseCar02.current_showCar;
		float top = maxSpeed * (1 + 0.1f * totalALL.Car_MaxSpeed[car]);
		float a = get_speedUp ();
		// Only the forward part of velocity counts as speed, so sideways motion is lost when
		// velocity is rebuilt below.
		float speed = Vector3.Dot (car_rigidbody.velocity, transform.forward);

		if (run_into_wall) {
			run_into_wall = false;
			speed = speed * 0.5f;
		}

		// Later checks win: brake over NO2, NO2 over throttle. Example with top 25 and
		// Car_NO2_Speed 2: NO2 aims at 25 * 1.4 = 35 m/s at twice the rate, and reverse aims at
		// -7.5.
		float target = 0.0f, rate = 2.0f;		//coasting
		if (throttle_is_pressed) {
			target = throttle_back || runCarType_back ? -top * 0.3f : top;
			rate = a;
		}
		if (acceleration.accle_left > 0) {		//NO2
			target = top * (1.3f + 0.05f * totalALL.Car_NO2_Speed[car]);
			rate = a * 2;
		}
		if (brake_is_pressed) {
			target = 0.0f;
			rate = brake_speedDown;
		}
		speed = Mathf.MoveTowards (speed, target, rate * Time.deltaTime);

		// Steering grows with speed up to 10 m/s and flips sign when reversing. A standing car
		// does not turn, and at 5 m/s it turns at half rate.
		transform.Rotate (0, Input.acceleration.x * totalALL.gravity_Rate * turn_speed * Mathf.Clamp (speed / 10, -1, 1) * Time.deltaTime, 0);
		car_rigidbody.velocity = transform.forward * speed + transform.up * Vector3.Dot (car_rigidbody.velocity, transform.up);	//gravity keeps its pull
		motor_sound.pitch = 0.6f + Mathf.Abs (speed) / top;
	}

	void OnCollisionEnter (Collision collision) {
		run_into_wall = true;
	}

	public void ButtonPress_throttle_forward () {
		throttle_is_pressed = true;
	}

	public void ButtonRelease_throttle_forward () {
		throttle_is_pressed = false;
	}

	public void ButtonPress_throttle_back () {
		throttle_is_pressed = true;
		throttle_back = true;
	}

	public void ButtonRelease_throttle_back () {
		throttle_is_pressed = false;
		throttle_back = false;
	}

	public void ButtonPress_brake () {
		brake_is_pressed = true;
	}

	public void ButtonRelease_brake () {
		brake_is_pressed = false;
	}

	public void Button_toggle_runCarType_forward () {
		runCarType_back = false;
	}

	public void Button_toggle_runCarType_back () {
		runCarType_back = true;
	}

	public void Button_click_throttle_Forward () {		//three quick taps: a kick forward
		// A tap within 0.4 s of the previous one adds to the count. A slower tap restarts the
		// count at 1.
		click_count = Time.time - click_time < 0.4f ? click_count + 1 : 1;
		click_time = Time.time;
		if (click_count == 3) {
			click_count = 0;
			car_rigidbody.velocity += transform.forward * get_speedUp ();
		}
	}

	public void Button_accel () {
		// A press during a running boost is ignored and spends nothing.
		if (acceleration.air_num >= 1 && acceleration.accle_left <= 0) {
			acceleration.air_num--;
			acceleration.accle_left = acceleration.accle_Duration;
		}
	}

	public void Button_Reborn () {
		test_box_collider_trigger.is_resetCarPosition = true;		//reposition_Control / test_box_collider_trigger respawn the car
	}

	public void turnDown_motorSound () {
		motor_sound.volume = 0.2f;
		throttle_is_pressed = false;
	}

	public void reset_parameter () {
		throttle_is_pressed = false;
		throttle_back = false;
		runCarType_back = false;
		brake_is_pressed = false;
		run_into_wall = false;
		motor_sound.volume = 1.0f;
	}
}
