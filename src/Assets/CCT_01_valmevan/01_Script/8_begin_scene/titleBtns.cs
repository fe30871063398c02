/*
 * Title-screen button handlers. Starting the game clears totalALL.has_do_once and sets the scene
 * state to 2, the same value Button_backMenu in startGameBtn uses.
 */
using UnityEngine;

public class titleBtns : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
	}
	void Update () {
		
	}
	private void btn_startGame () {
		totalALL.has_do_once = false;
		totalALL.Show_only_one_scene = 2;
	}
	private void btn_helpGame () {
	}
	private void btn_quitGame () {
	}	
}
