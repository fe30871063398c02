/*
 * Plays the pre-race countdown. After resetParameter, Update steps an index down once per interval
 * of real time, and action shows the matching 3, 2, 1 or start sign with its sound. Along the way
 * it raises flags in Car_btn_contrl at step 1, starts the race-time count at step 0 and lets a
 * pending start boost through at step -1.
 */
using UnityEngine;

public class startMatch : MonoBehaviour {
	
	private float last_timepoint;
	public GameObject startnb3; 
	public GameObject startnb2; 
	public GameObject startnb1;
	public GameObject start;

	public AudioClip audio_nb3;
	public AudioClip audio_nb2;
	public AudioClip audio_nb1;
	public AudioClip audio_start;
	
	public Transform Camera_NGUI;

	private float time_interval = 1.5f;
	/// <summary>
	/// -3 is below the -1 cut-off in Update, so nothing runs until resetParameter sets the index to
	/// 4.
	/// </summary>
	int currentShow_index = -3;
	
	void Start ()
	{
		startnb3.active = false;
		startnb2.active = false;
		startnb1.active = false;
		start.active = false;
		
		last_timepoint = Time.realtimeSinceStartup;
	}

	
	public void resetParameter ()
	{
		startnb3.active = false;
		startnb2.active = false;
		startnb1.active = false;
		start.active = false;
		
		last_timepoint = Time.realtimeSinceStartup;
		time_interval = 1.5f;
		// 4 is one above the first shown step, so the first tick, 1.5 s later, decrements to 3 and
		// shows the "3" sign.
		currentShow_index = 4;
	}
	
	void Update ()
	{
		// After -1, the next tick takes the index to -2, which matches no case in action. From
		// then on Update returns early.
		if (currentShow_index < -1) {
			return;	
		}
		
		float realTimeSinceStartUp = Time.realtimeSinceStartup;
		
		// realtimeSinceStartup ignores Time.timeScale, so the countdown also runs while the game
		// is slowed or paused.
		if (realTimeSinceStartUp > last_timepoint + time_interval) {
			last_timepoint = realTimeSinceStartUp;
			currentShow_index--;
			action(currentShow_index);
			
			if (currentShow_index == 1) {
				Car_btn_contrl.is_can_show_start_danqi = true;
				Car_btn_contrl.check_show_start_danqi = true;
			}
			
			if (currentShow_index == -1 && Car_btn_contrl.can_have_start_danqi) { 
				Car_btn_contrl.can_have_start_danqi = false;
				Acceleration.can__start_danqi_Accelerate = true;
			}	

		}
	}	
	
	private void action( int currentShow_index )
	{	
		switch (currentShow_index) { 
			case 3:
				startnb3.active = true;
				AudioSource.PlayClipAtPoint (audio_nb3, Camera_NGUI.position);
				break;
			case 2:
				startnb3.active = false;
				startnb2.active = true;
				AudioSource.PlayClipAtPoint (audio_nb2, Camera_NGUI.position);
				break;
			case 1:
				startnb2.active = false;
				startnb1.active = true;
				AudioSource.PlayClipAtPoint (audio_nb1, Camera_NGUI.position);
				break;
			case 0:
				startnb1.active = false;
				start.active = true;
				Admob.Instance.setAdviewVisible(false);
				
				// Shortens the next step so the start sign stays up 0.8 s instead of 1.5 s; case
				// -1 restores 1.5 s.
				time_interval = 0.8f;
				scene01_control.canCount_gameTime000 = true;
				AudioSource.PlayClipAtPoint (audio_start, Camera_NGUI.position);
				break;	
			case -1:
				start.active = false;
				time_interval = 1.5f;
				break;
		}
	}
	
}//end of start match
