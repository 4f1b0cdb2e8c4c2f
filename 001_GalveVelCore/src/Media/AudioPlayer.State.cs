using System;

namespace GalveVel.Core.Media
{
    public partial class AudioPlayer
    {
        #region Properties

        /// <summary>
        /// Playback is never available in this build (_canPlay stays false), so nothing is ever
        /// playing.
        /// </summary>
        public bool IsPlaying
        {
            get { return false; }
        }

        #endregion
    }
}
