using System;

namespace GalveVel.Kids.UI
{
	public class PieClickEventArgs : EventArgs
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="PieClickEventArgs"/> class.
		/// </summary>
		/// <param name="index">Index.</param>
		public PieClickEventArgs(int index) {
			Index = index;
		}

		#endregion

		/// <summary>
		/// Set only by the constructor, so handlers cannot change the chosen slice.
		/// </summary>
		public int Index { get; private set; }
	}
}
