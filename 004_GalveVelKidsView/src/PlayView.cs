/*
 * Supplies the shared behaviour of the kids' game screens, leaving subclasses to add a goal check
 * and their own layout. The constructor fixes a display scale that maps a 1024x640 design area
 * onto the viewport. The anchor helpers turn offsets from the viewport centre, given in design
 * units, into the UI's relative coordinates, so every layout call depends on that scale.
 * LoadContent loads per-chapter atlas and sound banks into a resource context whose name is shared
 * statically, plus hint and background textures. LoadControls builds the HUD, and Prepare lays it
 * out before the subclass's LayoutControls. Each Update runs a drag-and-drop state machine over
 * the active control, then polls CheckGoalStatus and, after a delay, advances or leaves the level.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalveVel.Core.UI;
using GalveVel.Core;
using GalveVel.Core.View;
using GalveVel.Core.Render;
using GalveVel.Core.Helpers;
using GalveVel.Core.Input;
using GalveVel.Core.Logic;
using System.IO;

using GalveVel.Core.Localization;
using GalveVel.Core.Audio;
using GalveVel.Kids.UI;
using GalveVel.Kids.Logic;

namespace GalveVel.Kids.View
{
    // Base class for Interactive Game View
    // Have to take care of:
    // - BackgroundImage
    // - BackgroundMusic
    // - HintImage
    // - PauseControls
    public abstract partial class PlayView : GameView
	{
		#region Constants

		// These values are the maximum ratios defined in UI design
		private const float MaximumRatio = 1.67f;
		/// <summary>
		/// Both ratios are width over height; the constructor uses them to clamp the width from
		/// which the display scale is derived.
		/// </summary>
		private const float MaximumNaturalRatio = 1.6f;

		#endregion

		#region Private Static Fields

		// Used for release context when game loos focus and kill them when game exit
		private static string _lastRootContext = null;

		#endregion

		#region Private Fields

		// Reference to the global context
		private Player _player;
		// The current root resource content name
		private string _rootContext;
		// The current hint resource content name
		private string _hintContext;
		// The current background resource content name
		private string _backgroundContext;

		// This variable was introduced to create a view usable to tutor the player about which action he need to perform
		private bool _stepByStep;
		// This variable is used when a specific action is performed but we have to handle more then one step confirmation
		private bool _doStep;
		// Anchor control from which start the drag and drop gesture
		private GameControl _dragControl;
		// Control start position
		private Vector2 _dragStartPosition;
		// Control start angle
		private float _dragStartAngle;
		// Control start transparency
		private float _dragStartTransparency;
		// Distance between cursor drop position and control drag action start position
		private Vector2 _dragOffset;
		// Contains the drag drop state
		private DragDropState _dragDropState;
		// Depth value assigned to drog control depth before it start to be dragged
		private float _dragControlDepth;
		// Tell how control is anchored during drag drop
		private DragDropAnchor _dragDropAnchor;

		#endregion

		#region Protected Fields

		// Contains the scale factor of the content
		protected float _displayScaleFactor;
		// Contains the font scale factor
		protected float _fontScaleFactor;
		// Used to controle if a control can be rotated during drag drop
		protected bool _allowDragDropRotation;
		// Reference to the rain effect to be displayed
		protected RainEffect _rainEffect;

		#endregion

		#region Public Properties

		/// <summary>
		/// Fetches the global player on first read and caches it; when the global player is not
		/// this game's Player type, the as cast leaves null and the next read tries again.
		/// </summary>
		public Player Player
        {
            get
            {
                if (_player == null)
                    _player = GameContext.Current.Player as Player;

                return _player;
            }
        }

		// The image to use as hint;
		public string HintImage
        {
			get { return _hintImage; }
			set { _hintImage = value; }
        }
		// The image to use as background
       	public string BackgroundImage
        {
			get { return _backgroundImage; }
			set { _backgroundImage = value; }
        }
		// The color to use as background
		public Color BackgroundColor
		{
			get { return _backgroundColor; }
			set { _backgroundColor = value; }
		}
		// The background music to play while in game
		public string BackgroundMusic
        {
			get { return _backgroundMusic; }
			set { _backgroundMusic = value; }
        }
		// The border image to use
       	public string BorderImage
        {
			get { return _borderImage; }
			set { _borderImage = value; }
        }
		// The scaling value used to display content
		public float DisplayScaleFactor
		{
			get { return _displayScaleFactor; }
        }
		/// <summary>
		/// Fraction of the viewport width taken by one side bar: the gap left by the scaled
		/// 1024-unit design width, halved and clamped at zero. With a 1280-pixel viewport and scale
		/// 1.125 the design area is 1152 pixels, the gap 64 and the result 0.05.
		/// </summary>
		public float BorderPercentage
		{
			get
			{
				float left = (GameContext.Current.Viewport.Width - _displayScaleFactor * 1024) / 2;
				return Math.Max(0, left) / GameContext.Current.Viewport.Width;

			}
		}
		// The delay before assessment goal status
		public float GoalDelay
		{
			get { return _goalDelay; }
			set { _goalDelay = value; }
		}
		// Contain the reference to the game control dragged (for read only reason)
		public GameControl DragControl
		{
			get { return _dragControl; }
			private set { _dragControl = value; }
		}
		#region Builder Tools Properties

		/// <summary>
		/// Created on first read; Update ticks it only once it exists.
		/// </summary>
		private ControlActionHandler _controlHandler;
		public ControlActionHandler Actions
		{
			get
			{
				if (_controlHandler == null)
					_controlHandler = new ControlActionHandler();

				return _controlHandler;
			}
		}

		/// <summary>
		/// Wraps base.Particles and hides the base member of the same name, which is why the class
		/// reaches the raw particle system through base.
		/// </summary>
		private ParticleHandler _particleHandler;
		public ParticleHandler Particles
		{
			get
			{
				if (_particleHandler == null)
					_particleHandler = new ParticleHandler(base.Particles);

				return _particleHandler;
			}
		}

		private MessageHandler _messageHandler;
		public MessageHandler Messages
		{
			get
			{
				if (_messageHandler == null)
					_messageHandler = new MessageHandler(base.UI);

				return _messageHandler;
			}
		}

		/// <summary>
		/// Wraps base.Audio and hides it, so Audio.Play in this class goes through the wrapper
		/// while base.Audio calls reach the raw audio system.
		/// </summary>
		private AudioHandler _audioHandler;
		public AudioHandler Audio
		{
			get
			{
				if (_audioHandler == null)
					_audioHandler = new AudioHandler(base.Audio);

				return _audioHandler;
			}
		}

		public GameDictionary Localization
		{
			get
			{
				return GameContext.Current.Dictionary;
			}
		}

		#endregion

		public bool HasBackButton
		{
			get { return _hasBackButton; }
			set { _hasBackButton = value; }
		}

		public bool HasRestartButton
		{
			get { return _hasRestartButton; }
			set { _hasRestartButton = value; }
		}

		public bool HasNavigationButtons
		{
			get { return _hasNavigationButtons; }
			set { _hasNavigationButtons = value; }
		}

		public bool HasIntroAnimation
		{
			get { return _hasIntroAnimation; }
		}

		public bool HasEndingAnimation
		{
			get { return _hasEndingAnimation; }
		}

		public bool IsLandscape
		{
			get { return _isLandscape; }
			set { _isLandscape = value; }
		}

		#endregion

		#region Public Events

		public event EventHandler<MouseDragEventArgs> MouseDragBegin;
		public event EventHandler<MouseDragEventArgs> MouseDragEnd;
		public event EventHandler<MouseDragEventArgs> ControlRestored;

		#endregion

		#region Constructor

		/// <summary>
		/// Runs once, the first time PlayView is used, and needs GameContext.Current.Director to
		/// exist by then; clearing the shared context name on exit means no root context counts as
		/// already loaded afterwards.
		/// </summary>
		static PlayView()
        {
			GameContext.Current.Director.Game.Exiting += (s, e) =>
				{
					_lastRootContext = null;
				};
        }

        /// <summary>
        /// The root context name is the first 12 characters of the grandparent type's name followed
        /// by "Context", so views sharing that ancestor share one resource context; a shorter name
        /// makes Substring throw.
        /// </summary>
        public PlayView(GameDirector director) : base(director) 
        {
			_rootContext = 
				String.Format("{0}Context", GetType().BaseType.BaseType.Name.Substring(0, 12));
			_hintContext = "HintContext";
			_backgroundContext = "BackgroundContext";

			_goalDelay = 4000;
			_allowDragDropRotation = false;
			// Init particle system
			_rainEffect = new RainEffect();

			// Bounds.Center is an integer point, so doubling it gives the viewport size rounded
			// down to even values. A ratio between 1.6 and 1.67 widens the width to 1.67 times the
			// height, a ratio above 1.67 narrows it to 1.6 times the height, and anything up to
			// 1.6 is kept. Example: 1280x720 has ratio 1.78, so the width becomes 1152.
			var gameSize = GameContext.Current.GraphicsDevice.Viewport.Bounds.Center.ToVector2() * 2;
			float screenRatio = gameSize.X / gameSize.Y;
			if (screenRatio > MaximumNaturalRatio && 
				screenRatio < MaximumRatio)
				gameSize.X = MaximumRatio * gameSize.Y;
			else if (screenRatio > MaximumRatio)
				gameSize.X = MaximumNaturalRatio * gameSize.Y;

			// The scale is the larger of the width and height ratios against the 1024x640 design
			// size. Continuing with 1152x720, both 1152/1024 and 720/640 are 1.125, so
			// _displayScaleFactor is 1.125.
			var gameRatio = new Vector2(1024, 640);
			_displayScaleFactor = (gameSize / gameRatio).Max();
			_fontScaleFactor = 0.65f;

			// AddControlToHUD counts HUD depths down from this value.
			_HUDRenderDepth = 0.000001f;
			_anchoredControls = new Dictionary<string, GameControl>();
			_hudControls = new Dictionary<string, GameControl>();
			_hasNavigationButtons = true;
			_hasBackButton = true;
			// The restart button is visible by default only when GameContext reports debug mode.
			_hasRestartButton = GameContext.Current.IsDebug;
			_isLandscape = true;
			_borderImage = "image_girandola";
		}

		#endregion

		#region Protected Abstract Functions

		/// <summary>
		/// Return the actual game status.
		/// </summary>
		/// <returns>The the actual game status.</returns>
		protected abstract GoalStatus CheckGoalStatus();

		#endregion

		#region Public Functions

		/// <summary>
		/// Registers the view's components and the order in which each pipeline calls them, then
		/// hands over to the base. The particle system's angle is fixed from IsLandscape at this
		/// point, so orientation has to be set before Initialize. UI editing is enabled only for
		/// debug runs on the Windows platform.
		/// </summary>
		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
			Components.
				Register<ParticleSystem>().Configure<ParticleSystem>().
					Set(x => x.Mode = ParticleSystemMode.ScreenCoordinates).
					Set(x => x.OverScale = _displayScaleFactor * 0.9f).
					Set(x => x.Speed = 1f).
					Set(x => x.GlobalAngle = IsLandscape ? 0 : -MathHelper.PiOver2).
					Set(x => x.Clear()).
				Register<UserInterface>().Configure<UserInterface>().
					Set(x => x.IsEditingEnabled = GameContext.Current.IsDebug && GameContext.Current.Platform == "Windows").
				Register<AudioSystem>().
				Register<DebugConsole>().Configure<DebugConsole>().
					Set(x => x.FontColor = Color.White).
					Set(x => x.FontScale = 1).
					Set(x => x.IsVisible = false).
				InPipeline(ViewPipelineType.HandleInput).
					Call<UserInterface>().
				InPipeline(ViewPipelineType.Update).
					Call<ParticleSystem>().
					Call<UserInterface>().
					Call<DebugConsole>().
				InPipeline(ViewPipelineType.Draw).
					Call<ParticleSystem>().
					Call<UserInterface>().
					Call<AudioSystem>().
					Call<DebugConsole>();
			
			base.Initialize(controllingPlayer, settings);
        }

		/// <summary>
		/// Requires the global player to be this game's Player with a current chapter and level.
		/// SkipIntro is consumed here, so the flag affects only one load.
		/// </summary>
		public override void LoadContent()
        {
			var player = GameContext.Current.Player as Player;
			var chapter = player.CurrentChapter;
			var level = player.CurrentLevel;
			var resources = GameContext.Current.Resources;

			_hintImage = String.Format("Chapters/{0}/Help/{1}", chapter.Name, level.Help);
			_hasIntroAnimation = level.HasIntroAnimation;
			_hasEndingAnimation = level.HasEndingAnimation;
			_isIntroShown = player.SkipIntro;
			player.SkipIntro = false;

			// Set the delay to avoid other actions that can be fired while transition has not ended
			if (_inputDelay == 0)
				_inputDelay = _hasIntroAnimation ? 500 : 0;
			// The constructor sets _goalDelay to 4000 ms, so this applies only when it has been
			// set to zero or below: a level with an ending animation then waits 500 ms, and any
			// other level keeps its value.
			if (_goalDelay <= 0)
				_goalDelay = _hasEndingAnimation ? 500 : _goalDelay;

			// If the current root resource available is not the one required by current level then clear it
			if (_rootContext != _lastRootContext)
            {
				// _lastRootContext is static, so a following level with the same root context
				// skips this block and reuses the atlas and banks already loaded; only a change of
				// root context releases the previous one.
				if (!String.IsNullOrWhiteSpace(_lastRootContext))
					resources.ReleaseContext(_lastRootContext, true);

				resources.CreateContext(_rootContext);

				// Load game main texture atlas
				var atlasName = String.Format("Chapters/{0}/GUI/ItemsAtlas", chapter.Name);
				var atlas = resources.LoadAtlas(_rootContext, atlasName);
				// Each load is checked by comparing the returned resource's Name with the
				// requested path. A mismatch aborts with InvalidOperationException before
				// _lastRootContext is updated.
				if (atlas.Name != atlasName) throw new InvalidOperationException("GUI Atlas name is not valid.");
				// Load ambient sounds
				var sfxBankAmbient = String.Format("Chapters/{0}/Sounds/Ambient/AmbientBank", chapter.Name);
				var bankAmbient = resources.LoadBank(_rootContext, sfxBankAmbient);
				if (bankAmbient.Name != sfxBankAmbient) throw new InvalidOperationException("Ambient bank name is not valid.");
				// Load effects sounds
				var sfxBankEffects = String.Format("Chapters/{0}/Sounds/Effects/EffectsBank", chapter.Name);
				var bankEffects = resources.LoadBank(_rootContext, sfxBankEffects);
				if (bankEffects.Name != sfxBankEffects) throw new InvalidOperationException("Effects bank name is not valid.");

				// Recorded only after all three loads have passed their checks.
				_lastRootContext = _rootContext;
            }

			// Load goal image for current level
			if (_hintImage != null && !String.IsNullOrWhiteSpace(_hintImage))
			{
				// The hint context is released and recreated on every load, so only the current
				// level's hint texture stays held.
				resources.ReleaseContext(_hintContext, true);
				resources.CreateContext(_hintContext);
				resources.LoadTexture(_hintContext, _hintImage);
			}

			// Load the background image if any
			if (_backgroundImage != null && 
				!String.IsNullOrWhiteSpace(_backgroundImage) &&
				!_backgroundImage.Contains("?"))
			{
				// Names containing "?" are templates awaiting ChangeBackground and are not loaded
				// here; Draw skips them too and fills the screen with the background colour
				// instead.
				resources.ReleaseContext(_backgroundContext, true);
				resources.CreateContext(_backgroundContext);
				resources.LoadTexture(_backgroundContext, _backgroundImage);
			}

			// Allow customized view to do some specific stuffs
			base.LoadContent();
        }

		/// <summary>
		/// Builds the common HUD controls without positions; LayoutHUD places them later, during
		/// Prepare.
		/// </summary>
		public override void LoadControls()
		{
			_canvasPanel = new CanvasPanel { ID = "BoardCanvas" };
			_canvasPanel.Render += CanvasPanel_Render;
			UI.Controls.Add(_canvasPanel);

			// Add common controls to each action view
			_backButton = new PushingButton { ID = "BackButton", Image = "button_pause", Trasparency = 0.65f };
			_backButton.ClickSound = "click1";
			_backButton.IsVisible = _hasBackButton;
			_backButton.AdjustSizeByImage(0.6f);
			// The back button shows the pause image and queues the Pause action instead of leaving
			// the level.
			_backButton.Click += (s, e) =>
				// Ask director to show pause view
				QueryAction(DirectorAction.Pause);

			UI.Controls.Add(_backButton);

			_restartButton = new PushingButton { ID = "RestartButton", Image = "button_redo", Trasparency = 0.65f };
			_restartButton.ClickSound = "click1";
			_restartButton.IsVisible = _hasRestartButton;
			_restartButton.AdjustSizeByImage(0.6f);
			_restartButton.Click += (s, e) =>
				{
					Exit(DirectorAction.PlayLevel);
				};
			
			UI.Controls.Add(_restartButton);

			_messageViewer = new MessageViewer { ID = "MessageViewer" };
			_messageViewer.Resize(0, 0);
			UI.Controls.Add(_messageViewer);

			_shutterFrame = new ShutterFrame() { ID = "ShutterFrame", TransitionDelay = 0, TransitionPosition = 1 };
			_shutterFrame.SendOut();
			UI.Controls.Add(_shutterFrame);

			// Apply custom font
			foreach (var item in UI.Controls)
			{
				// Only controls with no font or "default" are switched. Because they are switched
				// to "floraless0", a later pass no longer matches them, so each control's
				// FontScale is multiplied by 0.65 just once.
				if (String.IsNullOrWhiteSpace(item.Font) || item.Font == "default")
				{
					item.Font = "floraless0";
					item.FontScale *= _fontScaleFactor;
				}
			}

			// Setup the message viewer
			_messageViewer.AddStyle("default", new
				MessageStyle("floraless0", 1.4f, FontStyle.Default, Color.White, PresentationStyle.FadingInOut, 0.2f, 0.3f));

			_messageViewer.AddStyle("info1", new
				MessageStyle("floraless0", 1.4f, FontStyle.Default, Color.Black, PresentationStyle.FadingInOut, 0.2f, 0.4f));

			_messageViewer.AddStyle("Title1", new
				MessageStyle("floraless0", 1.4f, FontStyle.Default, Color.White, PresentationStyle.Still, 0.2f, 0.2f));
			base.LoadControls();
		}

		public override void UnloadContent()
        {
			// Goes to the raw audio system and stops every sound and the music before the base
			// unload.
			base.Audio.StopAllSoundsAndMusic();

			// Allow the customized view to do some specific staffs
			base.UnloadContent();
        }

		public override void Active()
        {
            base.Audio.ResumeAllSounds();
			
			base.Active();
        }

		public override void Deactive()
        {
            base.Audio.PauseAllSounds();

            base.Deactive();
        }

		/// <summary>
		/// Each resume resets the master volumes to 1.0 for sounds and 0.5 for music. It then
		/// restarts BackgroundMusic, or stops the music when none is set.
		/// </summary>
		public override void Resume()
        {
            base.Audio.SoundMasterVolume = 1.0f;
            base.Audio.ResumeAllSounds();
			if (base.Audio.MusicMasterVolume != 0.5f)
				base.Audio.MusicMasterVolume = 0.5f;
			if (!String.IsNullOrWhiteSpace(_backgroundMusic))
				base.Audio.PlayMusic(_backgroundMusic);
			else
				base.Audio.StopMusic();

			base.Resume();
        }

		public override void Suspend()
        {
			// A drag or rotation in progress becomes a restore, so the control slides back once
			// the view updates again; the pause view is queued only when PauseView is not already
			// loaded.
			UndoDragDrop();

			if (!Director.IsViewLoaded("PauseView"))
				QueryAction(DirectorAction.Pause);

            base.Audio.PauseAllSounds();
            base.Audio.PauseMusic();

			base.Suspend();
        }

		/// <summary>
		/// Has to follow LoadControls, since LayoutHUD positions the buttons created there.
		/// </summary>
		public override void Prepare()
        {
			// Apply custom font
			foreach (var item in UI.Controls)
			{
				// Repeats the font pass for controls added after LoadControls; controls already
				// converted no longer match.
				if (String.IsNullOrWhiteSpace(item.Font) || item.Font == "default")
				{
					item.Font = "floraless0";
					item.FontScale *= _fontScaleFactor;
				}
			}

			// This code was introduced to always calculate custom layout, before do standard layout
			float scaleFactor = _displayScaleFactor;

			// This code was introduced to perform a first layout for test each assets out of the screen
			// and caution the user to correct their layout
			_isCustomLayout = true;
			// Drag anchoring is reset to TopLeft before layout. While _isCustomLayout is set,
			// AnchorControl passes a scale to AdjustSizeByImage unchanged instead of multiplying
			// it by the relative display scale.
			_dragDropAnchor = DragDropAnchor.TopLeft;
			LayoutHUD();
			// Puts back the scale factor saved before LayoutHUD, undoing any change an override
			// made to it.
			_displayScaleFactor = scaleFactor;
			_isCustomLayout = false;

			// This code was introduced to simply controls and level creation
			LayoutControls();

			// Rotate the controls when the view is not in landscape
			var uiControls = UI.Controls;
			// In portrait every UI control, HUD included, is turned by -π/2 radians here.
			foreach (var item in uiControls)
			{
				if (!_isLandscape)
					item.Angle += -MathHelper.PiOver2;
			}
			// Set only now, so RotateControl and AnchorControl apply the portrait correction only
			// to calls made after this initial turn.
			_isLayoutControlsDone = true;

			base.Prepare();
        }
		
		public override void HandleInput(InputController input)
        {
			PlayerIndex playerIndex;

            // Verify if android back button is pressed
			if (input.IsMenuCancel(null, out playerIndex))
			{
				QueryAction(DirectorAction.Pause);
			}

			// This code was introduced for simplify debugging
			var player = GameContext.Current.Player as Player;
            var gameTime = GameContext.Current.GameTime;

			if (Director.IsViewLoaded("VideoView"))
				return;

			// Example: a 500 ms delay at about 16.7 ms per update keeps UI input disabled for
			// about 30 updates.
			if (_inputDelay > 0)
				_inputDelay -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
			UI.IsInputEnabled = !(_inputDelay > 0);

			// PageUp and PageDown move the player back or forward one level.
			if(input.IsKeyPress(Microsoft.Xna.Framework.Input.Keys.PageUp))
				player.GoToPreviousLevel();
			if (input.IsKeyPress(Microsoft.Xna.Framework.Input.Keys.PageDown))
				player.GoToNextLevel();

			base.HandleInput(input);
        }
		
		/// <summary>
		/// Runs in three steps: a left-button press or release changes _dragDropState, the current
		/// state then moves the dragged control for this update, and finally the goal is checked.
		/// </summary>
		public override void Update(GameTime gameTime)
		{
			var input = GameContext.Current.Input;

			_rainEffect.Update(gameTime);

			// Presses and releases are read only while the view is active and input is enabled,
			// but a restore already under way keeps animating either way.
			if (IsActive && UI.IsInputEnabled)
			{
				// Check if mouse drag proceed
				if (input.IsButtonPress(MouseButton.LeftButton))
				{
					var control = UI.ActiveControl;
					switch (_dragDropState)
					{
						case DragDropState.Inactive:
							if (control == null)
								break;
							// A press on a TangramFrame starts rotating when its ToRotate returns
							// false for the cursor position; any other control is dragged.
							var rotate = 
								control is TangramFrame && 
								!(control as TangramFrame).ToRotate(input.CursorPosition);
							OnMouseDragBegin(control, rotate ? DragDropState.Rotating : DragDropState.Dragging);
							break;
						// Pressing the control that is still sliding back picks it up again. The
						// first start position is saved and put back, so a later restore returns
						// to where the first drag began instead of the mid-slide position.
						case DragDropState.Restoring:
							if (control != _dragControl)
								break;
							Vector2 dragStartPosition = _dragStartPosition;
							OnMouseDragBegin(control, DragDropState.Dragging);
							_dragStartPosition = dragStartPosition;
							break;
					}
				}
				else if (
					input.IsButtonRelease(MouseButton.LeftButton) && 
					(_dragDropState == DragDropState.Dragging || _dragDropState == DragDropState.Rotating))
					OnMouseDragEnd(_dragControl);
			}

			switch (_dragDropState)
			{
				case DragDropState.Dragging:
					switch (_dragDropAnchor)
					{
						// TopLeft keeps the cursor-to-corner offset captured at drag start; Center
						// puts the control's centre on the cursor, computed in anchor units.
						case DragDropAnchor.TopLeft:
							_dragControl.Move(
								GameUI.ToRelative(GameContext.Current.Input.CursorPosition) +
							   _dragOffset);
							break;
						case DragDropAnchor.Center:
							Vector2 cursorRelative = GameUI.ToRelative(GameContext.Current.Input.CursorPosition);
							Vector2 cursorAnchor = GetAnchorFromRelative(cursorRelative.X, cursorRelative.Y);
							AnchorControl(_dragControl, cursorAnchor.X, cursorAnchor.Y);
							break;
					}
					
                    // Lowers Trasparency towards a floor of 0.82. At 16 ms per update it drops by
                    // 0.0064 each time, so from 1.0 it reaches the floor after about 28 updates.
                    _dragControl.Trasparency = Math.Max(
						_dragControl.Trasparency - (float)gameTime.ElapsedGameTime.TotalMilliseconds / 2500f, 0.82f);
					break;
				// Rotation happens only when _allowDragDropRotation is set, which the constructor
				// leaves false; otherwise the control stays still until released.
				case DragDropState.Rotating:
					if (_allowDragDropRotation)
					{
						// Adds the live direction from the control centre to the cursor to the
						// offset stored at drag start, so the control turns as far as the cursor
						// sweeps around it without jumping on the first update.
						_dragControl.Angle = _dragStartAngle +
							MathCommon.GetAngleFromDirection(GameContext.Current.Input.CursorPosition - GameUI.ToAbsolute(DragControl.Rectangle.Center));
						_dragControl.Trasparency = Math.Max(
							_dragControl.Trasparency - (float)gameTime.ElapsedGameTime.TotalMilliseconds / 2500f, 0.82f);
					}
					break;
				case DragDropState.Restoring:
					switch (_dragDropAnchor)
					{
						case DragDropAnchor.TopLeft:
							// Each update closes a fifth of the remaining gap and snaps once it is
							// under 2 units. A 100-unit gap goes 80, 64 and so on, and falls below
							// 2 after 18 updates; ControlRestored is then raised and the drag is
							// cleared.
							_dragControl.Move(DragControl.Rectangle.Location + (_dragStartPosition - DragControl.Rectangle.Location) / 5);
							if ((_dragStartPosition - DragControl.Rectangle.Location).Length() < 2)
							{
								_dragControl.Move(_dragStartPosition);
								OnControlRestored(_dragControl);

								_dragDropState = DragDropState.Inactive;
								_dragControl = null;
							}
							break;
						case DragDropAnchor.Center:
							// Same easing done in anchor units, because a centre-anchored drag
							// stored its start as an anchor.
							Vector2 actualPosition = GetAnchorFromControl(_dragControl);
							Vector2 targetPosition = actualPosition + (_dragStartPosition - actualPosition) / 5;
							AnchorControl(_dragControl, targetPosition.X, targetPosition.Y);

							if ((_dragStartPosition - GetAnchorFromControl(_dragControl)).Length() < 2)
							{
								AnchorControl(_dragControl, _dragStartPosition.X, _dragStartPosition.Y);
								OnControlRestored(_dragControl);

								_dragDropState = DragDropState.Inactive;
								_dragControl = null;
							}
							break;
					}
					break;
			}

			if (ViewState == ViewState.Active)
			{
				// CheckGoalStatus is polled on every update while the view is Active. A praise
				// clip is picked at random only on the update where the status changes to
				// YouSucceeded.
				var goalStatus = CheckGoalStatus();
				if (_prevGoalStatus != goalStatus && goalStatus == GoalStatus.YouSucceeded)
					Audio.Play(Randomizer.RandomObject(new string[] {
						GameContext.Current.Dictionary.GetResource<string>("Bravissimo"),
						GameContext.Current.Dictionary.GetResource<string>("Bravo"),
						GameContext.Current.Dictionary.GetResource<string>("OttimoLavoro"),
						GameContext.Current.Dictionary.GetResource<string>("Perfetto"),
						GameContext.Current.Dictionary.GetResource<string>("Sorprendente"),
						GameContext.Current.Dictionary.GetResource<string>("Super") }));
				_prevGoalStatus = goalStatus;
				// Any status other than ContinuePlaying counts _goalDelay down by the frame time.
				// With the default 4000 ms the outcome handler runs about four seconds after the
				// result is reached, and particles and all audio are then stopped.
				if (goalStatus != GoalStatus.ContinuePlaying)
				{
					_goalDelay -= (float)GameContext.Current.GameTime.ElapsedGameTime.TotalMilliseconds;
					if (_goalDelay < 0)
					{
						switch (goalStatus)
						{
							case GoalStatus.YouHaveFailed: YouHaveFailed(); break;
							case GoalStatus.YouSucceeded: YouHaveSucceded(); break;
						}

						base.Particles.Clear();
						base.Audio.StopAllSoundsAndMusic();
					}
				}
			}
			
			if (_controlHandler != null)
				_controlHandler.Update(gameTime);

			base.Update(gameTime);
		}

		public override void Draw(GameTime gameTime)
        {
			// The background is drawn first, in its own opaque batch at depth 1. It is either the
			// loaded image or, failing that, a rectangle over the whole viewport in
			// BackgroundColor, with DarkBlue used when that colour is Transparent. The rain effect
			// and then the base view draw over it.
			var spriteBatch = GameContext.Current.SpriteBatch;


			if (!String.IsNullOrWhiteSpace(_backgroundImage) &&
				!_backgroundImage.Contains("?"))
			{
				var texture = GameContext.Current.Resources.GetTexture(_backgroundContext, _backgroundImage);

				Vector2 textureSize = new Vector2(texture.Width, texture.Height);
				Viewport viewport = GameContext.Current.GraphicsDevice.Viewport;
				Vector2 viewportSize = new Vector2(viewport.Width, viewport.Height);
				Vector2 scale = new Vector2(_displayScaleFactor);

				spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Opaque);
				// The texture's centre is placed on the viewport centre, so a 1024x640 image at
				// scale 1.125 covers 1152x720 around the middle of the screen.
				spriteBatch.Draw(
					texture, 
					viewportSize * 0.5f,
					new Rectangle?(texture.Bounds),
					Color.White,
					0,
					textureSize * 0.5f,
					scale,
					SpriteEffects.None,
					1);
				spriteBatch.End();
			}
			else
			{
				spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Opaque);
				var viewportBounds = GameContext.Current.GraphicsDevice.Viewport.Bounds;
				spriteBatch.DrawRectangle(
					viewportBounds,
					BackgroundColor != Color.Transparent ? BackgroundColor : Color.DarkBlue,
					1);
				spriteBatch.End();
			}

			// Draw rain effect
			_rainEffect.Draw(_displayScaleFactor);

			base.Draw(gameTime);
        }

		#endregion

		#region Specific Methods

		/// <summary>
		/// Raises MouseDragBegin before recording any state, so handlers can cancel. Whatever
		/// arg.Control and arg.Anchoring hold after the handlers have run is what gets dragged and
		/// how.
		/// </summary>
		protected void OnMouseDragBegin(GameControl control, DragDropState action)
		{
			var arg = new MouseDragEventArgs(control);
			arg.IsRotating = action == DragDropState.Rotating;

			if (MouseDragBegin != null)
				MouseDragBegin(this, arg);
			
			if (arg.Cancel)
			{
				_dragDropState = DragDropState.Inactive;
				DragControl = null;
				return;
			}

			_dragDropState = action;
			_dragControl = arg.Control;
			_dragDropAnchor = arg.Anchoring;
			switch (_dragDropAnchor)
			{
				case DragDropAnchor.TopLeft:
					// TopLeft stores the control's corner and its offset from the cursor in
					// relative units; Center stores the control's centre in anchor units, which
					// Update and the restore step then use.
					_dragStartPosition = _dragControl.Rectangle.Location;
					_dragOffset = _dragStartPosition - GameUI.ToRelative(GameContext.Current.Input.CursorPosition);
					break;
				case DragDropAnchor.Center:

					_dragStartPosition = GetAnchorFromControl(_dragControl);
					break;
			}
			// Depth and transparency are saved before BringToFront so OnMouseDragEnd can put them
			// back.
			_dragControlDepth = arg.Control.RenderDepth;
			_dragStartTransparency = _dragControl.Trasparency;
			// Stores the control angle minus the cursor's direction from its centre, and Update
			// adds the live direction back. Example: a control at 0.5 rad with the cursor at
			// direction 1.2 stores -0.7, and moving the cursor to direction 1.5 gives 0.8.
			_dragStartAngle = _dragControl.Angle -
				MathCommon.GetAngleFromDirection(GameContext.Current.Input.CursorPosition - 
				GameUI.ToAbsolute(DragControl.Rectangle.Center));
			_dragControl.BringToFront();
		}

		/// <summary>
		/// Transparency and depth are restored before MouseDragEnd is raised. The action a handler
		/// sets in arg.Action is acted on only for drags; a finished rotation just returns to
		/// Inactive.
		/// </summary>
		protected void OnMouseDragEnd(GameControl control)
		{
			var arg = new MouseDragEventArgs(control);

			_dragControl.Trasparency = _dragStartTransparency;
			_dragControl.RenderDepth = _dragControlDepth;

			if (MouseDragEnd != null)
				MouseDragEnd(this, arg);

			if (_dragDropState == DragDropState.Dragging)
				switch (arg.Action)
				{
					// PushBack hands over to the restore animation in Update. Reposition jumps
					// straight back and raises ControlRestored at once. MakeInvisible hides the
					// control. Nothing, or any other value, leaves the control where it was
					// dropped.
					case MouseDropAction.PushBack:
						_dragDropState = DragDropState.Restoring;
						break;
					case MouseDropAction.Reposition:
						// A centre-anchored drag stored its start as an anchor (see OnMouseDragBegin).
						if (_dragDropAnchor == DragDropAnchor.Center)
							AnchorControl(_dragControl, _dragStartPosition.X, _dragStartPosition.Y);
						else
							_dragControl.Move(_dragStartPosition);
						OnControlRestored(_dragControl);
						_dragDropState = DragDropState.Inactive;
						break;
					case MouseDropAction.MakeInvisible:
						arg.Control.IsVisible = false;
						break;
					case MouseDropAction.Nothing:
					default:
						_dragDropState = DragDropState.Inactive;
						DragControl = null;
						break;
				}
			else
			{
				_dragDropState = DragDropState.Inactive;
			}
		}

		protected void OnControlRestored(GameControl control)
		{
			if (ControlRestored != null)
				ControlRestored(this, new MouseDragEventArgs(control));
		}

		/// <summary>
		/// A level with an ending animation asks the director for the cinematic instead of moving
		/// on. Otherwise, if the diary's current chapter has exactly two levels the player goes
		/// home, and for any other count the player advances to the next level.
		/// </summary>
		protected void YouHaveSucceded()
		{
			if (_hasEndingAnimation)
			{
				QueryAction(DirectorAction.ShowCinematic);
				return;
			}

			var player = GameContext.Current.Player as Player;
			if (GameContext.Current.Diary.CurrentChapter.Levels.Length == 2)
				Exit(DirectorAction.BackToHome);
			else
				player.GoToNextLevel();
		}

		protected void YouHaveFailed()
		{
		}

		/// <summary>
		/// Each call lowers the shared HUD depth by 1e-9 and gives it to the control, clamped at
		/// zero, so starting from 0.000001 the first control gets 0.000000999 and later ones
		/// slightly less. An ID registered twice makes Dictionary.Add throw.
		/// </summary>
		protected void AddControlToHUD(GameControl control)
		{
			_HUDRenderDepth -= 0.000000001f;
			if (_HUDRenderDepth < 0)
				_HUDRenderDepth = 0;
			control.RenderDepth = _HUDRenderDepth;

			_hudControls.Add(control.ID, control);
		}

		/// <summary>
		/// Places the control so its centre sits at an offset from the viewport centre given in
		/// design units: the offset is multiplied by _displayScaleFactor, added to the centre in
		/// pixels and made relative. The image is replaced only for a non-blank argument, and the
		/// size comes from the image only when a scale is given and the image is neither empty nor
		/// "dot_1". Every control is recorded in _anchoredControls by ID.
		/// </summary>
		protected GameControl AnchorControl<TControl>(
			TControl control,
			string tag,
			float? scale,
			float? angle,
			float centerOffX,
			float centerOffY,
			string image = "",
			bool enabled = true,
			Action<TControl> setter = null)
			where TControl : GameControl
		{
			control.Tag = tag;
			control.IsEnabled = enabled;
			if (!String.IsNullOrWhiteSpace(image))
				control.Image = image;
			if (!String.IsNullOrEmpty(control.Image) &&
				control.Image != "dot_1" && 
				scale != null)
				control.AdjustSizeByImage(
					scale.Value * (!_isCustomLayout ? GameUI.ToRelative(_displayScaleFactor) : 1));

			// Calculate center relatively to viewport
			Vector2 center = GameContext.Current.Viewport.Bounds.Center.ToVector2() +
				new Vector2(centerOffX, centerOffY) * _displayScaleFactor;
			Vector2 position = GameUI.ToRelative(center);
			// Place the control
			control.Move(position - control.HalfSize.ToVector2());
			// Added for the template
			if (setter != null)
				setter(control);

			// When an already anchored control is re-anchored in portrait after the initial
			// layout, a quarter turn is added here and RotateControl takes it off again, so the
			// given angle is applied as is. A control anchored for the first time in that state
			// ends at angle minus π/2.
			if (angle != null)
			{
				float effectiveAngle = angle.Value;
				if (_anchoredControls.ContainsKey(control.ID) && _isLayoutControlsDone && !_isLandscape)
					effectiveAngle += MathHelper.PiOver2;
				RotateControl(control, effectiveAngle);
			}

			if (!_anchoredControls.ContainsKey(control.ID))
				_anchoredControls.Add(control.ID, control);

			return control;
		}

		/// <summary>
		/// These overloads pass the control's current tag, angle, image and enabled flag, so
		/// re-anchoring keeps them; the overload without a scale also skips resizing.
		/// </summary>
		protected GameControl AnchorControl(
			GameControl control,
			float? scale,
			float centerOffX,
			float centerOffY)
		{
			return AnchorControl(
				control,
				control.Tag,
				scale,
				control.Angle,
				centerOffX,
				centerOffY,
				control.Image,
				control.IsEnabled);
		}

		protected GameControl AnchorControl(
			GameControl control,
			float? scale,
			Vector2 offset)
		{
			return AnchorControl(
				control,
				control.Tag,
				scale,
				control.Angle,
				offset.X,
				offset.Y,
				control.Image,
				control.IsEnabled);
		}

		protected GameControl AnchorControl(
			GameControl control,
			float centerOffX,
			float centerOffY)
		{ return AnchorControl(control, null, centerOffX, centerOffY); }

		/// <summary>
		/// With a 1280x720 viewport (centre 640,360) and scale 1.125, the anchor (100, -50) maps to
		/// pixel (752.5, 303.75), which is then made relative.
		/// </summary>
		protected Vector2 GetRelativeFromAnchor(float centerOffX, float centerOffY)
		{
			// Calculate center relatively to viewport
			var absoluteAnchor = GameContext.Current.Viewport.Bounds.Center.ToVector2() +
				new Vector2(centerOffX, centerOffY) * _displayScaleFactor;

			return GameUI.ToRelative(absoluteAnchor);
		}

		protected Vector2 GetAbsoluteFromAnchor(Vector2 anchor)
		{
			return GetAbsoluteFromAnchor(anchor.X, anchor.Y);
		}

		/// <summary>
		/// Same conversion as GetRelativeFromAnchor, but it stops at pixel coordinates.
		/// </summary>
		protected Vector2 GetAbsoluteFromAnchor(float centerOffX, float centerOffY)
		{
			// Calculate center relatively to viewport
			Vector2 anchor = GameContext.Current.Viewport.Bounds.Center.ToVector2() +
				new Vector2(centerOffX, centerOffY) * _displayScaleFactor;

			return anchor;
		}

		/// <summary>
		/// Reverses the anchor conversion: the pixel (752.5, 303.75) from the example above gives
		/// back (100, -50).
		/// </summary>
		protected Vector2 GetAnchorFromRelative(float positionX, float positionY)
		{
			var absolutePosition = GameUI.ToAbsolute(positionX, positionY);
			var anchor = (absolutePosition - GameContext.Current.Viewport.Bounds.Center.ToVector2()) / _displayScaleFactor;

			return anchor;
		}

		/// <summary>
		/// Uses the control's centre, which is the point AnchorControl positions.
		/// </summary>
		protected Vector2 GetAnchorFromControl(GameControl control)
		{
			var relativeAnchor = control.Rectangle.Center;

			return GetAnchorFromRelative(relativeAnchor.X, relativeAnchor.Y);
		}

		protected void CenterControl(GameControl control, Vector2 center)
		{
			control.Left = center.X - control.Width / 2;
			control.Top = center.Y - control.Height / 2;
		}

		/// <summary>
		/// Scales around the current centre; for example, a 100x50 control at scale 2 becomes
		/// 200x100 with the same centre.
		/// </summary>
		protected void ResizeControl(GameControl control, float scale)
		{
			var center = control.Rectangle.Center;
			control.Resize(control.Width * scale, control.Height * scale);
			CenterControl(control, center);
		}

		/// <summary>
		/// In landscape the angle is set as given. In portrait it is also reduced by π/2 once the
		/// initial layout has run, matching the turn Prepare gave every control.
		/// </summary>
		protected void RotateControl(GameControl control, float angle)
		{
			if (_isLandscape)
			{
				control.Angle = angle;
				return;
			}

			control.Angle = angle;
            if (_isLayoutControlsDone && !_isLandscape)
                control.Angle += -MathHelper.PiOver2;
		}
		
		/// <summary>
		/// Button positions are worked out in relative UI coordinates with an 8-unit margin and
		/// then turned into anchors. In landscape, back goes top-left and restart top-right. In
		/// portrait, where controls are turned a quarter, width and height swap: back goes
		/// bottom-left and restart top-left.
		/// </summary>
		protected virtual void LayoutHUD()
		{
			float dx = 8;

			var anchor = _isLandscape ?
				new Vector2(_backButton.Width / 2 + dx, _backButton.Height / 2 + dx) :
				new Vector2(_backButton.Height / 2 + dx, GameUI.ReferenceHeight - _backButton.Width / 2 - dx);
			anchor = GetAnchorFromRelative(anchor.X, anchor.Y);
			AnchorControl(
				_backButton,
				tag: null,
				scale: null,
				angle: 0,
				centerOffX: anchor.X,
				centerOffY: anchor.Y);

			anchor = _isLandscape ?
				new Vector2(GameUI.ReferenceWidth - _restartButton.Width / 2 - dx, _restartButton.Height / 2 + dx) :
				new Vector2(_restartButton.Height / 2 + dx, _restartButton.Width / 2 + dx);
			anchor = GetAnchorFromRelative(anchor.X, anchor.Y);
			AnchorControl(
				_restartButton,
				tag: null,
				scale: null,
				angle: 0,
				centerOffX: anchor.X,
				centerOffY: anchor.Y);
			
			// The shutter frame gets depth 0. The canvas panel, back and restart buttons and
			// message viewer then get HUD depths in that order, and an override that calls
			// AddControlToHUD continues the same countdown.
			_shutterFrame.RenderDepth = 0;

			AddControlToHUD(_canvasPanel);


			// Anchor controls that need to be keep fixed
			AddControlToHUD(_backButton);
			AddControlToHUD(_restartButton);
			AddControlToHUD(_messageViewer);
		}

		protected virtual void LayoutControls()
		{
		}

		/// <summary>
		/// Needs _backgroundImage to hold a path already. A path without "?" first has its file
		/// name replaced by "?": "Chapters/A/Bg/sky" becomes "Chapters/A/Bg/?", and
		/// ChangeBackground("night") then gives "Chapters/A/Bg/night". That texture is loaded at
		/// once into a fresh background context.
		/// </summary>
		protected void ChangeBackground(string backgroundImage)
		{
			if (!_backgroundImage.Contains("?"))
				_backgroundImage = _backgroundImage.Replace(Path.GetFileName(_backgroundImage), "?");
			_backgroundImage = _backgroundImage.Replace("?", backgroundImage);
			var resources = GameContext.Current.Resources;
			resources.ReleaseContext(_backgroundContext, true);
			resources.CreateContext(_backgroundContext);
			resources.LoadTexture(_backgroundContext, _backgroundImage);
		}

		/// <summary>
		/// Turns a live drag or rotation into a slide back to the start position, whereas
		/// CancelDragDrop stops it where it is; neither touches a restore already under way.
		/// </summary>
		protected void UndoDragDrop()
		{
			if (_dragDropState == DragDropState.Dragging ||
				_dragDropState == DragDropState.Rotating)
				_dragDropState = DragDropState.Restoring;
		}

		protected void CancelDragDrop()
        {
			if (_dragDropState == DragDropState.Dragging ||
				_dragDropState == DragDropState.Rotating)
				_dragDropState = DragDropState.Inactive;
		}

		/// <summary>
		/// Replaces only the control reference; state, start position and offset stay as captured
		/// for the previous control.
		/// </summary>
		protected void SetNewDragDropControl(GameControl gameControl)
        {
			_dragControl = gameControl;
        }

		/// <summary>
		/// With thread culture C and dictionary context X, tries "C.X.key" first and then
		/// "C.Common.key". When neither key exists it returns default(TResource), which is null for
		/// reference types.
		/// </summary>
		protected TResource GetAudioResource<TResource>(string key)
		{
			var globalization = GameContext.Current.Dictionary.GetContext();
			var resKey = String.Format("{0}.{1}.{2}", 
				GameContext.Current.Dictionary.ThreadCulture, globalization, key);
			if (!GameContext.Current.Dictionary.ContainsKey(resKey))
				resKey = String.Format("{0}.{1}.{2}", 
				GameContext.Current.Dictionary.ThreadCulture, "Common", key);
			if (!GameContext.Current.Dictionary.ContainsKey(resKey))
				return default(TResource); 

			return GameContext.Current.Dictionary.GetAudioResource<TResource>(resKey);
		}

		#endregion

		#region Private Variables

		private bool _hasBackButton;
		private bool _hasRestartButton;
		private bool _hasNavigationButtons;
		private bool _hasIntroAnimation;
		private bool _hasEndingAnimation;
		private bool _isLandscape;
		/// <summary>
		/// Set at the end of Prepare; before that, the rotation helpers skip the portrait
		/// correction.
		/// </summary>
		private bool _isLayoutControlsDone;
		/// <summary>
		/// Milliseconds to wait after a non-playing goal status before acting on it; counted down
		/// in Update.
		/// </summary>
		private float _goalDelay;
		/// <summary>
		/// Milliseconds during which UI input stays disabled; counted down in HandleInput.
		/// </summary>
		private float _inputDelay;
		/// <summary>
		/// True only while Prepare runs LayoutHUD; it makes AnchorControl use scales unconverted.
		/// </summary>
		private bool _isCustomLayout;
		private bool _isIntroShown;

		/// <summary>
		/// Status from the previous update, so that praise plays only on the change to
		/// YouSucceeded.
		/// </summary>
		private GoalStatus _prevGoalStatus;

		/// <summary>
		/// Used as default depth to ensure that render order will be mantained independently on the controls added without changing layer
		/// </summary>
		private float _HUDRenderDepth;
		/// <summary>
		/// Every control placed through AnchorControl, by ID; it tells re-anchoring apart from a
		/// first placement.
		/// </summary>
		private Dictionary<string, GameControl> _anchoredControls;
		/// <summary>
		/// Controls registered by AddControlToHUD, by ID; each ID can be added only once.
		/// </summary>
		private Dictionary<string, GameControl> _hudControls;

        #endregion

        #region Private Content Variables

		private string _hintImage;
		/// <summary>
		/// May hold "?" as a placeholder for the file name (see ChangeBackground); such values are
		/// neither loaded nor drawn.
		/// </summary>
		private string _backgroundImage;
		private Color _backgroundColor;
		private string _backgroundMusic;
		private string _borderImage;

        private Button _backButton;
        private Button _restartButton;
		private ShutterFrame _shutterFrame;
		private CanvasPanel _canvasPanel;
		private MessageViewer _messageViewer;
		#endregion

		#region Event Handlers

		/// <summary>
		/// Draws black bars over the viewport area outside the scaled 1024-unit design width. Each
		/// bar is two pixels wider than the gap, and the right one starts a pixel early, so both
		/// overlap the edge of the design area. When a bar is wider than 30 pixels, four border
		/// images are stacked down each bar with equal gaps, at a depth 1e-9 lower than the bars.
		/// </summary>
		private void CanvasPanel_Render(object sender, CanvasRenderEventArgs e)
		{
			var spriteBatch = e.SpriteBatch;
			var renderDepth = e.RenderDepth;

			var left = (GameContext.Current.Viewport.Width - _displayScaleFactor * 1024) / 2;
			var right = GameContext.Current.Viewport.Width - left;
			var bottomBar = left > 30.0f;

			// Render background black bars
			spriteBatch.DrawRectangle(
				new Rectangle(0, 0, (int)(left + 2),
					GameContext.Current.Viewport.Height),
				Color.Black, renderDepth);
			spriteBatch.DrawRectangle(
				new Rectangle((int)(right - 1), 0, (int)(left + 2),
					GameContext.Current.Viewport.Height), 
				Color.Black, renderDepth);

			// Render border images
			var border = GameContext.Current.Resources.GetXTexture(_borderImage);
			if (border != null &&
				border.Width > 0)
			{
				if (bottomBar)
				{
					// Example: a 64-pixel bar, a 100x200 border image and a 720-pixel viewport
					// give scale 0.512, image height 102.4 and spacing (720 - 409.6) / 5 = 62.08.
					// The images start at y 62.08, 226.56, 391.04 and 555.52, each centred
					// horizontally in its bar.
					var scale = 0.8f * left / border.Width;
					var height = border.Height * scale;
					var spacing = (GameContext.Current.Viewport.Height - 4 * height) / 5;
					renderDepth -= 0.000000001f;
					for (int i = 0; i < 4; i++)
					{
						spriteBatch.Draw(
							border.Texture2D,
							new Vector2(left / 2, spacing + (spacing + height) * i),
							new Rectangle?(border.Rectangle),
							Color.White,
							0,
							new Vector2(border.Center.X, 0),
							scale,
							SpriteEffects.None,
							renderDepth);
						spriteBatch.Draw(
							border.Texture2D,
							new Vector2(right + left / 2, spacing + (spacing + height) * i),
							new Rectangle?(border.Rectangle),
							Color.White,
							0,
							new Vector2(border.Center.X, 0),
							scale,
							SpriteEffects.None,
							renderDepth);
					}
				}
			}
		}

		#endregion

	}
}
