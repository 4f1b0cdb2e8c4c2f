/*
 * Records audio to a temporary WAV file and hands the result to a callback. StartRecording clamps
 * and stores the pitch and the callback. The private RecordFinished applies the pitch change to
 * the file on a worker thread, then invokes that callback. Disposal only marks the object as
 * disposed.
 */
using GalveVel.Core.Helpers;
using Android.Media;
using Microsoft.Xna.Framework;
using System;
using System.IO;

namespace GalveVel.Core.Media
{
    public partial class AudioRecorder : IDisposable
    {
        #region Instance Fields

        private string _tempRecFilePath;
        private float _pitch;

        private bool _canRecord;
        private bool _hasRecording;

        private Action<float, object> _recordCallback;

        #endregion

        #region Constructor

        public AudioRecorder()
        {
            // Every instance uses the same file name, recording.wav, in the system temp directory.
            _tempRecFilePath = Path.Combine(Path.GetTempPath(), "recording.wav");
            _pitch = 1f;

            _canRecord = false;
        }

        #endregion

        #region Destructor

        ~AudioRecorder()
        {
            this.Dispose(false);
        }

        #endregion

        #region Public Methods - Instance

        public void StartRecording(float maxRecTime, float pitch, Action<float, object> callback)
        {
            if (!_canRecord)
                callback.Invoke(0, null);

            if (IsRecording)
                return;

            // Pitch is clamped to the range 0.5–2, so 3 becomes 2 and 0.2 becomes 0.5; the
            // constructor default is 1.
            _pitch = MathHelper.Clamp(pitch, 0.5f, 2f);
                
            _recordCallback = callback;
        }

        public void StopRecording()
        {
            if (!_canRecord)
                return;

            var isRecording = this.IsRecording;
        }

        #endregion

        #region Methods

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        #region Private Methods - Instance

        private void RecordFinished()
        {
            var duration = 0f;
            object audioData = null;

            _hasRecording = true;

            // With no recording file, the callback gets a zero duration and null data on the
            // calling thread, though _hasRecording has already been set.
            if (!File.Exists(_tempRecFilePath))
            {
                _recordCallback.Invoke(0, null);
                return;
            }

            // The pitch conversion runs first, so the callback fires on the worker thread only
            // after the file has been processed.
            TaskHelper.ExecuteOnWorkerThread(() =>
            {
                AudioConverter.ApplyPitchChange(_tempRecFilePath, _pitch);

                _recordCallback.Invoke(duration, audioData);
            });

        }

        #endregion

        #region Private Methods - Instance

        private bool _disposed;

        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        #endregion
    }
}
