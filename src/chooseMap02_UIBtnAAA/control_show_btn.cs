/*
 * Controls the left and right arrow buttons: each public method hides one arrow and shows the
 * other, or shows both.
 */
using UnityEngine;

public class control_show_btn : MonoBehaviour {
	public	GameObject	left_btn;
	public	GameObject	right_btn;

	public void disable_left_btn() {
		left_btn.SetActive(false);
		right_btn.SetActive(true);
	}

	public void disable_right_btn() {
		left_btn.SetActive(true);
		right_btn.SetActive(false);
	}
		
	public void enable_btn() {
		left_btn.SetActive(true);
		right_btn.SetActive(true);
	}
	
	void Start () {
		
	}
	
	void Update () {
		
	}
}
