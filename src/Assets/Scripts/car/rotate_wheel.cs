using UnityEngine;

public class rotate_wheel : MonoBehaviour {
	
	public float rotateSpeed=10;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Turns about local Z at rotateSpeed degrees per second, e.g. 10°/s, at any frame rate.
		transform.Rotate(Vector3.forward*Time.deltaTime*rotateSpeed,Space.Self);
		
		
	}
}
