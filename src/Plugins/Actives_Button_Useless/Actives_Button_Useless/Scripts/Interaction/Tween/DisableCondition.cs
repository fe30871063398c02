/*
 * Chooses when a tween disables its object; the values -1, 0 and 1 line up with Direction's.
 */
namespace AnimationOrTween
{
	public enum DisableCondition
	{
		DisableAfterReverse = -1,
		DoNotDisable = 0,
		DisableAfterForward = 1,
	}
}
