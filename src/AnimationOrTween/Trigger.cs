namespace AnimationOrTween
{
	/// <summary>
	/// What will trigger the tween animation.
	/// </summary>

	public enum Trigger
	{
		/// <summary>
		/// Values count up from 0; reordering changes what saved fields mean.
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
		OnDoubleClick,
		OnSelect,
		OnSelectTrue,
		OnSelectFalse,
	}
}
