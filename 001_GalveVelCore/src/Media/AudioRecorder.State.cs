using System;

namespace GalveVel.Core.Media
{
    public partial class AudioRecorder
    {
        #region Properties

        /// <summary>
        /// Recording is never available in this build (_canRecord stays false), so nothing is ever
        /// being recorded.
        /// </summary>
        public bool IsRecording
        {
            get { return false; }
        }

        #endregion
    }
}
