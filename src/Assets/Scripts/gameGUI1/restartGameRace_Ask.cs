/*
 * Handles the restart question and the replay button. No returns to Show_only_one_scene 6. Yes and
 * btn_replay both reset the race through scene01_control and unfreeze the player car. They differ
 * in the scene value they set, 105 or 15, and btn_replay also hides the ad view.
 */
using UnityEngine;

public class restartGameRace_Ask : MonoBehaviour {
	
    public GameObject pause_GameBtn;  
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	void btn_no_reStart_GameRace () {
		
        totalALL.has_do_once = false;
        totalALL.Show_only_one_scene = 6;
		
		// Clears pauseGameBtn.showFace so the pause buttons respond again.
		pause_GameBtn.GetComponent<pauseGameBtn>().reset_showFace ();
	}//==================
	
	void btn_yes_reStart_GameRace () {
		
		totalALL.has_do_once = false;
        totalALL.Show_only_one_scene = 105;
		
		pause_GameBtn.GetComponent<pauseGameBtn>().reset_showFace ();
		
		GameObject.FindWithTag("sceneControl").GetComponent<scene01_control>().Reset_all_things_for_Restart ();
		
		GameObject.FindWithTag("sceneControl").GetComponent<AI_freeze>().unfreeze_player_car ();
		
	}//==================
	
	public void btn_replay () {
		totalALL.has_do_once = false;
        totalALL.Show_only_one_scene = 15;
		GameObject.FindWithTag("sceneControl").GetComponent<scene01_control>().Reset_all_things_for_Restart ();
		GameObject.FindWithTag("sceneControl").GetComponent<AI_freeze>().unfreeze_player_car ();
		Admob.Instance.setAdviewVisible(false);
	}
	
	
}
