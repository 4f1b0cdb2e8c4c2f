using System;
using Microsoft.Xna.Framework.Graphics;

namespace GalveVel.Core.UI
{
	/// <summary>
	/// What a Render handler draws with: the sprite batch in use, the canvas font and the canvas
	/// render depth.
	/// </summary>
	public class CanvasRenderEventArgs : EventArgs
	{
		public CanvasRenderEventArgs(SpriteBatch spriteBatch, SpriteFont spriteFont, float renderDepth)
		{
			SpriteBatch = spriteBatch;
			SpriteFont = spriteFont;
			RenderDepth = renderDepth;
		}

		public SpriteBatch SpriteBatch { get; private set; }

		public SpriteFont SpriteFont { get; private set; }

		public float RenderDepth { get; private set; }
	}
}
