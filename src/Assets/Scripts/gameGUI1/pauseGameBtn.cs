/*
 * Handles the in-race pause menu buttons, using the static showFace flag as a lock. Opening the
 * main-menu question, the restart question or the setup panel sets it, and while it is true those
 * buttons and Button_back_to_Game return at once. reset_showFace, Button_return_from_Setup and
 * other scripts clear it.
 */
using UnityEngine;

public class pauseGameBtn : MonoBehaviour {
	
	
	public GameObject Panel_gameSetup;
	
	public GameObject Panel_chooseMap02;
	
    public GameObject Gravity_UIScrollBar ;
	
	
	public static bool showFace = false;
		
	public void reset_showFace() {
		showFace = false;
	}
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void Button_back_to_Game () {
		if (showFace) {
		   return;
		}
		//=======================
	   GameObject.FindWithTag("sceneControl").GetComponent<AI_freeze>().unfreeze_All_cars();
       totalALL.GameState = 1 ; 
		totalALL.has_do_once = false;
		totalALL.Show_only_one_scene = 15;
		
	}//=======================
	
	public void Button_back_to_MainMenu() {
		if (showFace) {
		   return;
		}
		//=======================
		totalALL.has_do_once = false;
		totalALL.Show_only_one_scene = 7;
		
		showFace = true;
		
	}//=======================
	
	public void  Button_to_restart_Ask () {
		if (showFace) {
		   return;
		}
		//=======================
		totalALL.has_do_once = false;
		totalALL.Show_only_one_scene = 107;
		showFace = true;
		
	}//=======================
	
	
	public void Button_to_Setup() {
		
		if (showFace) {
		   return;
		}
		//============================
        Panel_chooseMap02.SetActive(true);		
		Panel_gameSetup.SetActiveRecursively(true);
		
		Panel_gameSetup.GetComponent<gameSetup>().resetParameter ();
		
		showFace = true;
		
	}//=======================
	
	public void Button_return_from_Setup () {
		
		
		showFace = false;
		
		Panel_chooseMap02.SetActive(false);
		Panel_gameSetup.SetActiveRecursively(false);
		
		// Maps scrollValue from 0..1 to a gravity rate from 0.2 to 2.0; for example, 0.5 gives (90
		// + 20) / 100 = 1.1.
		totalALL.gravity_Rate = ( Gravity_UIScrollBar.GetComponent<UIScrollBar>().scrollValue * 180 + 20)/100;
		
		PlayerPrefs.SetFloat("gravity_Rate",totalALL.gravity_Rate);
		
		PlayerPrefs.SetInt("SpecialEffects",totalALL.SpecialEffects);
		
		// Writes the gravity rate and SpecialEffects values to disk.
		PlayerPrefs.Save();
		
		Panel_gameSetup.GetComponent<gameSetup>().resetParameter ();
	}//=======================
}
