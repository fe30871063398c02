/*
 * Groups six byte constants, 0 to 5, naming car ghost actions such as N2O, drift start and end,
 * and reset.
 */
using UnityEngine;

public class CarGhostConst {

	public const byte CAR_GHOST_ACT_NORMAL = 0;
	public const byte CAR_GHOST_ACT_N2O = 1;
	public const byte CAR_GHOST_ACT_START_DRIFT = 2;
	public const byte CAR_GHOST_ACT_END_DRIFT = 3;
	public const byte CAR_GHOST_ACT_N2O_DRIFT = 4;
	public const byte CAR_GHOST_ACT_RESET =5;


}
