using System;

using Android.Content;
using Android.Content.Res;
using Android.Media;
using Android.Views;

namespace GalveVel.Core.UI.Platform
{
    /// <summary>
    /// Native video view that plays one video asset with an Android MediaPlayer. PlaybackBegins is
    /// raised when the video starts and PlaybackEnds when it reaches its end.
    /// </summary>
    public class MoviePlayerView : SurfaceView
    {
        #region Events

        public event EventHandler<EventArgs> PlaybackBegins;
        public event EventHandler<EventArgs> PlaybackEnds;

        #endregion

        #region Members

        private AssetFileDescriptor _video;
        private MediaPlayer _player;
        private bool _isPrepared;
        /// <summary>
        /// Set by PrepareToPlay and Play, so a video that finishes preparing later starts at once.
        /// </summary>
        private bool _playWhenPrepared;

        #endregion

        #region Constructors

        public MoviePlayerView(Context context, AssetFileDescriptor video)
            : base(context)
        {
            _video = video;

            _player = new MediaPlayer();
            _player.Prepared += (sender, e) =>
            {
                _isPrepared = true;
                if (_playWhenPrepared)
                    this.StartPlayback();
            };
            _player.Completion += (sender, e) =>
            {
                this.OnPlaybackEnds();
            };
        }

        #endregion

        #region Methods

        /// <summary>
        /// Loads the video and starts it as soon as it is ready.
        /// </summary>
        public void PrepareToPlay()
        {
            _playWhenPrepared = true;
            _player.SetDataSource(_video);
            _player.PrepareAsync();
        }

        public void Play()
        {
            if (_isPrepared)
                this.StartPlayback();
            else
                _playWhenPrepared = true;
        }

        public void Pause()
        {
            _playWhenPrepared = false;
            if (_isPrepared && _player.IsPlaying)
                _player.Pause();
        }

        public void Stop()
        {
            _playWhenPrepared = false;
            if (_isPrepared)
                _player.Stop();
            _isPrepared = false;
        }

        /// <summary>
        /// Takes the view out of its parent, if it has one.
        /// </summary>
        public void RemoveFromSuperView()
        {
            var parent = this.Parent as ViewGroup;
            if (parent != null)
                parent.RemoveView(this);
        }

        protected void OnPlaybackBegins()
        {
            if (this.PlaybackBegins != null)
                this.PlaybackBegins(this, EventArgs.Empty);
        }

        protected void OnPlaybackEnds()
        {
            if (this.PlaybackEnds != null)
                this.PlaybackEnds(this, EventArgs.Empty);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _player.Release();
                _video.Close();
            }

            base.Dispose(disposing);
        }

        private void StartPlayback()
        {
            _player.Start();
            this.OnPlaybackBegins();
        }

        #endregion
    }
}
