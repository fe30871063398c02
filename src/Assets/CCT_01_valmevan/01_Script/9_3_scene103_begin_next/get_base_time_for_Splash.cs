/*
 * Blinks touchScreen_continue on and off every time_interval seconds of real time. It stays
 * visible for the first two intervals, about 1 s by default, because the first switch sets the
 * flag false, which shows it.
 */
using UnityEngine;

public class get_base_time_for_Splash : MonoBehaviour {
	
	private float last_timepoint;
	
	public GameObject touchScreen_continue;
    
	public float time_interval = 0.5f;
	private bool is_Show_first_Picture = true;
	
	void Start ()
	{
		last_timepoint = Time.realtimeSinceStartup;
		
		touchScreen_continue.SetActive (true);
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
		// If the object is destroyed or unassigned, this returns quietly and the timer keeps
		// running.
		if (touchScreen_continue == null) {
			return;
		}
		
		if (!is_show_first_Picture) {
			touchScreen_continue.SetActive (true);
		} else {
			touchScreen_continue.SetActive (false);
		}
	}
}
