using UnityEngine;

public class itween_scale_btn : MonoBehaviour {
	public float delay = 0.5f;
 	public float speed = 2f;
 	public float time = 1f;
	// Use this for initialization
	void Start () {		
		// ScaleBy multiplies the scale by speed and ping-pongs back; there is no timed destroy, so
		// it loops for the object's lifetime.
		iTween.ScaleBy (gameObject, iTween.Hash (
  		"x", speed, "y", speed, "z", speed, "time", time, "loopType", "pingPong", "delay", delay));
		
	}
	// Update is called once per frame
	void Update () {
	}
}
