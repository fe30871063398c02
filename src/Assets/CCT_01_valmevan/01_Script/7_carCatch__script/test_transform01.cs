/*
 * Test helper. Each frame it copies the yaw of one of three reference objects onto test_Cube,
 * keeping the cube's own pitch and roll, and the A key cycles which reference is used.
 */
using UnityEngine;

public class test_transform01 : MonoBehaviour {
	public GameObject refer_obj01;
	public GameObject refer_obj02;
	public GameObject refer_obj03;
	public GameObject test_Cube;
	public int refer_index;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// A refer_index outside 1 to 3 copies nothing. Pressing A brings 0, 3 or any larger value
		// to 1.
		if (refer_index == 1) { 
			test_Cube.transform.eulerAngles = new Vector3(test_Cube.transform.eulerAngles.x, refer_obj01.transform.eulerAngles.y, test_Cube.transform.eulerAngles.z);	
		} else if (refer_index == 2){
			test_Cube.transform.eulerAngles = new Vector3(test_Cube.transform.eulerAngles.x, refer_obj02.transform.eulerAngles.y, test_Cube.transform.eulerAngles.z);	
		} else if (refer_index == 3){
			test_Cube.transform.eulerAngles = new Vector3(test_Cube.transform.eulerAngles.x, refer_obj03.transform.eulerAngles.y, test_Cube.transform.eulerAngles.z);	
		} 
		
		if (Input.GetKeyDown (KeyCode.A)) {
			refer_index++;
			if (refer_index > 3) {
				refer_index = 1;
			}
		}
		
	}
}
