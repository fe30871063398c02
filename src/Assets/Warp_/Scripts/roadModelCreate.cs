/*
 * Instantiates road-piece prefabs at the points listed in obj_transform, choosing each prefab by
 * the type code at the same index in obj_model_TYPe. obj_model_created marks each index once it is
 * handled, so the startup coroutine and create_opposite never place the same piece twice. On the
 * first Update, a coroutine waits briefly and then builds the inclusive range create_From_Index to
 * create_end_Index. create_opposite builds fixed index ranges on request. The three arrays run in
 * parallel and must cover every index that is used.
 */
using UnityEngine;
using System.Collections;

public class roadModelCreate : MonoBehaviour
{
	/// <summary>
	/// Lets Update start the build coroutine only on the first frame.
	/// </summary>
	private bool hasdone_Once;

	//how many kinds of prefabs to create
	//*******************************************************
	public GameObject style1_3lanes_base_prefab;//	//straight3lanes has one no starting straight lines in between
	public GameObject style1_2lanes_base_prefab;//	//straight2lanes has no starting straight lines in between
	public GameObject style1_3lanes_curve_30degrees_prefab;
	public GameObject style1_3lanes_curve_15degrees_prefab;
	public GameObject style1_2lanes_curve_30degrees_prefab;
	public GameObject style1_2lanes_curve_15degrees_prefab;
	public GameObject fade_2_to_3lanes_prefab;
	//*******************************************************

	//all transform
	//***************
	public Transform[] obj_transform;
	/// <summary>
	/// Codes 1 to 7 pick the prefabs above in declaration order; any other code places nothing.
	/// </summary>
	public int[] obj_model_TYPe;
	/// <summary>
	/// Each flag is set before its piece is instantiated and is shared by both creation paths.
	/// </summary>
	public bool[] obj_model_created;
	//***************
	
	//create from Index to Index
	public int create_From_Index;
	/// <summary>
	/// Inclusive upper bound; both bounds must be valid indices in all three arrays.
	/// </summary>
	public int create_end_Index;

	void Start ()
	{
	}
	
	void Update ()
	{	
		if(!hasdone_Once)
		{
			hasdone_Once=true;
			
			StartCoroutine(create_roadModel());
		}
	}
	
	IEnumerator create_roadModel()
	{
		// Waits at least 0.005 seconds, so the build happens on a later frame than the one that
		// started it.
		yield return new WaitForSeconds(0.005f);
		
		// Example: From 0 to end 3 visits 0, 1, 2 and 3, skipping any index already marked.
		for(int i=create_From_Index;i<=create_end_Index;i++)
		{
			if(!obj_model_created[i])
			{
				obj_model_created[i]=true;
				
				create_from_type(obj_model_TYPe[i],obj_transform[i]);
			}
		}
	}
	
	
	public void create_opposite(int part_number)
	{
		// Part numbers other than 1 to 4 do nothing.
		switch(part_number)
		{
			//part5
			//*******************************
		case 1:
			// This loop runs once, for index 68 only, so case 1 needs arrays of at least 69
			// entries; cases 2 and 3 likewise handle only 67 and 66.
			for(int i=68;i>67 ;i--)
			{
				if(!obj_model_created[i])
				{
					obj_model_created[i]=true;
					
					create_from_type(obj_model_TYPe[i],obj_transform[i]);
				}
			}
			break;
			//################################
			
			//part3
			//*******************************
		case 2:
			for(int i=67;i>66 ;i--)
			{
				if(!obj_model_created[i])
				{
					obj_model_created[i]=true;
					
					create_from_type(obj_model_TYPe[i],obj_transform[i]);
				}
			}
			break;
			//################################
			
			//part2
			//*******************************
		case 3:
			for(int i=66;i>65 ;i--)
			{
				if(!obj_model_created[i])
				{
					obj_model_created[i]=true;
					
					create_from_type(obj_model_TYPe[i],obj_transform[i]);
				}
			}
			break;
			//################################
			
			//part1
			//*******************************
		case 4:
			// Covers indices 65 down to 10.
			for(int i=65;i>9 ;i--)
			{
				if(!obj_model_created[i])
				{
					obj_model_created[i]=true;
					
					create_from_type(obj_model_TYPe[i],obj_transform[i]);
				}
			}
			break;
			//################################
		}
	}
	
	
	/// <summary>
	/// The parameter named transform hides the component's own transform inside this method; each
	/// new piece takes the given point's position and rotation.
	/// </summary>
	void create_from_type(int model_TYPe,Transform transform)
	{
		switch(model_TYPe)
		{
		case 1:
			Instantiate(style1_3lanes_base_prefab,transform.position,transform.rotation);
			break;
			
		case 2:
			Instantiate(style1_2lanes_base_prefab,transform.position,transform.rotation);
			break;
			
		case 3:
			Instantiate(style1_3lanes_curve_30degrees_prefab,transform.position,transform.rotation);
			break;
			
		case 4:
			Instantiate(style1_3lanes_curve_15degrees_prefab,transform.position,transform.rotation);
			break;
			
		case 5:
			Instantiate(style1_2lanes_curve_30degrees_prefab,transform.position,transform.rotation);
			break;
			
		case 6:
			Instantiate(style1_2lanes_curve_15degrees_prefab,transform.position,transform.rotation);
			break;
			
		case 7:
			Instantiate(fade_2_to_3lanes_prefab,transform.position,transform.rotation);
			break;
		}
	}
}
