/*
 * Blinks the lastLap_Tip object while the static NeedShow flag is set. Every time_interval seconds
 * of real time, Update flips the object on or off, and after six flips it clears NeedShow and
 * keeps the object hidden.
 */
using UnityEngine;

public class lastLap_tip : MonoBehaviour {

    public GameObject  lastLap_Tip ;
	
	
	public static bool NeedShow = false;
	
	bool is_Show_first_Picture = true;
	
	public int show_count;
	
	float last_timepoint = 0.0f;
	
	public float time_interval = 0.5f;
	// Use this for initialization
	void Start () {
		
		
        // Real time is used, so the blink keeps its pace even when Time.timeScale is 0.
        last_timepoint = Time.realtimeSinceStartup;		
	}
	
	// Update is called once per frame
	void Update () {
		
		
        if (NeedShow) {
			
			float time_point = Time.realtimeSinceStartup;
			//==============
			 if ( time_point > (last_timepoint + time_interval ) ) {
				 
				 last_timepoint = time_point;
				 
				 show_count ++;
				 
				 is_Show_first_Picture = ! is_Show_first_Picture;
				 
				 auto_toggle_animation(is_Show_first_Picture);
				  
			 }//=====End if 
			 
			 // With the default 0.5 s the six flips take about 3 s (on, off, on, off, on, off),
			 // and is_Show_first_Picture ends back at true for the next run.
			 if (show_count >= 6) {
				 
				 show_count = 0;
				 
				 NeedShow = false;
				 
			 }
			
		}//=========End if NeedShow ================
		 
		
		if( ! NeedShow ) {
		   lastLap_Tip.SetActive ( false );
		}
		
		
	}//##############Update ######################
	
	void auto_toggle_animation(bool is_show_first_Picture){
		
		if ( ! is_show_first_Picture ) {
            lastLap_Tip.SetActive ( true );
		} else{
			lastLap_Tip.SetActive ( false );
		}
		
		
	}//==================end Method================
		 
}
