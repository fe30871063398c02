/*
 * Spins the object about world up at rotateSpeed degrees per second.
 */
using UnityEngine;

public class RotateShowCar : MonoBehaviour {
	public		float		rotateSpeed = -10.0f;
	void Start () {
	}
	
	void Update () {
		transform.Rotate(Vector3.up * Time.deltaTime * rotateSpeed, Space.World);
	}
}
