/*
 * Answers the quit-race question. No returns to Show_only_one_scene 6 and unlocks the pause
 * buttons. Yes disables motion blur, enables the NGUI camera's AudioListener and swaps the main
 * camera for the car-showcase camera. It then resets race time, the map camera and the showcase
 * cars, and loads nullForSecne asynchronously.
 */
using UnityEngine;

public class quitGameRaceASk : MonoBehaviour {
	
	public GameObject mapCamera;
	
    public GameObject pause_GameBtn;  
	
	public GameObject mainCamera;

	
	
	public GameObject Camera_NGUI ;
	
	public GameObject Camera_for_showCar;
	
	public GameObject Panel_chooseCar ;
	
	chooseCar02 chooseCar ;
	
	// Use this for initialization
	void Start () {
		
		// Cached once, so Panel_chooseCar must be assigned before Start runs.
		chooseCar = Panel_chooseCar.GetComponent<chooseCar02>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void btn_no_quitGameRace () {
		
        totalALL.has_do_once = false;
        totalALL.Show_only_one_scene = 6;
		
		pause_GameBtn.GetComponent<pauseGameBtn>().reset_showFace ();
	}
	
	void btn_yes_quitGameRace () {
		//====================================
		
	   Camera_NGUI.GetComponent<MotionBlur>().enabled = false;
	   //====================================
					     //END  GAME  RACE===
					    GameObject.FindWithTag ( "carPlayer" ).GetComponent<Acceleration>().disable_AudioListener_of_toggle_Camera();
				
				         AudioListener audios = GameObject.FindWithTag ( "Camera_NGUI" ).GetComponent<AudioListener>() ;
                  audios.enabled = true;
                  Camera_for_showCar.SetActive (true);
                  mainCamera.SetActive (false);
		         //=========================
		         GameObject.FindWithTag ( "sceneControl" ).GetComponent<scene01_control>().reset_gameTime_parameter ();
	   //======================================
		pause_GameBtn.GetComponent<pauseGameBtn>().reset_showFace ();
	   
		totalALL.has_do_once = false;
        totalALL.Show_only_one_scene = 101;
		//======================================
		//Make mapCamera be in default value;
		mapCamera.GetComponent<camerMap1>().Dis_assignValue ();
		
		mapCamera.GetComponent<Camera>().enabled = false;
		
		//=======================
		chooseCar.disable_showCars ();
		
		// The level load comes last, after every reset above has run on the current scene's
		// objects.
		Application.LoadLevelAsync("nullForSecne");		
	}
}
