using UnityEngine;

/// <summary>
/// Any collider entering the trigger consumes this pickup and adds one air charge to the player
/// car.
/// </summary>
public class cube_accelerate : MonoBehaviour
{
	Acceleration accel;   //获取小车script adjust in Account
	
	// Use this for initialization
	void  Start ()
	{
		accel = GameObject.FindWithTag("carPlayer").GetComponent<Acceleration>();
	}
	
	// Update is called once per frame
	void  Update ()
	{
		
	}
	
	void OnTriggerEnter (Collider other)
	{
		//destory
		Destroy(gameObject);
		
		// Destroy is deferred to the end of the frame, so this increment still runs.
		accel.air_num ++;
				
	}
}
