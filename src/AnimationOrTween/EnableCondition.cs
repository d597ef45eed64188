namespace AnimationOrTween
{
	/// <summary>
	/// Used with tweens to ensure that the game object is enabled before the tween begins.
	/// NOTE: This property is ignored when the tweens are controlled manually (built-in functionality).
	/// </summary>

	public enum EnableCondition
	{
		/// <summary>
		/// Values are implicit 0, 1, 2; reordering members changes them.
		/// </summary>
		DoNothing,
		EnableThenPlay,
		IgnoreDisabledState,
	}
}
