/*
 * Plays one video full screen and then hands control back to the play view. When the video
 * completes or the user skips it, the play view's update and draw are re-enabled and the player
 * either advances to the next level or ends the level. Timing uses two millisecond countdowns
 * decremented by frame time: an enter delay before playback starts and an exit delay after it
 * finishes. A null video name loads nothing, sets both delays to zero and finishes on the first
 * Update. The video is loaded through a private ContentManager, which UnloadContent unloads and
 * disposes together with the player.
 */
using System;
using System.Linq;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Audio;

using GalveVel.Core;
using GalveVel.Core.View;
using GalveVel.Core.Input;
using GalveVel.Core.Logic;
using GalveVel.Core.UI;
using GalveVel.Core.Store;

using GalveVel.Kids.Logic;

namespace GalveVel.Kids.View
{
    /// <summary>
    /// Its state moves from waiting, to playing, to played; any tap or the cancel input jumps
    /// straight to played.
    /// </summary>
    public class VideoView : GameView
    {
        /// <summary>
        /// Null means no video; LoadContent, Draw and Update all branch on this.
        /// </summary>
        string _videoToPlay;
        /// <summary>
        /// True from LoadContent until Play is called, so playback starts at most once.
        /// </summary>
        bool _mustPlayVideo;

        /// <summary>
        /// Once set it stays true, and every later Update counts down the exit delay.
        /// </summary>
        bool _videoHasBeenPlayed;

        bool _goToNextLevel;
        /// <summary>
        /// Both delays are milliseconds. They are reduced by ElapsedGameTime each Update and
        /// trigger when they drop below zero.
        /// </summary>
        float _enterDelay;
        float _exitDelay;

        /// <summary>
        /// Kept separate from base.Content so that unloading it frees only the video.
        /// </summary>
        ContentManager _content;

        VideoPlayer _videoPlayer;
        Video _video;

        public VideoView(GameDirector director, string video, bool goToNextLevel)
            : base(director)
        {
            _videoToPlay = video;
            _goToNextLevel = goToNextLevel;
            if (_videoToPlay == null)
            {
                _enterDelay = 0;
                _exitDelay = 0;
            }
            else
            {
                // With a video, playback waits about 300 ms; at 16.7 ms per frame that is 18
                // frames before the player starts.
                _enterDelay = 300;
                _exitDelay = 100;
            }
        }

        public override void LoadContent()
        {
            if (_videoToPlay == null)
                return;

            _mustPlayVideo = true;

            // It shares the game's services and base.Content's root directory, so the video name
            // resolves like other content.
            _content = new ContentManager(this.Director.Game.Services, base.Content.RootDirectory);

            _videoPlayer = new VideoPlayer();

            _video = _content.Load<Video>(_videoToPlay);

            base.LoadContent();
        }

        public override void UnloadContent()
        {
            if (_videoPlayer != null)
            {
                // The player is stopped before it is disposed; the private content is then
                // unloaded and released.
                _videoPlayer.Stop();
                _videoPlayer.Dispose();
            }

            if (_content != null)
            {
                _content.Unload();
                _content.Dispose();
                _content = null;
            }
        }

        public override void Resume()
        {
            if (_videoPlayer != null)
            {
                _videoPlayer.Resume();
            }

            base.Resume();
        }

        public override void Suspend()
        {
            // Zeroing the enter delay means the first Update after resuming drives it below zero,
            // so playback logic runs without waiting the full delay again.
            _enterDelay = 0;

            if (_videoPlayer != null)
            {
                _videoPlayer.Pause();
            }

            base.Suspend();
        }

        public override void HandleInput(InputController input)
        {
            PlayerIndex playerIndex;
            if (input.IsMenuCancel(null, out playerIndex))
            {
                // Cancel input and taps both only mark the video as played; playback keeps running
                // until UnloadContent stops it.
                this.SkipVideo();
            }

            if(input.HasGestures)
            {
                // Any tap among this frame's gestures skips, whatever its position.
                if (input.Gestures.Any(g => g.GestureType == GestureType.Tap))
                {
                    this.SkipVideo();
                }
            }

            base.HandleInput(input);
        }

        public override void Update(GameTime gameTime)
        {
            _enterDelay -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
            if (_enterDelay < 0)
            {
                if (_videoToPlay == null)
                {
                    // With no video, the exit delay is set to -1, so the subtraction below keeps
                    // it negative and the view leaves in this same Update.
                    _exitDelay = -1;
                    _videoHasBeenPlayed = true;
                }
                else
                {
                    // The first frame past the enter delay with a stopped player starts playback,
                    // with looping turned off.
                    if (_mustPlayVideo &&
                        _videoPlayer.State == MediaState.Stopped)
                    {
                        _videoPlayer.IsLooped = false;
                        _videoPlayer.Play(_video);
                        _mustPlayVideo = false;
                    }
                    else if (!_mustPlayVideo &&
                        _videoPlayer.State == MediaState.Stopped)
                    {
                        // A Stopped state after playback has been started counts as finished.
                        _videoHasBeenPlayed = true;
                    }
                }
                if (_videoHasBeenPlayed)
                {
                    // Single requires exactly one view of type Play and throws if there is none or
                    // more than one; the cast also needs it to be a PlayView.
                    PlayView playView = (PlayView)this.Director.Views.Single(v => v.ViewType == ViewType.Play);
                    playView.SuppressUpdate = false;
                    playView.SuppressDraw = false;
                    // Example: with the 100 ms exit delay and 16.7 ms frames, the delay drops
                    // below zero on about the sixth Update after the video is marked played.
                    _exitDelay -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                    if (_exitDelay < 0)
                    {
                        // The constructor's flag picks between advancing the player's level and
                        // exiting with EndLevel.
                        if (_goToNextLevel)
                        {
                            Player player = GameContext.Current.Player as Player;
                            player.GoToNextLevel();
                        }
                        else
                        {
                            this.Exit(DirectorAction.EndLevel);
                        }
                    }
                }
            }

            base.Update(gameTime);
        }

        public override void Draw(GameTime gameTime)
        {
            // Without a video nothing is drawn, and base.Draw is skipped too.
            if (_videoToPlay == null)
                return;

            SpriteBatch spriteBatch = GameContext.Current.SpriteBatch;
            Viewport viewport = GameContext.Current.GraphicsDevice.Viewport;
            Vector2 screenSize = new Vector2(viewport.Width, viewport.Height);

            spriteBatch.Begin(SpriteSortMode.BackToFront, BlendState.AlphaBlend);
            // A black full-screen rectangle is drawn every frame, before and behind the video.
            spriteBatch.DrawRectangle(new Rectangle(0, 0, viewport.Width, viewport.Height), Color.Black);
            spriteBatch.End();

            if (_enterDelay < 0)
            {
                Texture2D videoView = null;
                // The texture is read only while the player is not stopped; otherwise only the
                // black fill shows.
                if (_videoPlayer.State != MediaState.Stopped)
                {
                    videoView = _videoPlayer.GetTexture();
                }

                if (videoView != null)
                {
                    Vector2 texSize = new Vector2(videoView.Width, videoView.Height);
                    Vector2 designSize = new Vector2(1024, 640); // 16:10
                    // The screen is divided by the 1024x640 design size per axis, and the texture
                    // is scaled uniformly by Max of that result. For a 1280x720 screen the ratios
                    // are 1.25 and 1.125.
                    float scale = (screenSize / designSize).Max();

                    spriteBatch.Begin(SpriteSortMode.BackToFront, BlendState.Opaque);
                    // Using half the texture size as the origin and half the screen as the
                    // position centres the scaled video, so any overflow is cropped equally on
                    // both sides.
                    spriteBatch.Draw(videoView, screenSize * 0.5f, videoView.Bounds, Color.White, 0, texSize * 0.5f, scale, SpriteEffects.None, 0);
                    spriteBatch.End();
                }
            }


            base.Draw(gameTime);
        }

        /// <summary>
        /// It only marks the video as played; the play view is restored and the exit countdown runs
        /// in the following Updates.
        /// </summary>
        void SkipVideo()
        {
            _videoHasBeenPlayed = true;
        }
    }
}
