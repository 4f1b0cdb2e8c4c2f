/*
 * Holds one level as read by the XNA content serializer: a name, optional display strings, a level
 * file, three-star score thresholds and intro or ending animation flags. The ignored members carry
 * runtime play state: the high score, a free-form State object and several progress flags.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace GalveVel.Core.Logic
{
	public class Level
	{
		[ContentSerializer]
		public string Name { get; set; }
		
		[ContentSerializer(Optional = true)]
		public string Title { get; set; }
		
		[ContentSerializer(Optional = true)]
		public string Image { get; set; }
		
		[ContentSerializer(Optional = true)]
		public string Help { get; set; }

        [ContentSerializer(Optional = true)]
        public string Tag { get; set; }

		[ContentSerializer(Optional = true)]
		public string LevelFile { get; set; }

		/// <summary>
		/// The item element name must match the content XML exactly as written here, "Thresold".
		/// </summary>
		[ContentSerializer(Optional = true, ElementName = "ThreeStarScores", CollectionItemName = "Thresold")]
		public int[ ] ThreeStarScores { get; set; }
		
		/// <summary>
		/// Not serialized, so any value set at runtime is lost when the level is reloaded from
		/// content.
		/// </summary>
		[ContentSerializerIgnore]
		public object State { get; set; }
		
		/// <summary>
		/// Chapter.CompletedLevels counts a level as completed only when this is above zero.
		/// </summary>
		[ContentSerializerIgnore]
		public int HighScore { get; set; }

		[ContentSerializer(Optional = true)]
		public bool HasIntroAnimation { get; set; }
		
		[ContentSerializer(Optional = true)]
		public bool HasEndingAnimation { get; set;}

		[ContentSerializerIgnore]
        public bool IsFirstPlay { get; set; }

        [ContentSerializerIgnore]
        public bool IsHintShown { get; set; }
        
        [ContentSerializerIgnore]
		public bool IsEnded { get; set; }

        [ContentSerializerIgnore]
        public bool IsUnlocked { get; set; }

        /// <summary>
        /// Set only at runtime, since the content serializer ignores it.
        /// </summary>
        [ContentSerializerIgnore]
        public bool IsCustom { get; set; }
    }
}
