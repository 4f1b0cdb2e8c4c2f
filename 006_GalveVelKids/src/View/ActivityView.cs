/*
 * Base for activity screens: it wires particle, UI, audio and debug console components into the
 * view's input, update and draw pipelines, builds a board and a message viewer when controls load,
 * and polls a goal check on each update while the view is active. When the check reports an
 * outcome, a millisecond countdown runs down before the failure or success hook fires and
 * particles and sounds are cleared. Helper handlers for actions, effects, messages, sounds and
 * music are created on first access and wrap the view's own systems.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using GalveVel.Core;
using GalveVel.Core.Input;
using GalveVel.Core.Localization;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using GalveVel.Core.Logic;
using GalveVel.Kids.UI;
using GalveVel.Kids.Logic;
using Android.Media;

namespace GalveVel.Kids.View
{
    public abstract class ActivityView : GameView
    {
        /// <summary>
        /// Set by subclasses to end the activity; the default goal check turns it into a success
        /// status.
        /// </summary>
        protected bool _isActivityCompleted;
        private bool _stepByStep;
        private bool _doStep;

        private AnchorBoard _board;

        private CanvasPanel _debugCanvas;

        /// <summary>
        /// Milliseconds to wait after the goal check reports an outcome before the outcome hook
        /// runs; it starts at 1000.
        /// </summary>
        private float _goalDelay;
        private ParticleHandler _particleHandler;
        private MessageHandler _messageHandler;
        private AudioHandler _audioHandler;
        private MusicHandler _musicHandler;

        private MessageViewer _messageViewer;

        private ControlActionHandler _controlHandler;

        private bool _hasBackButton;
        private bool _hasRestartButton;

        #region Constructors

        static ActivityView()
        {

        }

        public ActivityView(GameDirector director)
            : base(director)
        {
            this._isActivityCompleted = false;

            this._goalDelay = 1000;

            this._hasBackButton = true;

            // The restart flag follows the context's debug mode, so it is on only when debug is
            // reported.
            this._hasRestartButton = GameContext.Current.IsDebug;
        }

        #endregion

        #region Properties

        public float GoalDelay
        {
            get { return this._goalDelay; }
            set { this._goalDelay = value; }
        }

        public AnchorBoard Board
        {
            get { return this._board; }
        }

        public ControlActionHandler Actions
        {
            get
            {
                // Created lazily; until this getter runs, Update skips the handler entirely.
                if (this._controlHandler == null)
                {
                    this._controlHandler = new ControlActionHandler();
                }
                return this._controlHandler;
            }
        }

        public ParticleHandler Effects
        {
            get
            {
                // Each handler here is built on first access around the view's own particle, UI or
                // audio system, so repeated reads return the same instance.
                if (this._particleHandler == null)
                    this._particleHandler = new ParticleHandler(this.Particles);
                return this._particleHandler;
            }
        }

        public MessageHandler Messages
        {
            get
            {
                if (this._messageHandler == null)
                    this._messageHandler = new MessageHandler(this.UI);
                return this._messageHandler;
            }
        }

        public AudioHandler Sounds
        {
            get
            {
                if (this._audioHandler == null)
                    this._audioHandler = new AudioHandler(this.Audio);
                return this._audioHandler;
            }
        }

        public MusicHandler Music
        {
            get
            {
                // Sounds and Music wrap the same Audio system in two separate handlers.
                if (this._musicHandler == null)
                    this._musicHandler = new MusicHandler(this.Audio);
                return this._musicHandler;
            }
        }

        public GameDictionary Localization
        {
            // Read from the current context on every access rather than cached, so a replaced
            // dictionary is seen at once.
            get { return GameContext.Current.Dictionary; }
        }

        #endregion

        #region Methods

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            // Components are registered and configured before base.Initialize runs; each pipeline
            // calls its components in the listed order, so in Draw the particles come before the
            // UI and the debug console is last. UI editing is enabled only when debug mode and the
            // Windows platform coincide.
            this.Components.Register<ParticleSystem>()
                .Configure<ParticleSystem>()
                    .Set(x => x.Mode = ParticleSystemMode.ScreenCoordinates)
                    .Set(x => x.Speed = 1.0f)
                    .Set(x => x.Clear())

                .Register<UserInterface>()
                .Configure<UserInterface>()
                    .Set(x => x.IsEditingEnabled = GameContext.Current.IsDebug && GameContext.Current.Platform == "Windows")

                .Register<AudioSystem>()

                .Register<DebugConsole>()
                .Configure<DebugConsole>()
                    .Set(x => x.FontColor = Color.White)
                    .Set(x => x.FontScale = 1)
                    .Set(x => x.IsVisible = false)

                .InPipeline(ViewPipelineType.HandleInput)
                    .Call<UserInterface>()

                .InPipeline(ViewPipelineType.Update)
                    .Call<ParticleSystem>()
                    .Call<UserInterface>()
                    .Call<DebugConsole>()

                .InPipeline(ViewPipelineType.Draw)
                    .Call<ParticleSystem>()
                    .Call<UserInterface>()
                    .Call<AudioSystem>()
                    .Call<DebugConsole>()
                ;

            base.Initialize(controllingPlayer, settings);
        }

        public override void LoadContent()
        {
            base.LoadContent();
        }

        public override void LoadControls()
        {
            // The board comes from the overridable CreateBoard and is added before the message
            // viewer, so the viewer sits later in the control list.
            this._board = this.CreateBoard();
            this._board.ID = "AnchorBoard";
            this.UI.Controls.Add(this._board);

            this._messageViewer = new MessageViewer();
            this._messageViewer.ID = "MessageViewer";
            this._messageViewer.Resize(0, 0); // we need this (for weird reasons related to the library architecture)
            // Three named styles are registered for later messages; info1 fades while the two
            // countdown styles zoom, and all use 0.2 for opening and 0.4 for closing.
            this._messageViewer.AddStyle("info1", new MessageStyle(font: "floraless0", fontScale: 1.4f, fontStyle: FontStyle.Default, fontColor: Color.Black, presentationStyle: PresentationStyle.FadingInOut, openingDuration: 0.2f, closingDuration: 0.4f));
            this._messageViewer.AddStyle("countdown", new MessageStyle(font: "floraless", fontScale: 2.2f, fontStyle: FontStyle.Default, fontColor: Color.Red, presentationStyle: PresentationStyle.ZoomInOut, openingDuration: 0.2f, closingDuration: 0.4f));
            this._messageViewer.AddStyle("countdownPong", new MessageStyle(font: "floraless", fontScale: 1.6f, fontStyle: FontStyle.Default, fontColor: Color.Cyan, presentationStyle: PresentationStyle.ZoomInOut, openingDuration: 0.2f, closingDuration: 0.4f));
            this.UI.Controls.Add(this._messageViewer);

            // Layout runs after both controls exist, so overrides can position them, and before
            // base.LoadControls.
            this.LayoutControls();

            base.LoadControls();
        }

        /// <summary>
        /// Empty hook for subclasses to place their controls.
        /// </summary>
        public virtual void LayoutControls()
        {
        }

        public override void UnloadContent()
        {
            base.UnloadContent();
        }

        public override void Active()
        {
            base.Active();
        }

        public override void Deactive()
        {
            base.Deactive();
        }

        public override void Resume()
        {
            base.Resume();
        }

        public override void Suspend()
        {
            // Any drag in progress on the board is undone before the base suspend logic runs.
            this._board.UndoDragDrop();

            base.Suspend();
        }

        public override void Prepare()
        {
            base.Prepare();
        }

        public override void Close()
        {
            base.Close();
        }

        public override void HandleInput(InputController input)
        {
            GameTime gameTime = GameContext.Current.GameTime;

            base.HandleInput(input);
        }

        public override void Update(GameTime gameTime)
        {
            InputController input = GameContext.Current.Input;

            // Goal checks run only while the view is active, so a view in another state does not
            // count down.
            if (this.ViewState == ViewState.Active)
            {
                GoalStatus status = this.CheckGoalStatus();
                if (status != GoalStatus.ContinuePlaying)
                {
                    // Each update subtracts the elapsed frame time; from 1000 ms at 60 updates per
                    // second of about 16.7 ms, the sum reaches 0 after 60 updates and the hook
                    // fires on the 61st, because the test is strictly below zero.
                    this._goalDelay -= (float)GameContext.Current.GameTime.ElapsedGameTime.TotalMilliseconds;
                    if (this._goalDelay < 0)
                    {
                        switch (status)
                        {
                            case GoalStatus.YouHaveFailed:
                                {
                                    this.YouHaveFailed();
                                }
                                break;

                            case GoalStatus.YouSucceeded:
                                {
                                    this.YouHaveSucceded();
                                }
                                break;
                        }

                        // After either hook, particles and every sound and music track are
                        // cleared.
                        this.Particles.Clear();
                        this.Audio.RemoveAllSoundsAndMusic();
                    }
                }
            }

            // Only a handler already created through Actions is updated.
            if (this._controlHandler != null)
                this._controlHandler.Update(gameTime);

            base.Update(gameTime);
        }

        /// <summary>
        /// Override to supply a different board; LoadControls sets its ID and adds it to the UI.
        /// </summary>
        protected virtual AnchorBoard CreateBoard()
        {
            return new AnchorBoard();
        }


        /// <summary>
        /// Called when the goal delay has run out after a success status; empty by default.
        /// </summary>
        protected virtual void YouHaveSucceded()
        {
        }

        protected virtual void YouHaveFailed()
        {
        }


        /// <summary>
        /// The default check reports success as soon as _isActivityCompleted is set and never
        /// reports failure; override for other rules.
        /// </summary>
        protected virtual GoalStatus CheckGoalStatus()
        {
            if (!this._isActivityCompleted)
                return GoalStatus.ContinuePlaying;
            return GoalStatus.YouSucceeded;
        }

        #endregion

        #region Private Methods

        private void DebugCanvas_Render(object sender, CanvasRenderEventArgs e)
        {
            SpriteBatch spriteBatch = e.SpriteBatch;
            SpriteFont debugFont = GameContext.Current.Fonts["default"];
            float depth = e.RenderDepth;

            GameControl edit = this.UI.EditControl;
            // Nothing is drawn unless a control is being edited.
            if (edit != null)
            {
                Vector2 anchor = this.Board.GetAnchorFromControl(edit);

                string text = string.Format("@{0} = {1}", edit.ID, anchor);
                float scale = 0.85f;

                // The scaled text size is turned into relative units so its negative width and
                // height can offset the bottom-left location before conversion back to screen
                // coordinates.
                Vector2 size = GameUI.ToRelative(debugFont.MeasureString(text) * scale);

                spriteBatch.DrawString(
                    debugFont,
                    text,
                    GameUI.ToAbsolute(
                        GameUI.Location(ViewLocation.LeftBottom, -size.X, -size.Y)),
                    Color.White,
                    scale);
            }
        }

        #endregion
    }
}
