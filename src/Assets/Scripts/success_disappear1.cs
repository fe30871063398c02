/*
 * Each time the object becomes active, Update starts one coroutine that hides it after showtime
 * seconds and then clears do_once, so the next activation starts the timer again.
 */
using UnityEngine;
using System.Collections;

public class success_disappear1 : MonoBehaviour
{
	private bool do_once = false;
	private float showtime = 2.5f;
	
	// Use this for initialization
	void Start()
	{
		
	}
	
	// Update is called once per frame
	void Update()
	{
		if(do_once == false && gameObject.activeSelf)
		{
			do_once = true;
			print("do_once11111111");
			StartCoroutine(Example_test_time());
		}
	}
	
	
	IEnumerator Example_test_time()
	{
		yield return new WaitForSeconds(showtime);
		gameObject.SetActiveRecursively(false);
		
		print("do_once2222222");
		do_once = false;
	}
}
