using UnityEngine;
using System.Collections;

public class reposition_Control : MonoBehaviour
{
	public Transform my_last_transform;
	public bool is_in_BoxCollider ;
	public bool is_Direction_opposite;
	public bool start_counting_time=true;
	public float opposite_time=10f;
	public float start_opposite_Temp_time=10f;
	public float show_signOF_opposite_time=2f;
	

	// Use this for initialization
	void Start ()
	{
		// Defaults to this object's own transform. Because the field is public, it can be pointed
		// at another respawn point.
		my_last_transform=transform;
	}
	
	// Update is called once per frame
	void Update ()
	{



		//test ReSpawnPlayer when Is_Direction_oppose for too long
		if(is_Direction_opposite && (Time.time-start_opposite_Temp_time)>opposite_time && !test_box_collider_trigger.is_resetCarPosition)
		{
			test_box_collider_trigger.is_resetCarPosition=true;
		}

		//test ReSpawnPlayer when player car fall and out of range
		if(transform.position.y<=-1)
		{
			test_box_collider_trigger.is_resetCarPosition=true;
		}


		// While inside the box collider the request stays set and is only handled after leaving
		// it.
		if (test_box_collider_trigger.is_resetCarPosition && !is_in_BoxCollider)
		{

				// If game time isn't counting, the request is dropped rather than deferred.
				if(!scene01_control.canCount_gameTime000)
				{
					test_box_collider_trigger.is_resetCarPosition=false;
						return;
				}


			// Cleared before starting the coroutine so one request starts only one reposition.
			test_box_collider_trigger.is_resetCarPosition=false;

			StartCoroutine(Example_test_time());

		}



		//test if in is_Direction_opposite show sing_of_opposite_direction
		if (is_Direction_opposite && (Time.time-start_opposite_Temp_time)>show_signOF_opposite_time)
		{
			if(GameObject.FindWithTag("Panel_gameBtn"))
			{
				GameObject.FindWithTag("Panel_gameBtn").GetComponent<Car_btn_contrl>().show_signOF_opposite=true;
			}
		}
		else
		{
			if(GameObject.FindWithTag("Panel_gameBtn"))
			{
				GameObject.FindWithTag("Panel_gameBtn").GetComponent<Car_btn_contrl>().show_signOF_opposite=false;
			}
		}

	}


	//Coroutine wait for a few second and fix position
	IEnumerator Example_test_time()
	{
		
		// The reposition happens 0.25 s later. Only yaw is kept so the car lands upright, 3 units
		// above the saved point with all motion zeroed.
		yield return new WaitForSeconds(0.25f);


			transform.eulerAngles=new Vector3(0,my_last_transform.eulerAngles.y,0);
			Vector3 newPosition= new Vector3(my_last_transform.position.x,my_last_transform.position.y+3,my_last_transform.position.z);
			transform.position=newPosition;
			rigidbody.angularVelocity=Vector3.zero;
			rigidbody.velocity=Vector3.zero;
	}
}
