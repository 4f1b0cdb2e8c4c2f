using System;

using Microsoft.Xna.Framework;

using GalveVel.Core.View;
using GalveVel.Core.Services;

namespace GalveVel.Core
{
    /// <summary>
    /// The game every GalveVel game derives from: it owns the graphics device manager, makes a
    /// game context for itself the current one, and starts the splash screens once the common
    /// content is loaded. The derived game registers its director with
    /// GameContext.SetGameDirector before calling Initialize.
    /// </summary>
    public class BaseGame : Game
    {
        #region Private Fields

        private readonly GraphicsDeviceManager _graphicsDeviceManager;

        #endregion

        #region Constructor

        public BaseGame()
            : base()
        {
            // Registers itself as the game's IGraphicsDeviceManager service, where
            // GameContext.ToggleFullScreen and the maze views look for it.
            _graphicsDeviceManager = new GraphicsDeviceManager(this);

            GameContext.Current = new GameContext(this);

            // The context took the orientation once; later changes reach it from here.
            this.Window.OrientationChanged += Window_OrientationChanged;
        }

        #endregion

        #region Public Properties

        public GraphicsDeviceManager GraphicsDeviceManager
        {
            get { return _graphicsDeviceManager; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Gives the game its identity on the market and configures the store service.
        /// </summary>
        /// <param name="fullBundleID">The package name of the app.</param>
        /// <param name="applicationID">
        ///     The id of the app on its market; when empty the package name is used, as on Google
        ///     Play, where the app is found by its package name.
        /// </param>
        /// <param name="storeSettings">The settings of the store service provider.</param>
        public void Configure(string fullBundleID, string applicationID, StoreServiceSettings storeSettings)
        {
            var context = GameContext.Current;

            context.FullBundleID = fullBundleID;
            context.ApplicationID = string.IsNullOrWhiteSpace(applicationID) ? fullBundleID : applicationID;

            if (storeSettings != null)
                context.Store.Configure(storeSettings);
        }

        #endregion

        #region Game

        protected override void Initialize()
        {
            // The device exists by now; views and the common content read it from the context.
            GameContext.Current.GraphicsDevice = this.GraphicsDevice;

            base.Initialize();
        }

        /// <summary>
        /// Runs after the derived game has loaded the common content, and starts the splash chain
        /// of the configuration; its last splash asks the director to show the loading view.
        /// </summary>
        protected override void LoadContent()
        {
            base.LoadContent();

            var context = GameContext.Current;
            var director = context.Director;
            if (director == null)
                return;

            ViewLoader.LoadView
            (
                director,
                new SplashView(director, SplashType.Image, 0, context.Configuration.SplashScreenChain),
                new ViewSettings()
                {
                    Name = "SplashView",
                    Index = 99,
                    ViewType = ViewType.SplashView,
                    IsTopMost = true,
                    IsSlowLoading = true
                }
            );
        }

        protected override void Draw(GameTime gameTime)
        {
            this.GraphicsDevice.Clear(Color.Black);

            base.Draw(gameTime);
        }

        #endregion

        #region Private Methods

        private void Window_OrientationChanged(object sender, EventArgs e)
        {
            GameContext.Current.DisplayOrientation = this.Window.CurrentOrientation;
        }

        #endregion
    }
}
