/*
 * Runs the same blink as get_base_time_New for a single pair: left_01 and left_02 alternate every
 * time_interval seconds of real time. left_01 stays shown for the first two intervals because
 * false selects it.
 */
using UnityEngine;

public class get_base_time_New_changeName : MonoBehaviour {
	
	private float last_timepoint;
	
	public GameObject left_01;
	public GameObject left_02;
	
	
	/// <summary>
	/// Public, so a value set in the inspector replaces 0.3.
	/// </summary>
	public float time_interval = 0.3f;
	private bool is_Show_first_Picture = true;
	
	void Start ()
	{
		last_timepoint = Time.realtimeSinceStartup;
		left_01.SetActive (true);
		left_02.SetActive (false);
	}
	void Update ()
	{
		float realTimeSinceStartUp = Time.realtimeSinceStartup;
		
		if (realTimeSinceStartUp > last_timepoint + time_interval) {
			last_timepoint = realTimeSinceStartUp;
			
			is_Show_first_Picture = !is_Show_first_Picture;
			auto_toggle_animation (is_Show_first_Picture);
		}
	}	
	
	private void auto_toggle_animation (bool is_show_first_Picture)
	{
		if (!is_show_first_Picture) {
			left_01.SetActive (true);
			left_02.SetActive (false);
		} else {
			left_01.SetActive (false);
			left_02.SetActive (true);
		}
	}
}
