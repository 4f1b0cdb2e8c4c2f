using System;

namespace BelsaRel.Kit
{
	/// <summary>
	/// Arguments to be passed to a value changed event handler.
	/// </summary>
	public class ValueChangedEventArgs : EventArgs
	{
		/// <summary>
		/// Initializes an instance of the <see cref="ValueChangedEventArgs"/> class.
		/// </summary>
		public ValueChangedEventArgs(int oldRawValue, int newRawValue, float oldValue, float newValue)
		{
			// Raw values and linearized values are stored as given, with no range check against
			// the 0 to 1 range described below.
			this.OldRawValue = oldRawValue;
			this.NewRawValue = newRawValue;
			this.OldValue = oldValue;
			this.NewValue = newValue;
		}

		/// <summary>
		/// Gets the previous raw microphone value, typically between 0 and 32768.
		/// </summary>
		public int OldRawValue
		{
			get;
			private set;
		}

		/// <summary>
		/// Gets the new raw microphone value, typically between 0 and 32768.
		/// </summary>
		public int NewRawValue
		{
			get;
			private set;
		}

		/// <summary>
		/// Gets the previous, linearized microphone value, between 0 and 1.
		/// </summary>
		public float OldValue
		{
			get;
			private set;
		}

		/// <summary>
		/// Gets the new, linearized microphone value, between 0 and 1.
		/// </summary>
		public float NewValue
		{
			get;
			private set;
		}
	}
}
