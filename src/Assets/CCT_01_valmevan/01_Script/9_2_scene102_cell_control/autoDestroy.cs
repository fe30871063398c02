using UnityEngine;

public class autoDestroy : MonoBehaviour {
	public float showTime = 5f;
	// Use this for initialization
	void Start () {
		// Removes the whole object showTime seconds after Start, 5 by default.
		Destroy (gameObject, showTime);	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
