using Android.Views;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using GalveVel.Core;
using GalveVel.Core.UI.Platform;
using GalveVel.Core.Input;

namespace GalveVel.Core.View
{
	/// <summary>
	/// Shows one entry of a splash chain per instance; moving on means exiting this view and
	/// loading a fresh SplashView for position + 1.
	/// </summary>
	public class SplashView : GameView
	{
		/// <summary>
		/// Milliseconds, since it is passed straight to Thread.Sleep; in debug builds it is halved
		/// to 750.
		/// </summary>
		public const float SplashScreenDuration = 1500f;

		/* SplashView private members */

		SplashType _splashType;
		/// <summary>
		/// Index into _splashChain of the entry this instance shows; must be within the array
		/// bounds.
		/// </summary>
		int _position;
		string[] _splashChain;
		/// <summary>
		/// Null when this is the last entry, which is what sends the chain on to the loading
		/// screen.
		/// </summary>
		string _nextSplash;
		/// <summary>
		/// Asset path under the content root, without extension; ".mp4" is appended when the file
		/// is opened.
		/// </summary>
		string _videoToPlay;
		string _speashPicture;
		/// <summary>
		/// Set in LoadContent and cleared in the first Update, so the player view is added to the
		/// root only once.
		/// </summary>
		bool _mustPlayVideo;
		bool _videoHasBeenPlayed;
		bool _isVideoReady;

		MoviePlayerView _videoPlayer;
		/** Initializes a new instance of the SplashView class.
		 * 
		 * @param splashChain The list of splash screens to show to the user at startup.
		 */
		public SplashView(GameDirector director, SplashType type, int position, string[] splashChain)
			: base(director)
		{
			_splashType = type;
			_position = position;
			_splashChain = splashChain;

			// With a null or empty chain nothing is set up, and LoadContent returns early.
			if (_splashChain != null && _splashChain.Length > 0)
			{
				// We check what kind of splash screens we have to show
				if (_splashType == SplashType.Image)
				{
					// Load the first image so we can show it immediately when the game starts
					this._speashPicture = _splashChain[position];
				}
				else if (_splashType == SplashType.Video)
				{
					_videoToPlay = Path.Combine(this.Content.RootDirectory, _splashChain[position]);	
				}

				// Example: with three entries, position 1 sets the next splash to entry 2, and
				// position 2 leaves it null.
				if (_position + 1 < _splashChain.Length)
				{
					_nextSplash = _splashChain[_position + 1];
				}
			}
		}

		public override void LoadContent()
		{
			// Matches the constructor guard, so nothing is slept on or opened for an empty chain.
			if (_splashChain == null || _splashChain.Length == 0)
				return;

			if (_splashType == SplashType.Image)
			{
				// We lock the game for the whole duration of the spashe screens
				// Despite being this class executed in the game loop (in LoadContent method)
				// Thread.Sleep will stop the game loop and the underlying methods triggered up to this point.
				float spashScreenDuration = SplashScreenDuration;
				if (GameContext.Current.IsDebug)
					spashScreenDuration *= .5f; // We shorten the duration of the splash screens just for debugging
				// Blocks the game loop thread itself, so no update, draw or input runs until the
				// sleep ends.
				Thread.Sleep((int)spashScreenDuration);
			}
			else if (_splashType == SplashType.Video)
			{
				// Can only be null if the constructor did not set a video path.
				if (_videoToPlay == null)
				{
					return;
				}
				_mustPlayVideo = true;
				// Opens the asset through the Android asset manager, so the path must be relative
				// to the assets folder.
				_videoPlayer = new MoviePlayerView(Microsoft.Xna.Framework.Game.Activity, Microsoft.Xna.Framework.Game.Activity.Assets.OpenFd(_videoToPlay + ".mp4"))
				{
					LayoutParameters = new ViewGroup.LayoutParams(
						ViewGroup.LayoutParams.MatchParent,
						ViewGroup.LayoutParams.MatchParent
					)
				};
				// Flags the first shown frame; until it fires, Update suppresses the game draw.
				_videoPlayer.PlaybackBegins += (object sender, EventArgs e) => { _isVideoReady = true; };
				// Video end and a skip both set this same flag, which advances the chain in
				// Update.
				_videoPlayer.PlaybackEnds += (object sender, EventArgs e) => { _videoHasBeenPlayed = true; };
				_videoPlayer.PrepareToPlay();
			}

			base.LoadContent();
		}

		public override void UnloadContent()
		{
            // Image splashes have no player to release.
            if (_splashType == SplashType.Image)
                return;

			if (_splashType == SplashType.Video && _videoPlayer != null)
			{
				// Stopped and detached from its parent before Dispose, so no dead view stays in
				// the root view.
				_videoPlayer.Stop();
				_videoPlayer.RemoveFromSuperView();
				_videoPlayer.Dispose();
				_videoPlayer = null;
			}
		}

		public override void Suspend()
		{
			if (_splashType == SplashType.Video)
			{
				// Unlike Resume, this does not check the player for null, so it relies on
				// LoadContent having created it.
				_videoPlayer.Pause();
			}
			base.Suspend();
		}

		public override void Resume()
		{
			if (_splashType == SplashType.Video && _videoPlayer != null)
			{
				_videoPlayer.Play();
			}
			base.Resume();
		}

		public override void HandleInput(InputController input)
		{
			// Skip current video?
			if (_splashType != SplashType.Image)
			{
				PlayerIndex playerIndex;
				// Back/cancel or a tap both skip the current video, but only for non-image
				// splashes.
				if (input.IsMenuCancel(null, out playerIndex))
				{
					this.SkipVideo();
				}

				if (input.HasGestures)
				{
					if (input.Gestures.Any(g => g.GestureType == GestureType.Tap))
						this.SkipVideo();
				}
			}

			base.HandleInput(input);
		}

		public override void Update(GameTime gameTime)
		{
			if (_splashType == SplashType.Image)
			{
				// Are there any other pictures to load?
				if (!string.IsNullOrWhiteSpace(_nextSplash))
				{
					// We manually remove the splash screen from the director.
					Exit();

					// So we can override its content
					GameView nextSplash = new SplashView(this.Director, SplashType.Image, _position + 1, _splashChain);
					// and re-add it to the director so it will be considered the active view for the next game loop.
					ViewLoader.LoadView(this.Director, nextSplash, new ViewSettings()
					{
						Name = "SplashView",
						Index = 99,
						ViewType = ViewType.SplashView,
						IsTopMost = true,
						IsSlowLoading = true
					});
				}
				else
				{
					// Otherwise the game loading process can occur
					Exit(DirectorAction.ShowLoading);
				}
			}
			else if (_splashType == SplashType.Video)
			{
				// The root is the parent of the game's own Android view, taken from the game
				// services.
				ViewGroup rootView = ((Android.Views.View)GameContext.Current.Game.Services.GetService(typeof(Android.Views.View))).Parent as ViewGroup;
                if (_mustPlayVideo)
                {
                    // NOTE: We add the video view in the root view since the the SurfaceView handling the video
                    // cannot be overlapped in the view hierarchy
                    rootView.AddView(_videoPlayer);
                    _mustPlayVideo = false;
                }

                // Advances the chain at most once, on the first update after the video ends or is
                // skipped.
                if (_videoHasBeenPlayed)
                {
                    // Are there any other videos to play?
                    if (!string.IsNullOrWhiteSpace(_nextSplash))
                    {
                        // We manually remove the splash screen from the director.
                        Exit();

                        // So we can override its content
                        GameView nextSplash = new SplashView(this.Director, SplashType.Video, _position + 1, _splashChain);
                        // and re-add it to the director so it will be considered the active view for the next game loop.
                        ViewLoader.LoadView(this.Director, nextSplash, new ViewSettings()
                        {
                            Name = "SplashView",
                            Index = 99,
                            ViewType = ViewType.VideoView,
                            EnabledGestures = GestureType.Tap,
                            IsTopMost = true,
                            IsSlowLoading = true
                        });
                    }
                    else
                    {
                        // Otherwise the game loading process can occur
                        Exit(DirectorAction.ShowLoading, false, true);
                    }
                }                       
				else
				{
					// NOTE: We suppress the game draw until the first video frame is available for display.
					// This guarantees that the user won't see the game, since we want the video to fill all the screen.
					if (!_isVideoReady)
						GameContext.Current.Game.SuppressDraw();
				}
			}

			base.Update(gameTime);
		}

		public override void Draw(GameTime gameTime)
		{
			if (_splashType == SplashType.Video)
			{
				// NOTE: Clearing is needed since since video can have transparency
				GameContext.Current.GraphicsDevice.Clear(Color.White);
			}

			base.Draw(gameTime);
		}

		void SkipVideo()
		{
			// Only raises the same flag as natural playback end; the player is stopped later in
			// UnloadContent.
			_videoHasBeenPlayed = true;
		}
	}
}
