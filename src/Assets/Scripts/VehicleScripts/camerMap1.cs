/*
 * Gives the same overhead follow, but the target is bound and released from outside through
 * assignValue and Dis_assignValue rather than at Start. The camera therefore stays still until
 * assignValue is called.
 */
using UnityEngine;

public class camerMap1 : MonoBehaviour {
	public Transform target;
	public float distance = 10.0f;
	public float height = 2.5f;
	public float yawAngle = .0f;					
	public float pitchAngle = -2.5f;						
	public float rotationDamping = 3.0f;		
	public float heightDamping = 2.0f;		
	
	[HideInInspector]		
	public float distanceMin = 4.0f;				
	[HideInInspector]		
	public float distanceMax = 30.0f;						

	[HideInInspector]
	public float x = 0.0f;
	[HideInInspector]
	public float y = 0.0f;
	private float currentYawRotationAngle = .0f;	
	private float wantedYawRotationAngle = .0f;		
	private float currentHeight = 0.0f;						
	private float wantedHeight = 0.0f;							
	private float deltaPitchAngle = .0f;	
	
	private Vector3 deltaMovement = new Vector3 (0, 0, 0); 
	private Vector3 oldVelocity = new Vector3 (0, 0, 0);
	private Vector3 deltaVelocity = new Vector3 (0, 0, 0);
	private Vector3 velocity = new Vector3 (0, 0, 0);
	private Vector3 accel = new Vector3 (0, 0, 0);
	private float centrifugalAccel;
	
	[HideInInspector]
	public  Transform myTransform;
	[HideInInspector]
	public  Transform mtarget;
	
	// Use this for initialization
	void  Start () {
	}
	
	// Update is called once per frame
	void  Update () {
	}
	
	void  LateUpdate () {
    if(target){
	   // myTransform is read here, so it must be set together with target, and assignValue sets
	   // both.
	   transform.position = new Vector3(target.position.x, myTransform.position.y, target.position.z);
	   transform.eulerAngles = new Vector3(myTransform.eulerAngles.x,target.eulerAngles.y,myTransform.eulerAngles.z);
    }
	} 
	
	public void assignValue(){
	    // Needs an object tagged carPlayer at call time, otherwise this line throws.
	    target = GameObject .FindWithTag( "carPlayer").GetComponent<Transform>();
	    myTransform = transform;
		
	}
	public void Dis_assignValue(){
		// Clearing target makes the check in LateUpdate skip, leaving the camera where it is.
		target = null;
		myTransform = null;
	}
}
