/*
 * Swaps this object's UITexture picture to one of three digit textures, or hides the object,
 * depending on the number passed to assign_texture. Start caches the texture component.
 */
using UnityEngine;

public class show_number_Control : MonoBehaviour {
	public Texture2D numb_1;
	public Texture2D numb_2;
	public Texture2D numb_3;
	
	private UITexture uiTexture = null;

	// Use this for initialization
	void Start () {
		uiTexture = gameObject.GetComponent<UITexture>();	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void assign_texture (int airNum) {
		// A value of 0 deactivates the object, and only 1 reactivates it. Values 2 and 3 change
		// the texture but keep whatever active state the object had. Any other value does nothing.
		switch (airNum) { 
			case 0:
				gameObject.SetActive (false);
				break;
			case 1:
				gameObject.SetActive (true);
				uiTexture.mainTexture = numb_1;
				break;
			case 2:
				uiTexture.mainTexture = numb_2;
				break;
			case 3:
				uiTexture.mainTexture = numb_3;
				break;
		}
	
	}
}
