/*
 * Counts ticks of 0.13 s of real time into the static SecondCount, which all instances share. At
 * most one tick counts per frame, so frames longer than the interval lose ticks.
 */
using UnityEngine;

public class get_base_time_New_old_01 : MonoBehaviour {
	
	private float last_timepoint;
	
	public static int SecondCount = 0;

	private float time_interval = 0.13f;
	
	void Start ()
	{
		last_timepoint = Time.realtimeSinceStartup;
	}
	void Update ()
	{
		float realTimeSinceStartUp = Time.realtimeSinceStartup;
		
		if (realTimeSinceStartUp > last_timepoint + time_interval) {
			last_timepoint = realTimeSinceStartUp;
			
			SecondCount++;
		}
	}	
	
}
