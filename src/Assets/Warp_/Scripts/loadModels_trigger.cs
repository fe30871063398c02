/*
 * When the player car's root object first enters this trigger, it asks the roadModelCreate_new on
 * LoadModel_create to build road pieces from index from_Big_start down to to_small_end; has_enter
 * limits this to one request.
 */
using UnityEngine;

public class loadModels_trigger : MonoBehaviour
{
	//component create new from bottom to top
	public GameObject LoadModel_create;
	private roadModelCreate_new roadModel_Create_new;
	
	/// <summary>
	/// Should be at least to_small_end, or the descending loop builds nothing.
	/// </summary>
	public int from_Big_start;
	public int to_small_end;
	
	private bool has_enter;
	
	void Start ()
	{
		roadModel_Create_new=LoadModel_create.GetComponent<roadModelCreate_new>();
	}
	
	void Update ()
	{

	}
	
	void OnTriggerEnter(Collider other)
	{

		if(has_enter)return;

		if(other.transform.root.tag=="carPlayer")
		{
			has_enter=true;
			roadModel_Create_new.create_roadModel_from_Trigger(from_Big_start,to_small_end);
		}
	}
}
