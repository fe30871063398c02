using UnityEngine;

public class itween_scale : MonoBehaviour {
	public float showTime = 4f;
	
	public float delay = 0.5f;
 	public float speed = 2f;
 	public float time = 1f;	
	// Use this for initialization
	void Start () {		
		// Destroy is scheduled first, so the looping scale runs only until showTime, 4 s by
		// default.
		Destroy (gameObject, showTime);		
		iTween.ScaleBy (gameObject, iTween.Hash (
  		"x", speed, "y", speed, "z", speed, "time", time, "loopType", "pingPong", "delay", delay));		
	}	
	// Update is called once per frame
	void Update () {
	}
}
