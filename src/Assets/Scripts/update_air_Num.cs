using UnityEngine;

public class update_air_Num : MonoBehaviour
{
	UILabel uilabel;
	
	// Use this for initialization
	void Start()
	{
		uilabel = gameObject.GetComponent<UILabel>();	
	}
	
	// Update is called once per frame
	void Update()
	{
		//test if the player car exists
		if(GameObject.FindWithTag("carPlayer"))
		{
			// Skipped while no object has the carPlayer tag, so the label keeps its last value.
			uilabel.text = "" + GameObject.FindWithTag("carPlayer").GetComponent<Acceleration>().air_num;		//the air number of the player car
		}
	}
}
