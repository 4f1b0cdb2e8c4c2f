#region Using Directives

using GalveVel.Core.Helpers;

using Microsoft.Xna.Framework;

using System.Xml.Linq;
using GalveVel.Core.Render;

#endregion

namespace GalveVel.Core
{
    /// <summary>
    /// Represents the object containing all game settings relative to startup
    /// and resource location paths.
    /// </summary>
    public class GameConfiguration
    {
        #region Protected Members

        /// <summary>
        /// The game resources path's configuration.
        /// </summary>
        protected ConfigPaths _paths;

        /// <summary>
        /// The raw fonts list.
        /// </summary>
        protected readonly string[] _fonts;

        /// <summary>
        /// The splash video's chain.
        /// </summary>
        protected readonly string[] _splashVideoChain;

        /// <summary>
        /// The splash screen's images chain.
        /// </summary>
        protected readonly string[] _splashScreenChain;

        /// <summary>
        /// The url's configuration.
        /// </summary>
        protected ConfigUrls _urls;

        #endregion

        /// <summary>
        /// The fallback used when the descriptor gives a zero width or height.
        /// </summary>
        private Vector2 DefaultBackgroundNaturalSize = new Vector2(1024, 576);

        #region Construction

        /// <summary>
        /// Creates a new instance of <c>GameConfiguration</c> type from a
        /// configuration descriptor.
        /// </summary>
        public GameConfiguration(ConfigDescriptor cfgdesc)
        {
            _paths = cfgdesc.Paths;
            _fonts = cfgdesc.Fonts;
            _splashVideoChain = cfgdesc.SplashVideoChain;
            // Each chain is read from its own descriptor entry, so SplashScreenChain returns
            // the descriptor's splash screen chain.
            _splashScreenChain = cfgdesc.SplashScreenChain;
            _urls = cfgdesc.Urls;

            // Backgrounds natural size
            // assure we have valid values
            if(cfgdesc.BackgroundNaturalSize.X == 0 || cfgdesc.BackgroundNaturalSize.Y == 0)
                _backgroundNaturalSize = this.DefaultBackgroundNaturalSize;
            else
                _backgroundNaturalSize = cfgdesc.BackgroundNaturalSize;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Provides access to game resource paths configuration.
        /// </summary>
        public ConfigPaths Paths { get { return _paths; } }

        /// <summary>
        /// Provides the raw fonts list in string format.
        /// </summary>
        public string[] Fonts { get { return _fonts; } }

        /// <summary>
        /// Provides access to splash video's chain.
        /// </summary>
        public string[] SplashVideoChain { get { return _splashVideoChain; } }

        /// <summary>
        /// Provides access to splash screen's chain.
        /// </summary>
        public string[] SplashScreenChain { get { return _splashScreenChain; } }

        /// <summary>
        /// Provides access to url's configuration.
        /// </summary>
        public ConfigUrls Urls { get { return _urls; } }
        // The natural size of the background textures: this way many texture will be able to match, cutting artifacts
        private Vector2 _backgroundNaturalSize;
        /// <summary>
        /// Returns the natural size of the background screens.
        /// NB: this is useful to keep consistency between background screen sizes, so that we can cut texture without showing cutting artifacts.
        /// </summary>
        public Vector2 BackgroundNaturalSize { get { return _backgroundNaturalSize; } }

        #endregion
    }
}
