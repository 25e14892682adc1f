using UnityEngine;

namespace AnimationOrTween
{
	/// <summary>
	/// Whether the object will be disabled after the animation or tween has finished playing.
	/// </summary>

	public enum DisableCondition
	{
		/// <summary>
		/// Values mirror Direction: 1 disables after forward, -1 after reverse.
		/// </summary>
		DoNotDisable = 0,
		DisableAfterForward = 1,
		DisableAfterReverse = -1,
	}
}
