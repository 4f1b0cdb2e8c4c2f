/*
 * Holds one chapter as read by the XNA content serializer: a required name, optional title, image,
 * tag and trial-level string, and its Level array. The unserialized members are runtime state: end
 * and unlock flags, and a completion count computed from the levels.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace GalveVel.Core.Logic
{
	public class Chapter
	{
        [ContentSerializer]
        public string Name { get; set; }

        [ContentSerializer(Optional = true)]
        public string Title { get; set; }

        [ContentSerializer(Optional = true)]
        public string Image { get; set; }

        [ContentSerializer(Optional = true)]
        public string Tag { get; set; }

        [ContentSerializer(Optional = true)]
        public string TrialLevels { get; set; }

        [ContentSerializer(ElementName = "Levels", CollectionItemName = "Level")]
		public Level[] Levels { get; set; }

		/// <summary>
		/// Recomputed on every read by scanning Levels, so Levels must be set first. For example,
		/// high scores 0, 120 and 40 give 2.
		/// </summary>
		[ContentSerializerIgnore]
		public int CompletedLevels { get { return Levels.Count(l => l.HighScore > 0); } }

        [ContentSerializerIgnore]
        public bool IsEnded { get; set; }

        [ContentSerializerIgnore]
        public bool IsUnlocked { get; set; }
    }
}
