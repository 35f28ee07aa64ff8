using System;
using UnityEngine;

namespace AnimationOrTween
{
	/// <summary>
	/// What to do if the tween component is disabled when the Play() function is called.
	/// </summary>

	public enum EnableCondition
	{
		/// <summary>
		/// Order matters: values are implicit, starting at 0.
		/// </summary>
		DoNothing,
		EnableThenPlay,
		
		/// <summary>
		/// Still declared for compatibility; it takes implicit value 2.
		/// </summary>
		[Obsolete("If you changed the animation, you probably want to use PlayTween() after setting up the component.")]
		IgnoreDisabledState,
	}
}
