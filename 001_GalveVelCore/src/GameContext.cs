using System;
using System.Linq;
using System.Reflection;
using System.Collections.Generic;

using Android.App;
using Android.Views;
using Android.Graphics;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;

using Parse;
using GalveVel.Core.View;
using GalveVel.Core.Store;
using GalveVel.Core.Input;
using GalveVel.Core.Logic;
using GalveVel.Core.Render;
using GalveVel.Core.Network;
using GalveVel.Core.Localization;

namespace GalveVel.Core
{
    /// <summary>
    /// This class holds any information related to the game that is currently running.
    /// </summary>
    public class GameContext
    {
        #region Protected Fields

        /// <summary>
        /// Created on first read of Globals and static, so every context shares the same instance.
        /// </summary>
        protected static GameGlobals _globals;
        /// <summary>
        /// Only the protected constructor and the internal setter assign this; the constructor
        /// taking a Game leaves it as it was.
        /// </summary>
        protected static GameContext _current;

        // The market referral relative to the game code
        protected MarketReferrals _marketReferral;
        // The market owner applied to the game code
        protected string _marketOwner;
        // The game main input controller
        protected InputController _inputController;
        // The game base graphics device
        protected GraphicsDevice _graphicsDevice;
        // This field holds the game current display orientation
        protected DisplayOrientation _displayOrientation;
        // This field holds the app loop
        protected GameTime _gameTime;

        #endregion

        #region Private Fields

        private Game _game;

        private ContentManager _content;
        private Helpers.ResourceLibrary _resourceLibrary;

        private AsyncLoader _asyncLoader;

        private GamePlayer _player;
        private GameLevel _level;
        private GameConfiguration _configuration;
        private GameDiary _diary;
        private PrimitiveBatch _primitiveBatch;
        private SpriteBatch _spriteBatch;
        private FontLibrary _fontLibrary;
        private Localization.GameDictionary _localizationDictionary;

        private GameStore _store;
        private GameScoring _services;
        private GameServer _networkServer;
        private GameClient _networkClient;
        private GameDirector _director;

        #endregion

        #region Constructor

        /// <summary>
        /// Chains to the private constructor first, so HasFocus, IsFullScreen and IsTrialMode
        /// defaults are in place before the BaseGame check can throw.
        /// </summary>
        internal GameContext(Game game):
            this()
        {
            // Used only for the type check; the game is stored through its Game reference.
            BaseGame gG = game as BaseGame;

            if (gG == null)
                throw new InvalidOperationException("The game class must be implement the BaseGame class type");

            _game = game;

            // Captured once here; later orientation changes reach this context only through the
            // internal DisplayOrientation setter.
            _displayOrientation = game.Window.CurrentOrientation;

            _diary                  = new GameDiary();
            _store                  = new GameStore();
            _services               = new GameScoring();

            // Runs last and scans only the assemblies already loaded into the domain at this
            // point.
            this.ConfigureMarketReferral();
        }

        /// <summary>
        /// The state argument is not read. A context built this way registers itself as Current but
        /// leaves Game, Diary, Store and Scoring null and never sets the market referral or owner.
        /// </summary>
        protected GameContext(object state):
            this()
        {
            // Set the current game context to this object
            GameContext.Current = this;
        }

        /// <summary>
        /// IsInputEnabled is not set here and stays false until the first ToggleInput.
        /// </summary>
        private GameContext()
        {
            this.HasFocus = true;
            this.IsFullScreen = false;

            this.IsTrialMode = false;
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// This property returns the game globals.
        /// </summary>
        public static GameGlobals Globals
        {
            get
            {
                // Built lazily, so reading Globals never returns null.
                if (GameContext._globals == null)
                    GameContext._globals = new GameGlobals();

                return GameContext._globals;
            }
        }

        /// <summary>
        ///  This property returns the context associated to the games that is currently executing.
        /// </summary> 
        public static GameContext Current
        {
            get { return GameContext._current; }
            internal set { GameContext._current = value; }
        }

        /// <summary>
        /// This property returns the graphics device associated to the current game instance.
        /// </summary>
        public GraphicsDevice GraphicsDevice
        {
            get { return _graphicsDevice; }
            internal set { _graphicsDevice = value; }
        }

        /// <summary>
        /// This property returns the device display orientation.
        /// </summary>
        public DisplayOrientation DisplayOrientation
        {
            get { return _displayOrientation; }
            internal set { _displayOrientation = value; }
        }

        /// <summary>
        /// This property returns the game's input controller.
        /// </summary>
        public InputController Input
        {
            get { return _inputController; }
            internal set { _inputController = value; }
        }

        /// <summary>
        /// This property returns the local OS id associated to the current game instance.
        /// </summary>
        public string Platform
        {
            // Fixed value; this context is compiled for Android only.
            get { return "Android"; }
        }

        /// <summary>
        /// This property returns the OS id associated to the current game instance.
        /// </summary>
        public string ApplicationID
        {
            get;
            internal set;
        }

        /// <summary>
        /// This property returns the OS id associated to the current game instance.
        /// </summary>
        public string FullBundleID
        {
            get;
            internal set;
        }

        /// <summary>
        /// This property returns the game's console referral .
        /// </summary>
        public MarketReferrals MarketReferral
        {
            get { return _marketReferral; }
        }

        /// <summary>
        /// This property returns the game's console owner.
        /// </summary>
        public string MarketOwner
        {
            get { return _marketOwner; }
        }

        /// <summary>
        /// This property returns the Game instance.
        /// </summary>
        public Game Game
        {
            get { return _game; }
        }

        /// <summary>
        /// This property hold the app gametime
        /// </summary>
        public GameTime GameTime
        {
            get { return _gameTime; }
            internal set { _gameTime = value; }
        }

        /// <summary>
        /// This property returns the game configuration object.
        /// </summary>
        public GameConfiguration Configuration
        {
            get
            {
                // Unlike LoadCommonContent, this path goes through Current.Resources rather than
                // this instance's library, so Current and its resource library must be set before
                // the first read. Both paths load the same "Configuration" resource, and whichever
                // runs first creates the object the other reuses.
                if (_configuration == null)
                {
                    // First create common context
                    Current.Resources.CreateContext("@CommonContext");

                    // Load configuration resource
                    var config = Current.Resources.LoadResource<ConfigDescriptor>("@CommonContext", "Configuration");

                    _configuration = new GameConfiguration(config);
                }

                return _configuration;
            }
        }

        /// <summary>
        /// This property returns the game's content manager.
        /// </summary>
        /// <remarks>Before accessing this property set the Content property of BaseGame class.</remarks>
        public ContentManager Content
        {
            get { return _content; }
        }

        /// <summary>
        /// This property returns the resource library.
        /// </summary>
        public Helpers.ResourceLibrary Resources
        {
            get { return _resourceLibrary; }
        }

        /// <summary>
        /// This property returns the game's localization dictionary
        /// </summary>
        public Localization.GameDictionary Dictionary
        {
            get
            {
                // Throws instead of returning null. LoadCommonContent reads the field directly, so
                // it still works when no dictionary was set.
                if (_localizationDictionary == null)
                    throw new InvalidOperationException("No game dictionary defined. Use SetGameDictionary()");

                return _localizationDictionary;
            }
        }

        /// <summary>
        /// This property returns the view port object associated with the device.
        /// </summary>
        public Viewport Viewport
        {
            // Requires GraphicsDevice to be assigned; before that this dereferences null.
            get { return _graphicsDevice.Viewport; }
        }

        /// <summary>
        /// This property returns a view primitive structure. 
        /// </summary>
        /// <remarks>
        /// In order to use this property, the game class must inherit the BaseGame and set the 
        /// PrimitiveBatch property. Use this class to render only simple primitives.
        /// </remarks>
        public PrimitiveBatch PrimitiveBatch
        {
            get { return _primitiveBatch; }
        }

        /// <summary>
        /// This property returns a wrapper for rendering textures 2d and fonts. 
        /// </summary>
        /// <remarks>
        /// In order to use this property, the game class must inherit the BaseGame and set the 
        /// SpriteBatch property. Use this class encapsulate the most common rendering operations, 
        /// such as textures 2d and font rendering.
        /// </remarks>
        public SpriteBatch SpriteBatch
        {
            get { return _spriteBatch; }
        }

        /// <summary>
        /// This property returns the collection of fonts loaded for the game.
        /// </summary>
        /// <remarks>
        /// This property give you access to the a collection of font technicals names loaded for a game.
        /// It is possibile to access a single font inside by name using [] operator.  
        /// </remarks>
        public FontLibrary Fonts
        {
            get { return _fontLibrary; }
        }

        /// <summary>
        /// This property returns the diary detail achivements related for the current game.
        /// </summary>
        public GameDiary Diary
        {
            get { return _diary; }
        }

        /// <summary>
        /// This property returns current game level reference. This reference is valid only if 
        /// you have already registered the level by mean of the method RegisterGameLevel().
        /// </summary>
        public GameLevel Level
        {
            get { return _level; }
        }

        /// <summary>
        /// This property returns information about the current game player.
        /// This reference is valid only if you have already registered the game player by mean of 
        /// the method RegisterGamePlayer().
        /// </summary>
        public GamePlayer Player
        {
            get { return _player; }
        }

        /// <summary>
        /// This property returns the director in charge to execute the current view.
        /// <remarks>In order to use this property the game class must inherit the BaseGame and 
        /// set the GameDirector property.</remarks>
        /// </summary>
        public GameDirector Director
        {
            get { return _director; }
        }

        /// <summary>
        /// This property returns the object in charge to handle in app purchasing system.
        /// </summary>
        public GameStore Store
        {
            get { return _store; }
        }

        /// <summary>
        /// This properties returns the object in charge to handle the scoring system.
        /// </summary>
        public GameScoring Scoring
        {
            get { return _services; }
        }

        /// <summary>
        /// This property returns the object in charge to handle the networking capabilities.
        /// </summary>
        public GameServer NetworkServer
        {
            get { return _networkServer; }
        }

        /// <summary>
        /// This property returns the object in charge to handle the networking capabilities.
        /// </summary>
        public GameClient NetworkClient
        {
            get { return _networkClient; }
        }

        /// <summary>
        /// This property specifies if the input is enabled or not.
        /// </summary>
        public bool IsInputEnabled
        {
            get;
            private set;
        }

        /// <summary>
        /// This property specifies if the sound is enabled or not.
        /// </summary>
        public bool IsSoundEnabled
        {
            // Sound and music state live in the static AudioSystem, so every context reports and
            // toggles the same flags.
            get { return !AudioSystem.IsNoSound; }
        }

        /// <summary>
        /// This property specifies if the music is enabled or not.
        /// </summary>
        public bool IsMusicEnabled
        {
            get { return !AudioSystem.IsNoMusic; }
        }

        /// <summary>
        /// This property specifies if the game window mode is fullscreen or windowed.
        /// </summary>
        public bool IsFullScreen
        {
            get;
            private set;
        }

        public bool IsDebug
        {
            get;
            internal set;
        }

        public bool IsTrialMode
        {
            get;
            internal set;
        }

        /// <summary>
        /// This property specifies if the game has achivements (e.g. Game Center for iOS or Play Services for Android).
        /// </summary>
        public bool IsGamingServiceAvailable
        {
            get;
            internal set;
        }

        /// <summary>
        /// This property specifies if the game can handle in app purchasing.
        /// </summary>
        public bool IsPurchasingAvailable
        {
            get;
            internal set;
        }

        /// <summary>
        /// This property specifies if the current game has focus or not.
        /// </summary>
        public bool HasFocus
        {
            get;
            private set;
        }
        #endregion

        #region Internal Properties

        /// <summary>
        /// This property returns the game async loader.
        /// </summary>
        internal AsyncLoader AsyncLoader
        {
            get { return _asyncLoader; }
        }

        /// <summary>
        /// This property holds a reference to the current game view.
        /// </summary>
        internal GameView CurrentView
        {
            get;
            set;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// This method sets a specific content manager.
        /// </summary>
        /// <param name="content">The content manager object.</param>
        public void SetContentManager(ContentManager content)
        {
            // Check if the property was already set
            if (this._content == null)
                _content = content;
        }

        /// <summary>
        /// This method sets a resource library.
        /// </summary>
        /// <param name="library">A reference to the resource library to use.</param>
        public void SetResourceLibrary(Helpers.ResourceLibrary library)
        {
            // Check if the property was already set
            if (_resourceLibrary == null)
                _resourceLibrary = library;
        }

        /// <summary>
        /// This method sets the game's level.
        /// </summary>
        /// <param name="level">The game level object.</param>
        public void SetLevel(GameLevel level)
        {
            // Overwrites any previous level; null is accepted.
            _level = level;
        }

        /// <summary>
        /// This method sets the game's player.
        /// </summary>
        /// <param name="player">The game player object.</param>
        public void SetPlayer(GamePlayer player)
        {
            // Overwrites any previous player; null is accepted.
            _player = player;
        }

        /// <summary>
        /// This method sets the game's dictionary for localization.
        /// </summary>
        /// <param name="localizationDictionary">The game localization dictionary object.</param>
        public void SetGameDictionary(GameDictionary localizationDictionary)
        {
            // Can be replaced at any time. Font paths pick up the culture only when
            // LoadCommonContent runs after this call.
            _localizationDictionary = localizationDictionary;
        }

        /// <summary>
        /// This method sets the game server.
        /// </summary>
        /// <param name="gameServer">The game server object.</param>
        public void SetGameServer(GameServer gameServer)
        {
            // Overwrites any previous server; null is accepted.
            _networkServer = gameServer;
        }

        /// <summary>
        /// This method sets the game client.
        /// </summary>
        /// <param name="gameClient">The game client object.</param>
        public void SetGameClient(GameClient gameClient)
        {
            // Overwrites any previous client; null is accepted.
            _networkClient = gameClient;
        }

        /// <summary>
        /// This method sets the game director. 
        /// </summary>
        /// <param name="gameDirector">The game director object.</param>
        public void SetGameDirector(GameDirector gameDirector)
        {
            // Check if the property was already set
            if (_director != null)
                return;

            // Because only the first director is kept, it is added to the game components exactly
            // once. Requires a context built with a Game.
            _director = gameDirector;

            // Make the director as game component
            _game.Components.Add(gameDirector);
        }

        /// <summary>
        /// This method loads content common to all game scenes.
        /// </summary>
        /// <param name="loader">
        ///     The async loader object in case of asynchronous loading (Not mandatory)
        /// </param>
        public void LoadCommonContent(AsyncLoader loader)
        {
            // Instantiate 2D primitive batch
            if (_primitiveBatch == null)
                _primitiveBatch = new PrimitiveBatch(GraphicsDevice);

            // Instantiate textures 2D sprite batch
            if (_spriteBatch == null)
                _spriteBatch = new SpriteBatch(GraphicsDevice);

            // First create common context
            _resourceLibrary.CreateContext("@CommonContext");

            // GraphicsDevice must be set before this method runs for the batches, and
            // SetResourceLibrary must have been called for the steps below. The configuration has
            // to exist before the atlas and fonts, since both paths come from it.
            if (_configuration == null)
            {
                // Load configuration resource
                var config = _resourceLibrary.LoadResource<ConfigDescriptor>("@CommonContext", "Configuration");

                _configuration = new GameConfiguration(config);
            }

            // The base atlas is loaded into the common context on every call.
            _resourceLibrary.LoadAtlas("@CommonContext", _configuration.Paths.BaseAtlas);

            // Load specified game fonts
            if (_configuration.Fonts.Length > 0)
            {
                // Create the game font library
                _fontLibrary = new FontLibrary();

                // The library key comes from the configured path before "$Culture" is replaced, so
                // a font keeps the same name whichever culture folder it was loaded from. The
                // library is recreated on each call that has fonts; with no fonts configured, it
                // keeps its previous value, which is null on the first call.
                for (int i = 0; i < _configuration.Fonts.Length; i++)
                {
                    // From the font file path extract the technical font name
                    var name = System.IO.Path.GetFileNameWithoutExtension(_configuration.Fonts[i]);

                    // Load the font specified by file name
                    string fontFile = null;

                    // Font 0 always resolves "$Culture" to "Culture.@". Later fonts use "Culture."
                    // plus the dictionary's ThreadCulture only when the dictionary has a custom
                    // sprite map. Without a dictionary the path is used unchanged.
                    if (_localizationDictionary != null)
                    {
                        fontFile = _configuration.Fonts[i].Replace
                        (
                            "$Culture",
                            _localizationDictionary.HasCustomSpriteMap && i > 0 ?
                                String.Format("Culture.{0}", _localizationDictionary.ThreadCulture) :
                                "Culture.@"
                        );
                    }
                    else
                        fontFile = _configuration.Fonts[i];

                    // Fonts live in the common context, so ReleaseCommonContent frees them with
                    // everything else loaded there.
                    var font = _resourceLibrary.LoadResource<SpriteFont>("@CommonContext", fontFile);

                    // Add the font to the font library
                    _fontLibrary.AddFont(name, font);
                }

            }

            // Check if the content loader is set
            if (_asyncLoader != null)
                throw new InvalidOperationException("Only one content async loader is allowed.");

            // Execute the the content loader tasks
            if (loader != null)
            {
                // Loader tasks run only after the batches, configuration, atlas and fonts exist.
                // Once a loader is stored, any later call throws, even with a null loader, and
                // only after the atlas and fonts have been loaded again.
                _asyncLoader = loader;
                _asyncLoader.ExecuteAllTasks();
            }
        }

        /// <summary>
        /// This method releases all content loaded for all game scenes.
        /// </summary>
        /// <remarks>
        ///     This method allows you to release any resource content loaded during a game scene execution.
        /// </remarks>
        public void ReleaseCommonContent()
        {
            // Release the sprite batch
            if (_spriteBatch != null)
                _spriteBatch.Dispose();
            _spriteBatch = null;

            // Release the primitive batch
            if (_primitiveBatch != null)
                _primitiveBatch.Dispose();
            _primitiveBatch = null;

            // Release the resource library
            if (_resourceLibrary != null)
                _resourceLibrary.ReleaseContext("@CommonContext", true);

            // A loader is stored only after LoadCommonContent has used the resource library, so
            // the library is set whenever this branch runs.
            if (_asyncLoader != null)
            {
                // Release all loaded content
                foreach (var context in _asyncLoader.LoadedContexts)
                    _resourceLibrary.ReleaseContext(context, true);
            }
        }

        /// <summary>
        /// This method toggle the capability of input for current game instance.
        /// </summary>
        public void ToggleInput()
        {
            // The controller's flag decides the new state; the property only mirrors it from the
            // first toggle onwards.
            bool toEnable = !_inputController.IsInputEnabled;

            _inputController.IsInputEnabled = toEnable;

            this.IsInputEnabled = toEnable;
        }

        /// <summary>
        /// This method toggle the game window mode from fullscreen to windowed.
        /// </summary>
        public void ToggleFullScreen()
        {
            // The cast requires the registered IGraphicsDeviceManager to be a
            // GraphicsDeviceManager.
            var graphicsDevice =
            (GraphicsDeviceManager)_game.Services.GetService(typeof(IGraphicsDeviceManager));

            graphicsDevice.ToggleFullScreen();
            _inputController.Update();

            // Tracked locally from a starting value of false, not read back from the device
            // manager.
            this.IsFullScreen = !this.IsFullScreen;
        }

        public void ToggleScreenLock()
        {
            // Android.Resource.Id.Content is the activity's root content view. KeepScreenOn keeps
            // the display awake while that view is visible.
            var view = Game.Activity.FindViewById(Android.Resource.Id.Content);

            // Flips the current view state, so two calls return the screen to its previous
            // behaviour.
            view.KeepScreenOn = !view.KeepScreenOn;
        }
        
        /// <summary>
        /// This method allow to enable or disable sound for current game.
        /// </summary>
        public void ToggleSound()
        {
            AudioSystem.IsNoSound = !AudioSystem.IsNoSound;
        }

        /// <summary>
        /// This method allow to enable or disable music for game.
        /// </summary>
        public void ToggleMusic()
        {
            AudioSystem.IsNoMusic = !AudioSystem.IsNoMusic;
        }

        /// <summary>
        /// This method allow to enable or disable audio for game.
        /// </summary>
        public void ToggleAudio()
        {
            // Each flag is flipped on its own, not set to one common value. With sound on and
            // music off, the call leaves sound off and music on.
            AudioSystem.IsNoSound = !AudioSystem.IsNoSound;
            AudioSystem.IsNoMusic = !AudioSystem.IsNoMusic;
        }

        /// <summary>
        /// This method returns a reference to a game componente by name.
        /// </summary>
        /// <param name="name">The name of the components to retrieve.</param>
        /// <typeparam name="T">The type name of the component.</typeparam>
        /// <returns>
        ///     Returns a refernece to the component if there is any component with the specified name, Null otherwise.
        /// </returns>
        /// <remarks>
        ///     This method search into the current game view context only.
        /// </remarks>
        public TComponent GetViewComponent<TComponent>(string name) where TComponent : ViewComponent
        {
            // With no current view there is nothing to search, so the default (null) is returned.
            if (CurrentView == null)
                return default(TComponent);

            // Direct cast: a component found under this name but of another type throws
            // InvalidCastException rather than yielding null.
            return (TComponent)CurrentView.Components.GetComponent(name);
        }

        /// <summary>
        /// This method gets the focus from the current game.
        /// </summary>
        public void GetFocus()
        {
            // Only the flag changes; nothing else reacts to focus here.
            this.HasFocus = true;
        }

        /// <summary>
        /// This method loses the focus from the current game.
        /// </summary>
        public void LostFocus()
        {
            this.HasFocus = false;
        }

        /// <summary>
        /// This method exits from the game.
        /// </summary>
        public void Exit()
        {
            // A context created through the protected constructor has no game, so this does
            // nothing there.
            if (_game != null)
                _game.Exit();
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// This methods configures the game market referral and owner.
        /// </summary>
        private void ConfigureMarketReferral()
        {
            // First try with application assemblies
            Assembly[] assemblies = AppDomain.CurrentDomain.GetAssemblies();

            // The first assembly carrying the attribute wins. GetAssemblies has no defined order,
            // so if several assemblies carry it, the choice between them is not fixed.
            foreach (var assembly in assemblies)
            {
                var referralInfo =
                assembly.GetCustomAttributes(typeof(MarketReferralAttribute), inherit: false).FirstOrDefault()
                as MarketReferralAttribute;

                if (referralInfo != null)
                {
                    _marketReferral = referralInfo.Referral;
                    _marketOwner = referralInfo.Owner;
                    return;
                }
            }

            // If no assembly have the market referral specified, set it automatically
            _marketReferral = MarketReferrals.Android;
            // Default used when no loaded assembly declares a MarketReferralAttribute.
            _marketOwner = "Google";
        }
        #endregion
    }
}
