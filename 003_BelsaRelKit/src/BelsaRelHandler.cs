using System;



namespace BelsaRel.Kit
{
	/// <summary>
	/// A handler for BelsaRel data and functionality that works on all platforms.
	/// </summary>
	public abstract class BelsaRelHandler : IDisposable
	{
		/// <summary>
		/// Provides a method with which to alert other parties that the volume level has changed notably.
		/// </summary>
		protected void OnAudioInputChanged()
		{
			// Copying the event into a local first would keep a handler removed on another thread
			// from causing a null call.
			if (this.AudioInputChanged != null)
				this.AudioInputChanged(this, EventArgs.Empty);
		}

		/// <summary>
		/// Calculate the pressure value based on a volume value.
		/// </summary>
		/// <param name="volume">The volume.</param>
		/// <returns>The pressure value.</returns>
		protected float CalcPressure(float volume)
		{
			// Volumes above 1 fall through every branch and give exactly 1; a volume at or below 0
			// lands in the first segment and clamps to 0.
			float pressure = 0;
			if (volume <= 0.02f)
			{
				// Example: a volume of 0.01 maps halfway along 0 to 0.02, giving 0.0555.
				pressure = BelsaRelHandler.NormalizeData(volume, 0, 0.02f, 0, 0.111f);
			}
			else if (volume <= 0.05f)
			{
				pressure = BelsaRelHandler.NormalizeData(volume, 0.03f, 0.05f, 0.111f, 0.232f);
			}
			else if (volume <= 0.12f)
			{
				pressure = BelsaRelHandler.NormalizeData(volume, 0.06f, 0.12f, 0.23f, 0.385f);
			}
			else if (volume <= 0.3f)
			{
				pressure = BelsaRelHandler.NormalizeData(volume, 0.13f, 0.3f, 0.385f, 0.538f);
			}
			else if (volume <= 0.6f)
			{
				pressure = BelsaRelHandler.NormalizeData(volume, 0.31f, 0.6f, 0.538f, 0.692f);
			}
			else if (volume <= 0.7f)
			{
				pressure = BelsaRelHandler.NormalizeData(volume, 0.61f, 0.7f, 0.692f, 0.846f);
			}
			else if (volume <= 1)
			{
				pressure = BelsaRelHandler.NormalizeData(volume, 0.71f, 1, 0.888f, 1);
			}
			else
				pressure = 1;
			return pressure;
		}

		/// <summary>
		/// Normalize a value where piecewise functions break each line segment into its own normalized range.
		/// </summary>
		/// <param name="x">The value to normalize.</param>
		/// <param name="a">The minimum value of range x.</param>
		/// <param name="b">The maximum value of range x.</param>
		/// <param name="c">The desired minimum value of the output range.</param>
		/// <param name="d">The desired maximum value of the output range.</param>
		/// <returns>A normalized value.</returns>
		protected static float NormalizeData(float x, float a, float b, float c, float d)
		{
			// Linear map of x from [a, b] onto [c, d]; for x = 0.5, a = 0, b = 1, c = 0, d = 1 it
			// returns 0.5. If a equals b, the float division yields infinity or NaN rather than
			// throwing.
			float output = (((d - c) * (x - a))/(b - a)) + c;
			// The lower and upper clamps assume c is not greater than d; with c above d, the
			// second clamp overrides the first and returns d.
			if (output < c)
				output = c;
			if (output > d)
				output = d;
			return (output);
		}

		/// <summary>
		/// Occurs when BelsaRel's volume changed.
		/// </summary>
		public event EventHandler AudioInputChanged;


		/// <summary>
		/// Initializes BelsaRelHandler.
		/// </summary>
		public abstract void Init();

        /// <summary>
        /// Tells whether or not the microphone is plugged in.
        /// </summary>
        /// <returns>true if the microphone is connected, and false if it is not.</returns>
		public abstract bool IsPenConnected();

        /// <summary>
        /// Conveys that the pen has been connected.
        /// </summary>
	    public abstract void Connected();

        /// <summary>
        /// Conveys that the pen has been disconnected.
        /// </summary>
	    public abstract void Disconnected();

        /// <summary>
        /// Conveys that Calibration has been started.
        /// </summary>
	    public abstract void CalibrationStarted();

        /// <summary>
        /// Conveys that Calibration has finished.
        /// </summary>
	    public abstract void CalibrationFinished();

        /// <summary>
        /// Releases the resources being used by the <see cref="BelsaRelHandler"/>.
        /// </summary>
		public abstract void Dispose();

        /// <summary>
        /// Maps a raw microphone reading to 0 to 1, taking the calibrated minimum as the zero
        /// point. calibrationMaxValue must be nonzero, or the divisions produce infinity or NaN.
        /// </summary>
        public float Linearize(int micValue, int calibrationMinValue, int calibrationMaxValue)
        {

            // Example: micValue 16384 with calibrationMaxValue 32768 gives a volume of 0.5.
            float volume = (float)micValue / calibrationMaxValue;
            float temp = (float)calibrationMinValue / calibrationMaxValue;
            float pressure = CalcPressure(volume);
            float zero = CalcPressure(temp);
            // The pressure is rescaled so that the calibrated minimum's pressure maps to 0 and
            // full pressure maps to 1.
            return NormalizeData(pressure, zero, 1, 0, 1);
        }
	}
}
