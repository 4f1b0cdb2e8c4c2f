using System;

namespace GalveVel.Core.UI
{
	// An EventArgs derived custom object to be used in CollectionChange
	// event handler.
	public class CollectionChangeEventArgs : EventArgs
	{
		public CollectionChangeEventArgs(GameControl item, UI.CollectionChange change)
		{
			// Both values are set only here, so handlers see a fixed item and change.
			Item = item;
			Change = change;
		}

		/// <summary>
		/// The control to which changed event has been occurred.
		/// </summary>
		public GameControl Item 
		{
			get;
			private set;
		}

		/// <summary>
		/// The change to which event has been occurred.
		/// </summary>
		public UI.CollectionChange Change
		{
			get;
			private set;
		}
	}
}
