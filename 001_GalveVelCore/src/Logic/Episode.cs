/*
 * Holds one episode as read by the XNA content serializer: a required name, an optional title and
 * image, and its chapters, read from a Chapters element with one Chapter item per entry.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace GalveVel.Core.Logic
{
	public class Episode
	{
		[ContentSerializer]
		public string Name { get; set; }
		
		[ContentSerializer(Optional = true)]
		public string Title { get; set; }
		
		[ContentSerializer(Optional = true)]
		public string Image { get; set; }
		
		[ContentSerializer(ElementName = "Chapters", CollectionItemName = "Chapter")]
		public Chapter[ ] Chapters { get; set; }
	}
}
