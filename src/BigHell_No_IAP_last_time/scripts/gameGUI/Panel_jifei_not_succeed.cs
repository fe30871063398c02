using UnityEngine;

public class Panel_jifei_not_succeed : MonoBehaviour {
	
	
	// Use this for initialization
	void Start () {
		
		// The panel removes itself 3 seconds after it first becomes active.
		Destroy(gameObject,3f);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
