/*
 * Waits for the first mouse press, then swaps the prompt for a loading indicator, starts loading
 * the next scene in the background and turns on each wheel's rotate_wheel.
 */
using UnityEngine;


public class Splash : MonoBehaviour {
	
	private bool isLoad;
	private AsyncOperation loadAO;
	public  GameObject[] Wheels; 
    public GameObject touchScreen_continue;
    public GameObject loading;
	
	// Use this for initialization
	void  Start () {
	}
	
	// Update is called once per frame
	void  Update () {
		if(Input.GetMouseButtonDown(0)&& !isLoad){
			
			isLoad = true;
			Destroy(touchScreen_continue);
	        loading.SetActive(true);
			loadAO = Application.LoadLevelAsync("scene_firstOK01");
			
			foreach(GameObject g in Wheels){
				g.GetComponent<rotate_wheel>().enabled = true;
			}
		}

	}
}
