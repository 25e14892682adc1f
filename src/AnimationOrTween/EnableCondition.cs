using UnityEngine;

namespace AnimationOrTween
{
	/// <summary>
	/// How the disabled state of the widget affects the tween events.
	/// </summary>

	public enum EnableCondition
	{
		/// <summary>
		/// DoNothing is 0, making it the default for unset fields.
		/// </summary>
		DoNothing = 0,
		EnableThenPlay = 1,
		IgnoreDisabledState = 2,
   }
}
