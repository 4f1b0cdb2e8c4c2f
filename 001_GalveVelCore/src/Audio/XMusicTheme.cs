using System;

using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Media;

namespace GalveVel.Core.Audio
{
    /// <summary>
    /// A named song of the library, wrapping the Song loaded from SongPath.
    /// </summary>
    public class XMusicTheme
    {
        public XMusicTheme()
        {
        }

        [ContentSerializerIgnore]
        public string Context
        {
            get;
            internal set;
        }

        [ContentSerializer]
        public string Name { get; set; }

        [ContentSerializer]
        public string SongPath { get; set; }

        [ContentSerializerIgnore]
        public Song Song { get; set; }
    }
}
