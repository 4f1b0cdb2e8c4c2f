using Android.Media;

using Microsoft.Xna.Framework.Input;

namespace BelsaRel.Kit
{
	/// <summary>
	/// A default handler for BelsaRel data and functionality on Android. Note that BelsaRel performance is highly device dependent.
	/// </summary>
	public class AndroidBelsaRelHandler : BelsaRelHandler
	{
		/// <summary>
		/// Initializes an instance of BelsaRelHandler.
		/// </summary>
		public AndroidBelsaRelHandler()
		{
		}

		/// <summary>
		/// Initializes BelsaRelHandler.
		/// </summary>
		public override void Init()
		{
		}

        /// <summary>
        /// Every member of this handler is empty, and this method always reports that no pen is
        /// connected, so callers never see a connection or calibration on Android through this
        /// class.
        /// </summary>
        public override bool IsPenConnected()
        {
            return false;
        }

        public override void Connected()
        {
        }

        public override void Disconnected()
        {
        }

        public override void CalibrationStarted()
        {
        }

        public override void CalibrationFinished()
        {
        }

        /// <summary>
		/// Releases the resources being used by the <see cref="BelsaRelHandler"/>.
		/// </summary>
		public override void Dispose()
		{
		}

	}
}
