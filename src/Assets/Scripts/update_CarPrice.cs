using UnityEngine;

public class update_CarPrice : MonoBehaviour
{
	
	public GameObject Panel_chooseCar02;
	private chooseCar02 choose_Car02;
	
	UILabel uilabel;
	
	
	
	// Use this for initialization
	void Start()
	{
		uilabel = gameObject.GetComponent<UILabel>();
		
		choose_Car02 = Panel_chooseCar02.GetComponent<chooseCar02>();
	}
	
	// Update is called once per frame
	void Update()
	{
		// Refreshed each frame; current_showCar must be a valid index into carPriceNew.
		uilabel.text = "" + choose_Car02.carPriceNew[chooseCar02.current_showCar];
	}
}
