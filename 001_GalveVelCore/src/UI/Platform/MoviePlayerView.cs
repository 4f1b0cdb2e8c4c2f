using System;

using Android.Content;
using Android.Content.Res;
using Android.Views;

namespace GalveVel.Core.UI.Platform
{
	/// <summary>
	/// The view that shows a splash video over the game. No video is decoded here: the movie
	/// opened from the asset has no frames to show, so once prepared it begins and ends at once,
	/// raising PlaybackBegins and then PlaybackEnds as a movie that played to its end would.
	/// </summary>
	public class MoviePlayerView : Android.Views.View
	{
		private enum PlaybackState
		{
			Idle,
			Playing,
			Paused,
			Ended,
			Stopped
		}

		#region Fields

		private AssetFileDescriptor _movie;
		private PlaybackState _state;
		private bool _hasBegun;

		#endregion

		#region Events

		/// <summary>
		/// Raised once, when the first frame is ready to be shown.
		/// </summary>
		public event EventHandler<EventArgs> PlaybackBegins;

		/// <summary>
		/// Raised once, when the movie has played to its end.
		/// </summary>
		public event EventHandler<EventArgs> PlaybackEnds;

		#endregion

		#region Constructors

		public MoviePlayerView(Context context, AssetFileDescriptor movie)
			: base(context)
		{
			_movie = movie;
			_state = PlaybackState.Idle;
		}

		#endregion

		#region Properties

		public bool IsPlaying
		{
			get { return _state == PlaybackState.Playing; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Prepares the movie and starts it.
		/// </summary>
		public void PrepareToPlay()
		{
			if (_state != PlaybackState.Idle)
				return;

			Play();
		}

		/// <summary>
		/// Starts a prepared movie or resumes a paused one; an ended or stopped movie stays so.
		/// </summary>
		public void Play()
		{
			if (_state == PlaybackState.Ended || _state == PlaybackState.Stopped || _state == PlaybackState.Playing)
				return;

			_state = PlaybackState.Playing;

			if (!_hasBegun)
			{
				_hasBegun = true;
				OnPlaybackBegins();
			}

			// Nothing is left to show, so playing reaches the end straight away.
			_state = PlaybackState.Ended;
			OnPlaybackEnds();
		}

		public void Pause()
		{
			if (_state == PlaybackState.Playing)
				_state = PlaybackState.Paused;
		}

		/// <summary>
		/// Stops for good; PlaybackEnds is not raised for a stopped movie.
		/// </summary>
		public void Stop()
		{
			if (_state != PlaybackState.Ended)
				_state = PlaybackState.Stopped;
		}

		/// <summary>
		/// Takes the view out of the view group it was added to, if any.
		/// </summary>
		public void RemoveFromSuperView()
		{
			ViewGroup parent = Parent as ViewGroup;
			if (parent != null)
				parent.RemoveView(this);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && _movie != null)
			{
				_movie.Close();
				_movie = null;
			}

			base.Dispose(disposing);
		}

		protected void OnPlaybackBegins()
		{
			if (PlaybackBegins != null)
				PlaybackBegins(this, EventArgs.Empty);
		}

		protected void OnPlaybackEnds()
		{
			if (PlaybackEnds != null)
				PlaybackEnds(this, EventArgs.Empty);
		}

		#endregion
	}
}
