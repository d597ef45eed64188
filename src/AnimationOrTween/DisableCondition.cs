namespace AnimationOrTween
{
	/// <summary>
	/// Used with tweens to ensure that the game object is properly disabled after the tween has run its course.
	/// </summary>

	public enum DisableCondition
	{
		/// <summary>
		/// Signs match Direction: -1 reverse, 1 forward, 0 never disables.
		/// </summary>
		DisableAfterReverse = -1,
		DoNotDisable = 0,
		DisableAfterForward = 1,
	}
}
