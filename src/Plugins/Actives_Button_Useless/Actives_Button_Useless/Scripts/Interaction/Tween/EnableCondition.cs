namespace AnimationOrTween
{
	/// <summary>
	/// When a tween is activated, its game object can be enabled. In reality this most often means
	/// making it visible, as objects are usually already active.
	/// </summary>

	public enum EnableCondition
	{
		/// <summary>
		/// DoNothing is 0, so it is what an unset field holds.
		/// </summary>
		DoNothing,
		EnableThenPlay,
	}
}
