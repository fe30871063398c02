/*
 * Serializable record of one timed transform sample: position, rotation and scale as nine separate
 * floats plus a time value, all set together by the constructor.
 */
using UnityEngine;
using System;

[Serializable]
public class CarGhostData {
	public float posX;
	public float posY;
	public float posZ;
	public float rotateX;
	public float rotateY;
	public float rotateZ;
	public float scaleX;
	public float scaleY;
	public float scaleZ;
	public float time;
	
	public CarGhostData(float posX, float posY, float posZ, float rotateX, float rotateY, float rotateZ, float scaleX, float scaleY, float scaleZ, float time){
		this.posX = posX;
		this.posY = posY;
		this.posZ = posZ;
		this.rotateX = rotateX;
		this.rotateY = rotateY;
		this.rotateZ = rotateZ;
		this.scaleX = scaleX;
		this.scaleY = scaleY;
		this.scaleZ = scaleZ;
		this.time = time;
	}
}
