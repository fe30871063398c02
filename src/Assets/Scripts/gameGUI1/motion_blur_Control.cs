using UnityEngine;

/// <summary>
/// Holds no logic; attaching it changes nothing at runtime.
/// </summary>
public class motion_blur_Control : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
