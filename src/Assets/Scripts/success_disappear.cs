using UnityEngine;
using System.Collections;

public class success_disappear : MonoBehaviour
{
	private bool do_once = false;
	public float showtime = 2.5f;
	
	// Use this for initialization
	void Start()
	{
		
	}
	
	// Update is called once per frame
	void Update()
	{
		// One hide timer per activation; do_once clears only after the timer hides the object.
		if(do_once == false && gameObject.activeSelf)
		{
			do_once = true;
			StartCoroutine(Example_test_time());
		}
	}
	
	
	IEnumerator Example_test_time()
	{
		yield return new WaitForSeconds(showtime);
		
		gameObject.SetActiveRecursively(false);
		do_once = false;
	}
}
