/*
 * Builds road pieces by index, pairing each point in obj_transform with a type code in
 * obj_model_TYPe and a created flag in obj_model_created. On the first Update, if
 * need_create_roadModel is set, a coroutine waits briefly and then builds create_From_Index up to
 * create_end_Index. Trigger scripts call create_roadModel_from_Trigger to build descending ranges
 * later. The shared flags keep any index from being built twice across both paths.
 */
using UnityEngine;
using System.Collections;

public class roadModelCreate_new : MonoBehaviour
{
	/// <summary>
	/// Makes the startup check happen only on the first frame, even when need_create_roadModel is
	/// false.
	/// </summary>
	private bool hasdone_Once;

	//how many kinds of prefabs to create
	//*******************************************************
	public GameObject DT_M_8_prefab;
	public GameObject DT_M_16_prefab;
	public GameObject DT_M_32_prefab;
	public GameObject DT_M_64_prefab;

	public GameObject DT_M_32S_prefab;
	public GameObject DT_M_32S_R_prefab;

	public GameObject DT_M_32_90_prefab;
	public GameObject DT_M_48_90_prefab;
	public GameObject DT_M_64_90_prefab;

	public GameObject U_turn_prefab;
	public GameObject DT_Finish_prefab;

	//*******************************************************

	//all transform
	//***************
	public Transform[] obj_transform;
	/// <summary>
	/// Code 0 is the finish piece, and codes 1 to 10 follow the prefab fields above in order from
	/// DT_M_8 to U_turn; any other code places nothing.
	/// </summary>
	public int[] obj_model_TYPe;
	public bool[] obj_model_created;
	//***************
	
	//create from Index to Index
	public int create_From_Index;
	public int create_end_Index;

	/// <summary>
	/// When false, nothing is built at startup, and pieces appear only through
	/// create_roadModel_from_Trigger.
	/// </summary>
	public bool need_create_roadModel=true;
	
	void Start ()
	{
	}
	
	void Update ()
	{	
		if(!hasdone_Once)
		{
			hasdone_Once=true;

			if(need_create_roadModel)
			{
			StartCoroutine(create_roadModel());
			}
		}
	}
	
	IEnumerator create_roadModel()
	{
		yield return new WaitForSeconds(0.005f);
		
		for(int i=create_From_Index;i<=create_end_Index;i++)
		{
			if(!obj_model_created[i])
			{
				obj_model_created[i]=true;
				
				create_from_type(obj_model_TYPe[i],obj_transform[i]);
			}
		}
	}
	
	public void create_roadModel_from_Trigger(int from_Big_start, int to_small_end)
	{
		// Walks downward, inclusive at both ends: 12 to 8 visits 12, 11, 10, 9 and 8. If
		// from_Big_start is below to_small_end, nothing runs.
		for(int i=from_Big_start;i>=to_small_end ;i--)
		{
			if(!obj_model_created[i])
			{
				obj_model_created[i]=true;
				
				create_from_type(obj_model_TYPe[i],obj_transform[i]);
			}
		}
	}
	
	
	
	/// <summary>
	/// The parameter hides the component's own transform; each new piece takes the given point's
	/// position and rotation.
	/// </summary>
	void create_from_type(int model_TYPe,Transform transform)
	{
		switch(model_TYPe)
		{

		case 0:
			Instantiate(DT_Finish_prefab,transform.position,transform.rotation);
			break;
			
		case 1:
			Instantiate(DT_M_8_prefab,transform.position,transform.rotation);
			break;
			
		case 2:
			Instantiate(DT_M_16_prefab,transform.position,transform.rotation);
			break;
			
		case 3:
			Instantiate(DT_M_32_prefab,transform.position,transform.rotation);
			break;
			
		case 4:
			Instantiate(DT_M_64_prefab,transform.position,transform.rotation);
			break;
			
		case 5:
			Instantiate(DT_M_32S_prefab,transform.position,transform.rotation);
			break;

		case 6:
			Instantiate(DT_M_32S_R_prefab,transform.position,transform.rotation);
			break;

		case 7:
			Instantiate(DT_M_32_90_prefab,transform.position,transform.rotation);
			break;

		case 8:
			Instantiate(DT_M_48_90_prefab,transform.position,transform.rotation);
			break;

		case 9:
			Instantiate(DT_M_64_90_prefab,transform.position,transform.rotation);
			break;

		case 10:
			Instantiate(U_turn_prefab,transform.position,transform.rotation);
			break;
			
		}
	}
}
