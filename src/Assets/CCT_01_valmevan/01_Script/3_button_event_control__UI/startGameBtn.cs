/*
 * Holds button handlers that change the menu state kept in totalALL's static fields. Starting the
 * game also begins loading the race scene asynchronously and marks loading as in progress.
 */
using UnityEngine;

public class startGameBtn : MonoBehaviour {
	public GameObject Panel_chooseCar;
	public GameObject ALL_game_SOUND;
	public totalALL total_all;
	public GameObject Panel_gameBtn;
	public GameObject Panel_gameStart;
	private void Start () {
		total_all = ALL_game_SOUND.GetComponent <totalALL> ();	
	}
	private void Update () {
	}
	private void Button_startGame () {
		// LoadLevelAsync returns at once, so the flags below are set in the same frame while the
		// load goes on.
		Application.LoadLevelAsync ("CCC_map01_biaozhun_createOK02");
		totalALL.isloading = true;
		totalALL.has_do_once = false;
		totalALL.Show_only_one_scene = 5;
	}
	private void Button_chooseCar () {
		// Every handler clears has_do_once along with setting the new Show_only_one_scene value: 5
		// for the race, 4 for choosing a car and 2 for the menu.
		totalALL.has_do_once = false;
		totalALL.Show_only_one_scene = 4;
	}
	private void Button_backMenu () {
		totalALL.has_do_once = false;
		totalALL.Show_only_one_scene = 2;
	}
}
