using UnityEngine;

public class update_need_money : MonoBehaviour {
	
	UILabel uilabel;
	public int useType = 1;
	
	// Use this for initialization
	void Start () {
		uilabel = gameObject.GetComponent<UILabel> ();
	}
	
	// Update is called once per frame
	void Update () {
		
		// Rewritten every frame so the label follows the static values. A useType other than 1 or
		// 2 leaves the text unchanged.
		switch (useType) {
		    case 1:
				uilabel.text = "" + totalALL.jifei_need_money +" 元";
				break;
			case 2:
				uilabel.text = "" + totalALL.jifei_between_add +"金币?";
				break;
		}
		
		
	}
}
