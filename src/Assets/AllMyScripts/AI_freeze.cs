/*
 * Pins race cars in place by setting every rigidbody constraint on the five cars tagged AI_car1 to
 * AI_car5 and on the car tagged carPlayer, and frees them again. Each call finds the cars by tag,
 * so all of them must exist whenever a method runs.
 */
using UnityEngine;

public class AI_freeze : MonoBehaviour {

	void Start () {
		freeze_AIcars ();		//AIcars wait on the grid until GO
	}

	public void freeze_AIcars () {
		for (int i = 1; i <= 5; i++)
			GameObject.FindWithTag ("AI_car" + i).GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.FreezeAll;
	}

	public void unfreeze_AIcars () {		//also undoes finishTime_trigger.freeze_AIcars, except for AIcars that have finished this race
		scene01_control scene01_ctrl = GetComponent<scene01_control> ();
		for (int i = 1; i <= 5; i++) {
			// Car tag i reads entry i - 1. A finished car stays frozen, and its respawn controller
			// is left as it is.
			if (scene01_ctrl.AI_car_hasFinish[i - 1])
				continue;
			GameObject AIcar = GameObject.FindWithTag ("AI_car" + i);
			AIcar.GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.None;
			AIcar.GetComponent<AIRespawnController> ().enabled = true;
		}
	}

	public void freeze_All_cars () {
		freeze_AIcars ();
		GameObject.FindWithTag ("carPlayer").GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.FreezeAll;
	}

	public void unfreeze_All_cars () {
		unfreeze_AIcars ();
		unfreeze_player_car ();
	}

	public void unfreeze_player_car () {
		GameObject.FindWithTag ("carPlayer").GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.None;
	}
}
