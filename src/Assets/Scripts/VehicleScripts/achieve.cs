using UnityEngine;

public class achieve : MonoBehaviour {
	public  float showTime = 2.5f;
	// Use this for initialization
	void  Start () {
		// The object removes itself showTime seconds after it starts, 2.5 s by default.
		Destroy(gameObject,showTime);
	}
	
	// Update is called once per frame
	void  Update () {
	}
}
