namespace AnimationOrTween
{
	/// <summary>
	/// Which direction to animate a tween when triggered.
	/// </summary>

	public enum Direction
	{
		/// <summary>
		/// Forward and Reverse are +1 and -1; Toggle is 0, meaning neither.
		/// </summary>
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}
}
