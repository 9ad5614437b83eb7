using UnityEngine;
using AnimationOrTween;

namespace AnimationOrTween
{
	/// <summary>
	/// Trigger condition -- when is the animation supposed to trigger?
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
	/// Direction causes the animation to call different events on finish.
	/// </summary>

	public enum Direction : int
	{
		/// <summary>
		/// The numeric values give the play direction as a sign: -1 plays backward, 1 plays
		/// forward, and 0 switches to the opposite direction.
		/// </summary>
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}

	/// <summary>
	/// Disable condition -- when is the animation supposed to get disabled?
	/// </summary>

	public enum DisableCondition
	{
		/// <summary>
		/// The sign matches Direction: the animation is disabled after finishing in the direction
		/// with that sign, and 0 never disables it.
		/// </summary>
		DisableAfterReverse = -1,
		DoNotDisable = 0,
		DisableAfterForward = 1,
	}

	/// <summary>
	/// Enable condition -- should the animation be enabled prior to animating?
	/// </summary>

	public enum EnableCondition
	{
		DoNothing,
		EnableThenPlay,
	}
}
