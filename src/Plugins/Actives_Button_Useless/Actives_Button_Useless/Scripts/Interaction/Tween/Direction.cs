namespace AnimationOrTween
{
	/// <summary>
	/// Unity stores enum fields as numbers, so keep these explicit values.
	/// </summary>
	public enum Direction
	{
		Reverse  = -1,		// Explicitly play in reverse
		Toggle   =  0,		// Toggle between forward and reverse
		Forward  =  1,		// Explicitly play forward
	}
}
