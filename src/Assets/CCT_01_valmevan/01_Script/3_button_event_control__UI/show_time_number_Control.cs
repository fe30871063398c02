/*
 * Shows one decimal digit: assign_texture sets the mainTexture of the cached UITexture to the
 * matching one of ten assigned digit textures. The reference is fetched in Start, so it is still
 * null before this object has started.
 */
using UnityEngine;

public class show_time_number_Control : MonoBehaviour {
	public Texture2D numb_0;
	public Texture2D numb_1;
	public Texture2D numb_2;
	public Texture2D numb_3;
	public Texture2D numb_4;
	public Texture2D numb_5;
	public Texture2D numb_6;
	public Texture2D numb_7;
	public Texture2D numb_8;
	public Texture2D numb_9;
	
	private UITexture uiTexture = null;

	// Use this for initialization
	void Start () {
		uiTexture = gameObject.GetComponent<UITexture>();	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void assign_texture (int Num) {
		// Only 0 to 9 match a case. Other values, such as 10 or -1, leave the current texture
		// unchanged, so a multi-digit number needs one instance per digit.
		switch (Num) { 
			case 0:
				uiTexture.mainTexture = numb_0;
				break;
			case 1:
				uiTexture.mainTexture = numb_1;
				break;
			case 2:
				uiTexture.mainTexture = numb_2;
				break;
			case 3:
				uiTexture.mainTexture = numb_3;
				break;
			case 4:
				uiTexture.mainTexture = numb_4;
				break;
			case 5:
				uiTexture.mainTexture = numb_5;
				break;
			case 6:
				uiTexture.mainTexture = numb_6;
				break;
			case 7:
				uiTexture.mainTexture = numb_7;
				break;
			case 8:
				uiTexture.mainTexture = numb_8;
				break;
			case 9:
				uiTexture.mainTexture = numb_9;
				break;	
					
		}
	
	}
}
