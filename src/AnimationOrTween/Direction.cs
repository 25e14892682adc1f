using UnityEngine;

namespace AnimationOrTween
{
	/// <summary>
	/// Tween's playback direction. Forward is the tween's beginning to end,
	/// Reverse is end back to the beginning, and Toggle is based on where
	/// the tween currently is (will reverse if the tween is at the end, and
	/// play forward if it's at the beginning).
	/// </summary>

	public enum Direction
	{
		/// <summary>
		/// The sign follows playback: -1 runs backward, 1 forward, and 0 depends on position.
		/// </summary>
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}
}
