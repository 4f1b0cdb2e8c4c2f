using System;

namespace BelsaRel.Kit
{
	/// <summary>
	/// Arguments passed to the handler for the CalibrationFailed event.
	/// </summary>
	public class CalibrationFailedEventArgs : EventArgs
	{
		/// <summary>
		/// Initializes an instance of the <see cref="CalibrationFailedEventArgs"/> class.
		/// </summary>
		public CalibrationFailedEventArgs(Exception e, string message)
		{
			// The exception may be null when a failure has only a message; nothing here checks
			// either argument.
			this.Exception = e;
			this.Message = message;
		}

		/// <summary>
		/// The message produced by a calibration failure.
		/// <para>Primarily used in event handler(s) for debugging and/or error logging purposes.</para>
		/// </summary>
		public string Message
		{
			get;
			private set;
		}

		/// <summary>
		/// An <see cref="System.Exception"/> that was thrown during calibration.
		/// </summary>
		public Exception Exception
		{
			get;
			private set;
		}
	}
}
