namespace AnimationOrTween
{
	/// <summary>
	/// When to trigger a tween or an animation.
	/// </summary>

	public enum Trigger
	{
		/// <summary>
		/// Values are implicit and sequential, so add new members at the end to keep existing
		/// numeric values unchanged.
		/// </summary>
		OnClick,
		OnHover,
		OnPress,
		OnHoverTrue,
		OnHoverFalse,
		OnPressTrue,
		OnPressFalse,
		OnActivate,
		OnActivateTrue,
		OnActivateFalse,

		/// <summary>
		/// Inverse the animation/tween if the selection status changes twice in less than a second.
		/// </summary>

		OnDoubleClick,

		/// <summary>
		/// Play the tween while the object is selected, reverse if deselected.
		/// </summary>

		OnSelect,

		/// <summary>
		/// Play the tween while the object is selected.
		/// </summary>

		OnSelectTrue,

		/// <summary>
		/// Play the tween while the object is deselected.
		/// </summary>

		OnSelectFalse,
	}
}
