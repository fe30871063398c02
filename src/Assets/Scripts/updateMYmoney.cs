using UnityEngine;

public class updateMYmoney : MonoBehaviour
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
		// Rewritten every frame so the label tracks the shared balance.
		uilabel.text = "" + totalALL.your_money;
	}
}
