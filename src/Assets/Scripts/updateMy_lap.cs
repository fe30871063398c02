/*
 * Caches this GameObject's UILabel in uilabel at start; Update does nothing.
 */
using UnityEngine;

public class updateMy_lap : MonoBehaviour {

	public UILabel uilabel;

	void Start () {
		uilabel = gameObject.GetComponent<UILabel>();
	}

	void Update () {
	}

}
