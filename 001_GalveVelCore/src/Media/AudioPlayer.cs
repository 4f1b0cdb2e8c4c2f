/*
 * Wraps audio playback behind a can-play flag and a stored completion callback. PlayAudio records
 * the callback, and the private PlayFinished invokes it when playback ends.
 */
using GalveVel.Core.Helpers;
using Android.Media;
using System;

namespace GalveVel.Core.Media
{
    public partial class AudioPlayer : IDisposable
    {
        #region Instance Fields

        /// <summary>
        /// Set to false in the constructor; while false, PlayAudio invokes the given callback right
        /// away and StopAudio returns at once.
        /// </summary>
        private bool _canPlay;

        private Action _playCallback;

        #endregion

        #region Constructor

        public AudioPlayer()
        {
            _canPlay = false;
        }

        #endregion

        #region Destructor

        ~AudioPlayer()
        {
            this.Dispose(false);
        }

        #endregion

        #region Public Methods - Instance

        public void PlayAudio(object audioData, Action callback)
        {
            if (!_canPlay)
            {
                if (callback != null)
                    callback.Invoke();
            }

            // A call made while audio is already playing, or with null data, is ignored and leaves
            // the earlier callback in place.
            if (IsPlaying)
                return;

            if (audioData == null)
                return;

            _playCallback = callback;
        }

        public void PlayAudio(object audioData)
        {
            this.PlayAudio(audioData, null);
        }

        public void StopAudio()
        {
            if (!_canPlay)
                return;

            var isPlaying = this.IsPlaying;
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

        /// <summary>
        /// Runs the callback saved by the last accepted PlayAudio call; a null callback is skipped.
        /// </summary>
        private void PlayFinished()
        {
            if (_playCallback != null)
                _playCallback.Invoke();
        }

        #endregion

        #region Private Methods - Instance

        private bool _disposed;

        /// <summary>
        /// Only sets the disposed flag, once; both Dispose() and the finalizer route here.
        /// </summary>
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
