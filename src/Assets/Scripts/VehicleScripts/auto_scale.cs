/*
 * Makes an object pulse by alternating growing and shrinking scale tweens between limits derived
 * from its starting size. reset stops the pulse and restores the original scale.
 */
using UnityEngine;
using System.Collections;

public class auto_scale : MonoBehaviour {
	
	private float min_limit;
	private float max_limit;
	
	public float size_limit=0.85f;
	public Vector3 original_scale = new Vector3(0.6365523f,0.6365523f,0.6365523f);
	Vector3 scale_bigger = new Vector3(1.03f,1.03f,1.03f);
	Vector3 scale_smaller = new Vector3(0.97f,0.97f,0.97f);
	public float time = 0.03f;
	private byte scaleType = 1;
	
	void Start () {
		float temporary = transform.localScale.x;
		min_limit = temporary    *  size_limit;
		// With a start scale of 1 and size_limit 0.85, the scale swings between 0.85 and about
		// 1.18.
		max_limit = temporary/   size_limit;
		scaleType = 1;
	}
	
	void Update () {
		if (scaleType == 1){
			iTween.ScaleBy(gameObject, scale_bigger,time);
		if ( transform.localScale.x >=  max_limit ){
			scaleType = 2;
			}
		}
		
		if (scaleType == 2){
			iTween.ScaleBy(gameObject, scale_smaller,time);
			if(transform.localScale.x <= min_limit){
				scaleType = 1;
			}
		}		
	}
	
	public void reset(){
		scaleType = 1;
		if (gameObject.activeSelf){
		// Coroutines cannot start on an inactive object, so an inactive one keeps its current
		// scale.
		StartCoroutine(reset_scale());
		}
	}
	
	
	
	private IEnumerator  reset_scale () {
		yield return new WaitForSeconds(0.25f);
		transform.localScale = original_scale;
	}
}
