/*
 * Serializable pair of a byte action code and the float time it applies at, both set by the
 * constructor.
 */
using UnityEngine;
using System;

[Serializable]
public class CarGhostControlData {
	/// <summary>
	/// 车的控制命令
	/// </summary>
	public byte carControlAct;
	/// <summary>
	/// 控制的时间点
	/// </summary>
	public float controlTime;

	public CarGhostControlData(byte carControlAct, float controlTime){
		this.carControlAct = carControlAct;
		this.controlTime = controlTime;
	}
}
