/*
 * When an AI car first enters this trigger, it marks that car as respawned in the scene
 * controller's AI_car_hasRespawn array and sets the car's AIRespawnController.timeTillRespawn.
 * Start must run first so that scene01_ctrl is found before any collision arrives.
 */
using UnityEngine;

public class AI_respawnTime_trigger : MonoBehaviour
{
	private scene01_control scene01_ctrl;

	// Use this for initialization
	void Start ()
	{
		scene01_ctrl=GameObject.FindWithTag("sceneControl").GetComponent<scene01_control>();
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	void OnTriggerEnter(Collider other)
	{
		// The tag is read from the collider's root object, so a hit on a child collider counts for
		// its car. The array index is the car number minus one, and the flag stops a repeat entry
		// from setting the timer again. Cars 1 and 2 get 1, and cars 3, 4 and 5 get 2.
		if(other.transform.root.tag=="AI_car1" && !scene01_ctrl.AI_car_hasRespawn[0])
		{
			scene01_ctrl.AI_car_hasRespawn[0]=true;
			GameObject.FindWithTag("AI_car1").GetComponent<AIRespawnController>().timeTillRespawn=1;
		}
		else if(other.transform.root.tag=="AI_car3" && !scene01_ctrl.AI_car_hasRespawn[2])
		{
			scene01_ctrl.AI_car_hasRespawn[2]=true;
			GameObject.FindWithTag("AI_car3").GetComponent<AIRespawnController>().timeTillRespawn=2;
		}
		else if(other.transform.root.tag=="AI_car2" && !scene01_ctrl.AI_car_hasRespawn[1])
		{
			scene01_ctrl.AI_car_hasRespawn[1]=true;
			GameObject.FindWithTag("AI_car2").GetComponent<AIRespawnController>().timeTillRespawn=1;
		}
		else if(other.transform.root.tag=="AI_car4" && !scene01_ctrl.AI_car_hasRespawn[3])
		{
			scene01_ctrl.AI_car_hasRespawn[3]=true;
			GameObject.FindWithTag("AI_car4").GetComponent<AIRespawnController>().timeTillRespawn=2;
		}
		else if(other.transform.root.tag=="AI_car5" && !scene01_ctrl.AI_car_hasRespawn[4])
		{
			scene01_ctrl.AI_car_hasRespawn[4]=true;
			GameObject.FindWithTag("AI_car5").GetComponent<AIRespawnController>().timeTillRespawn=2;
		}
	}
}
