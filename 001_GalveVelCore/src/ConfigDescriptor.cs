#region Using Directives

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;

#endregion

namespace GalveVel.Core
{
    /// <summary>
    /// The content asset "Configuration": the startup settings and resource paths from which
    /// <c>GameConfiguration</c> is built.
    /// </summary>
    public class ConfigDescriptor
    {
        /// <summary>
        /// The game resources paths.
        /// </summary>
        [ContentSerializer]
        public ConfigPaths Paths { get; set; }

        /// <summary>
        /// The font asset paths; "$Culture" in a path stands for the culture folder. The file
        /// name of a path is the name of the font in the library ("default" is the default font).
        /// </summary>
        [ContentSerializer(CollectionItemName = "Font")]
        public string[] Fonts { get; set; }

        /// <summary>
        /// The splash videos played in order at startup.
        /// </summary>
        [ContentSerializer(Optional = true, CollectionItemName = "Video")]
        public string[] SplashVideoChain { get; set; }

        /// <summary>
        /// The splash images shown in order at startup.
        /// </summary>
        [ContentSerializer(Optional = true, CollectionItemName = "Image")]
        public string[] SplashScreenChain { get; set; }

        /// <summary>
        /// The url's configuration.
        /// </summary>
        [ContentSerializer(Optional = true)]
        public ConfigUrls Urls { get; set; }

        /// <summary>
        /// The size the background images are drawn for; zero means the default size.
        /// </summary>
        [ContentSerializer(Optional = true)]
        public Vector2 BackgroundNaturalSize { get; set; }
    }

    /// <summary>
    /// The resource locations that the configuration names.
    /// </summary>
    public class ConfigPaths
    {
        /// <summary>
        /// The atlas loaded into the common context with the common content.
        /// </summary>
        [ContentSerializer]
        public string BaseAtlas { get; set; }

        /// <summary>
        /// The image shown behind the loading view.
        /// </summary>
        [ContentSerializer(Optional = true)]
        public string LoadScreenImage { get; set; }

        /// <summary>
        /// The particle descriptor listing the emitter and pattern types; empty means none.
        /// </summary>
        [ContentSerializer(Optional = true)]
        public string ParticleTypes { get; set; }
    }

    /// <summary>
    /// The url's configuration. No url is read through it yet.
    /// </summary>
    public class ConfigUrls
    {
    }
}
