/*
 * Empty component; its Start and Update hooks do nothing.
 */
using UnityEngine;

public class updateMymap : MonoBehaviour {
	void Start () {
	}
	
	void Update () {
	}
}
