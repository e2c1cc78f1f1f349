namespace AnimationOrTween
{
	/// <summary>
	/// Direction that the animation will play in.
	/// </summary>

	public enum Direction
	{
		/// <summary>
		/// Forward and Reverse are +1 and -1, so a direction can act as a sign; Toggle is zero.
		/// </summary>
		Forward	= 1,
		Reverse	= -1,
		Toggle	= 0,
	}

	/// <summary>
	/// Describes what kind of action will trigger a tween.
	/// </summary>

	public enum Trigger
	{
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

	/// <summary>
	/// What to do if the target game object is currently disabled?
	/// </summary>

	public enum EnableCondition
	{
		DoNothing,
		EnableThenPlay,
	}

	/// <summary>
	/// What to do with the target game object once the tween has finished?
	/// </summary>

	public enum DisableCondition
	{
		/// <summary>
		/// Values match Direction's signs: -1 after reverse, 1 after forward.
		/// </summary>
		DisableAfterReverse	= -1,
		DoNotDisable		= 0,
		DisableAfterForward	= 1,
	}
}
