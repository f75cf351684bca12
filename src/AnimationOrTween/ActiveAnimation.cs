using UnityEngine;

namespace AnimationOrTween
{
	/// <summary>
	/// Direction in which to play the animation or tween.
	/// </summary>

	public enum Direction
	{
		/// <summary>
		/// Reverse and Forward are opposite signs, and 0 toggles.
		/// </summary>
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}

	/// <summary>
	/// Specify when to disable the panel / game object this animation is attached to.
	/// </summary>

	public enum DisableCondition
	{
		/// <summary>
		/// Uses the same -1, 0 and 1 values as Direction: DisableAfterReverse matches Reverse and
		/// DisableAfterForward matches Forward.
		/// </summary>
		DisableAfterReverse = -1,
		DoNotDisable = 0,
		DisableAfterForward = 1,
	}

	/// <summary>
	/// Specify what to do when the target game object is disabled and an animation is played on it.
	/// </summary>

	public enum EnableCondition
	{
		/// <summary>
		/// Does nothing. Given target game object may be disabled.
		/// </summary>

		DoNothing = 0,

		/// <summary>
		/// Target game object is re-enabled and played.
		/// </summary>

		EnableThenPlay = 1,

		/// <summary>
		/// Target game object's disabled state is ignored.
		/// </summary>

		IgnoreDisabledState = 2,
	}
}
