/*
 * Checkpoint trigger placed along the track. Each box reads its order value from its object name,
 * and while a car stays inside, it updates that car's progress value and lap count in
 * scene01_control. This covers the player and AI_car1 to AI_car5. For the player it also tells
 * reposition_Control whether the car is inside a box, whether it faces against the box's direction
 * and which box it last left. When the static is_resetCarPosition flag is raised, it puts the car
 * back on the box. References are looked up on the first Update, and OnTriggerStay ignores
 * contacts before that.
 */
using UnityEngine;
using System.Collections;

public class test_box_collider_trigger : MonoBehaviour {
	/// <summary>
	/// This flag is static and shared by all boxes. The first box that finds the player inside
	/// after the flag is raised clears it and performs the reset, so only one box moves the car.
	/// </summary>
	public static bool is_resetCarPosition = false;	
	
	public string tag = "myCar";
	public int index;
	private scene01_control scene01_Ctrl;
	private float rotate_speed = 25f;
	/// <summary>
	/// Order value of this box along the track, parsed from its name in Start and compared with a
	/// car's stored value.
	/// </summary>
	public int boxTrigger_value;
	/// <summary>
	/// Marks the lap-line box; only a box with this set starts lap 1 or adds a lap.
	/// </summary>
	public bool check_lap_add;
	private bool hasDo_once;

	private reposition_Control rePosi_contrl;
	public GameObject test_Car;
	private Rigidbody car_rigidbody;

	/// <summary>
	/// The storage used depends on the root object's tag. The player uses
	/// scene01_control.player_Current_lap and player_already_Value, and AI_car1 to AI_car5 use
	/// slots 0 to 4 of the AI arrays; only the player's lap change updates the lap label.
	/// </summary>
	private void check_CurrentValue_and_lap_Add ( Collider other ) {
		if (other.gameObject.transform.root.tag == "carPlayer") {
			
			// The first pass over the lap box moves a car from lap 0 to lap 1. Other boxes do
			// nothing while the lap is 0.
			if (scene01_control.player_Current_lap == 0 && check_lap_add) {
				scene01_Ctrl.player_already_Value = boxTrigger_value;
				scene01_control.player_Current_lap = 1;
			} else if (scene01_control.player_Current_lap >= 1) {
				// A lap counts only if the stored value has reached
				// totalALL.lap_add_need_already_Value before the car touches the lap box. The lap
				// box then resets the stored value to its own.
				if (scene01_Ctrl.player_already_Value >= totalALL.lap_add_need_already_Value && check_lap_add) {
					scene01_Ctrl.player_already_Value = boxTrigger_value;
					scene01_control.player_Current_lap++;
					scene01_Ctrl.check_show_current_Lap_label ();
				}		
				// The stored value moves to this box only when the box lies less than 35 above it.
				// With 100 stored, a box of 120 sets 120, and a box of 50 sets 50. A box of 200 is
				// ignored because 100 > 165 is false, so jumping more than 35 ahead is not
				// recorded.
				if (scene01_Ctrl.player_already_Value > boxTrigger_value - 35) {
					scene01_Ctrl.player_already_Value = boxTrigger_value;
				}
			}
		}
	
		//info of AI car: #1
		if (other.gameObject.transform.root.tag == "AI_car1") {
			if (scene01_Ctrl.AI_Current_lap [0] == 0 && check_lap_add) {
				scene01_Ctrl.AI_Current_already_Value [0] = boxTrigger_value;
				scene01_Ctrl.AI_Current_lap [0] = 1;
			} else if (scene01_Ctrl.AI_Current_lap [0] >= 1) {
				if (scene01_Ctrl.AI_Current_already_Value [0] >= totalALL.lap_add_need_already_Value && check_lap_add) {
					scene01_Ctrl.AI_Current_already_Value [0] = boxTrigger_value;
					scene01_Ctrl.AI_Current_lap [0]++;
				}
				if (scene01_Ctrl.AI_Current_already_Value [0] > boxTrigger_value - 35) {
					scene01_Ctrl.AI_Current_already_Value [0] = boxTrigger_value;
				}
			}
		}
		
		//info of AI car: #2
		if (other.gameObject.transform.root.tag == "AI_car2") {
			if (scene01_Ctrl.AI_Current_lap [1] == 0 && check_lap_add) {
				scene01_Ctrl.AI_Current_already_Value [1] = boxTrigger_value;
				scene01_Ctrl.AI_Current_lap [1] = 1;
			} else if (scene01_Ctrl.AI_Current_lap [1] >= 1) {
				if (scene01_Ctrl.AI_Current_already_Value [1] >= totalALL.lap_add_need_already_Value && check_lap_add) {
					scene01_Ctrl.AI_Current_already_Value [1] = boxTrigger_value;
					scene01_Ctrl.AI_Current_lap [1]++;
				}
				if (scene01_Ctrl.AI_Current_already_Value [1] > boxTrigger_value - 35) {
					scene01_Ctrl.AI_Current_already_Value [1] = boxTrigger_value;
				}
			}
		}
		
		//info of AI car: #3
		if (other.gameObject.transform.root.tag == "AI_car3") {
			if (scene01_Ctrl.AI_Current_lap [2] == 0 && check_lap_add) {
				scene01_Ctrl.AI_Current_already_Value [2] = boxTrigger_value;
				scene01_Ctrl.AI_Current_lap [2] = 1;
			} else if (scene01_Ctrl.AI_Current_lap [2] >= 1) {
				if (scene01_Ctrl.AI_Current_already_Value [2] >= totalALL.lap_add_need_already_Value && check_lap_add) {
					scene01_Ctrl.AI_Current_already_Value [2] = boxTrigger_value;
					scene01_Ctrl.AI_Current_lap [2]++;
				}
				if (scene01_Ctrl.AI_Current_already_Value [2] > boxTrigger_value - 35) {
					scene01_Ctrl.AI_Current_already_Value [2] = boxTrigger_value;
				}
			}
		}
		
		//info of AI car: #4
		if (other.gameObject.transform.root.tag == "AI_car4") {
			if (scene01_Ctrl.AI_Current_lap [3] == 0 && check_lap_add) {
				scene01_Ctrl.AI_Current_already_Value [3] = boxTrigger_value;
				scene01_Ctrl.AI_Current_lap [3] = 1;
			} else if (scene01_Ctrl.AI_Current_lap [3] >= 1) {
				if (scene01_Ctrl.AI_Current_already_Value [3] >= totalALL.lap_add_need_already_Value && check_lap_add) {
					scene01_Ctrl.AI_Current_already_Value [3] = boxTrigger_value;
					scene01_Ctrl.AI_Current_lap [3]++;
				}
				if (scene01_Ctrl.AI_Current_already_Value [3] > boxTrigger_value - 35) {
					scene01_Ctrl.AI_Current_already_Value [3] = boxTrigger_value;
				}
			}
		}
		
		//info of AI car: #5
		if (other.gameObject.transform.root.tag == "AI_car5") {
			if (scene01_Ctrl.AI_Current_lap [4] == 0 && check_lap_add) {
				scene01_Ctrl.AI_Current_already_Value [4] = boxTrigger_value;
				scene01_Ctrl.AI_Current_lap [4] = 1;
			} else if (scene01_Ctrl.AI_Current_lap [4] >= 1) {
				if (scene01_Ctrl.AI_Current_already_Value [4] >= totalALL.lap_add_need_already_Value && check_lap_add) {
					scene01_Ctrl.AI_Current_already_Value [4] = boxTrigger_value;
					scene01_Ctrl.AI_Current_lap [4]++;
				}
				if (scene01_Ctrl.AI_Current_already_Value [4] > boxTrigger_value - 35) {
					scene01_Ctrl.AI_Current_already_Value [4] = boxTrigger_value;
				}
			}
		}
		
	}
	
	// Use this for initialization
	void Start ()
	{
		// Skips the first 14 characters of the object name and parses the rest. A 14-character
		// prefix followed by 120 gives 120; a shorter name or a non-numeric tail throws.
		boxTrigger_value = int.Parse (name.Substring (14, name.Length - 14));
	}
	
	private void initial_parameter ()
	{
		scene01_Ctrl = GameObject.FindWithTag ("sceneControl").GetComponent<scene01_control> ();
		test_Car = GameObject.FindWithTag ("carPlayer");
		if (test_Car != null) {
			car_rigidbody = test_Car.GetComponent<Rigidbody> ();
		}
		rePosi_contrl = GameObject.FindWithTag ("carPlayer").GetComponent<reposition_Control> ();

	}
	
	// Update is called once per frame
	void Update ()
	{	
		// hasDo_once also serves as the ready flag that OnTriggerStay checks.
		if (hasDo_once == false) {
			hasDo_once = true;
			initial_parameter ();
		}	
	}


	private void OnTriggerStay (Collider other) {
		if (hasDo_once == false) {
			return;
		}
		if (other.gameObject.transform.root.tag == "carPlayer") {
			if (is_resetCarPosition) {
				is_resetCarPosition = false;		
				StartCoroutine (Example_test_time ());
			}			
			rePosi_contrl.is_in_BoxCollider = true;		
		}
		
		
		if (other.gameObject.transform.root.tag == "carPlayer") {
			// Compares the facing of the collider's parent with this box's forward axis. Above 100
			// degrees, the car counts as driving the wrong way.
			float angleValue = Vector3.Angle (other.gameObject.transform.parent.forward, transform.forward);
			
			if (angleValue > 100f && angleValue <= 180f) {
				rePosi_contrl.is_Direction_opposite = true;
				// start_counting_time works as a latch: the wrong-way start time is taken only on
				// the first frame of facing backwards, and the latch re-arms once the car faces
				// forward again.
				if (rePosi_contrl.start_counting_time) {
					rePosi_contrl.start_counting_time = false;
					rePosi_contrl.start_opposite_Temp_time = Time.time;	
				}
			} else {
				rePosi_contrl.is_Direction_opposite = false;
				rePosi_contrl.start_counting_time = true;
			}
		}	
		

		check_CurrentValue_and_lap_Add (other);
	}	
	
	
	IEnumerator Example_test_time ()
	{
		// Waits 0.25 s, then places the car 3 units above this box, turned to the box's yaw with
		// pitch and roll cleared.
		yield return new WaitForSeconds(0.25f);
		
		test_Car.transform.eulerAngles = new Vector3 (0, transform.eulerAngles.y, 0);
				
		Vector3 newPosition = new Vector3 (transform.position.x, transform.position.y + 3f, transform.position.z);
		test_Car.transform.position = newPosition;
		
		if (car_rigidbody != null) {
			// Clearing both velocities stops the car from keeping its speed or spin after the
			// move. This step is skipped if no Rigidbody was found at lookup.
			car_rigidbody.angularVelocity = Vector3.zero;
			car_rigidbody.velocity = Vector3.zero;
		}
			
	}
	
	
	private void OnTriggerExit (Collider other) {
		// OnTriggerExit can fire before the first Update has looked up the references, and this
		// check returns in that case.
		if (rePosi_contrl == null) {
			return;
		}
		if (other.gameObject.transform.root.tag == "carPlayer") {
			rePosi_contrl.is_in_BoxCollider = false;
			rePosi_contrl.my_last_transform = transform;
		}	
	}
}
