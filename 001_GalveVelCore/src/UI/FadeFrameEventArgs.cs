using System;

namespace GalveVel.Core.UI
{
	/// <summary>
	/// Tells a FadingComplete handler at which end the fade stopped.
	/// </summary>
	public class FadeFrameEventArgs : EventArgs
	{
		public FadeFrameState State { get; set; }
	}
}
