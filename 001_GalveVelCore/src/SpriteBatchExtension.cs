/*
 * Extension methods on SpriteBatch that wrap its Draw and DrawString overloads with fewer or
 * different parameters. The XTexture2D overloads pass on its Texture2D, Rectangle and Center, so a
 * sprite is drawn from its region and placed and rotated around that center. The line, rectangle,
 * circle and ellipse helpers fetch a shared texture by name ("dot_1", "circle" or "circle32blur")
 * from GameContext.Current.Resources on every call, then stretch it through a scale or a
 * destination rectangle, so those resources must be loaded first. Shorter overloads forward to
 * fuller ones with fixed defaults.
 */
#region Using Directives

using GalveVel.Core.Helpers;
using GalveVel.Core.Render;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

#endregion

namespace GalveVel.Core
{
	public static class SpriteBatchExtension
	{
		// SpriteBatch.Draw with shortcut for XTexture2D
		public static void Draw(
			this SpriteBatch spriteBatch, 
			XTexture2D texture, Vector2 position,
			Color color, 
			float angle, 
			Vector2 scale, 
			SpriteEffects spriteEffects, float layerDepth)
		{
			// A null texture is skipped, so nothing is drawn and no exception is raised.
			if (texture != null)
				spriteBatch.Draw(texture.Texture2D, position,
					texture.Rectangle, color, angle, 
					texture.Center, scale, spriteEffects, layerDepth);
		}

		// SpriteBatch.Draw with shortcut for XTexture2D
		public static void Draw(
			this SpriteBatch spriteBatch,
			XTexture2D texture, Vector2 position,
			Color color,
			float angle,
			Vector2 scale,
			float layerDepth)
		{
			if (texture != null)
				spriteBatch.Draw(texture.Texture2D, position,
					texture.Rectangle, color, angle,
					texture.Center, scale, SpriteEffects.None, layerDepth);
		}

		// SpriteBatch.Draw with shortcut for XTexture2D
		public static void Draw(
			this SpriteBatch spriteBatch,
			XTexture2D texture, Vector2 position,
			Color color,
			float angle,
			float scale,
			float layerDepth)
		{
			// The single float scale is applied equally to both axes.
			if (texture != null)
				spriteBatch.Draw(texture.Texture2D, position,
					texture.Rectangle, color, angle,
					texture.Center, scale, SpriteEffects.None, layerDepth);
		}

		// SpriteBatch.Draw with shortcut for Texture2D
		public static void Draw(
			this SpriteBatch spriteBatch,
			Texture2D texture, Rectangle destinationRectangle,
			Rectangle? sourceRecatngle,
			Color color, 
			float layerDepth)
		{
			// Rotation 0 and a zero origin draw the region unrotated into the destination
			// rectangle; a null source rectangle draws the whole texture.
			spriteBatch.Draw(texture, destinationRectangle, sourceRecatngle, color, 0.0f, Vector2.Zero, SpriteEffects.None, layerDepth);
		}

		// SpriteBatch.Draw with straight line parameterization.
		public static void Draw(
			this SpriteBatch spriteBatch,
			Texture2D texture,
			Vector2 start, Vector2 end, Rectangle? sourceRecatngle,
			Color color,
			Vector2 origin,
			Vector2 scale,
			float layerDepth)
		{
			var distboth = end - start;
			var distance = distboth.Length();
			distboth.Normalize();
			var center = (end + start) * 0.5f;
			// The rotation comes from the normalized direction, so the sprite's X axis lies along
			// the segment from start to end.
			var rotation = MathCommon.GetAngleFromDirection(distboth);
			// Without a source rectangle, the texture's full bounds supply the width used to
			// stretch the sprite.
			var srect = sourceRecatngle ?? texture.Bounds;
			// For example, start (0,0), end (100,0) and a 10-pixel-wide source give X scale 100 /
			// 10 = 10, so the region spans the whole segment; the Y scale stays 1 before the
			// caller's scale is multiplied in.
			var finalscale = new Vector2(distance / (float)srect.Width, 1.0f) * scale;
			// The sprite is placed at the segment's midpoint, so the caller's origin decides which
			// point of the source region sits there.
			spriteBatch.Draw(texture, center, sourceRecatngle, color, rotation, origin, finalscale, SpriteEffects.None, layerDepth);
		}

		// Overload of the one above with default scale
		public static void Draw(
			this SpriteBatch spriteBatch,
			Texture2D texture,
			Vector2 start, Vector2 end, Rectangle? sourceRecatngle,
			Color color,
			Vector2 origin,
			float layerDepth)
		{
			// Vector2.One leaves the stretch to depend only on the segment length.
			Draw(spriteBatch, texture, start, end, sourceRecatngle, color, origin, Vector2.One, layerDepth);
		}

		// SpriteBatch.Draw of a poly line. Use it with a caution and i advise you to bake the curve
		// if you are planning to call this in Update
		public static void Draw(
			this SpriteBatch spriteBatch,
			Texture2D texture,
			Vector2[] points, Rectangle? sourceRectangle,
			Color color,
			Vector2 origin,
			float scale,
			float layerDepth)
		{
			// One sprite is drawn per segment, so n points give n - 1 draws, and fewer than two
			// points draw nothing.
			for (int i = 0; i < points.Length - 1; i++)
			{
				Vector2 start = points[i];
				Vector2 end = points[i + 1];
				var angle = (float)System.Math.Atan2(end.Y - start.Y, end.X - start.X);
				// The texture is not stretched to the segment length; only its rotation follows
				// the segment, with the sprite placed at the segment's first point.
				spriteBatch.Draw(texture, start, sourceRectangle, color, angle, origin, scale, SpriteEffects.None, layerDepth);
			}
		}

		/// <summary>
		/// Extension scales the drawn length: with extension 0.5 and a 100-pixel segment, distance
		/// is 50 and start is moved 50 × 0.5 / 2 = 12.5 along the direction GetDirectionFromAngle
		/// returns for the line's angle.
		/// </summary>
		public static void DrawLine(this SpriteBatch spriteBatch, string pattern, float extension, Vector2 start, Vector2 end, Color color, float thickness, float layerDepth)
		{
			// Ensures the line has at least 1 pixel height i guess
			if (thickness < 1.0f)
				thickness = 1.0f;

			var angle = (float)System.Math.Atan2(end.Y - start.Y, end.X - start.X);
			var distance = extension * (end - start).Length();
			if (extension != 1.0f)
			{
				start += MathCommon.GetDirectionFromAngle(angle) * distance * (1.0f - extension) / 2f;
			}
			var resources = GameContext.Current.Resources;
			// An empty or null pattern falls back to the "dot_1" texture.
			XTexture2D tx = resources.GetXTexture(string.IsNullOrWhiteSpace(pattern) ? "dot_1" : pattern);
			// Dividing (distance, thickness) by the texture size stretches the region to exactly
			// distance by thickness pixels, and the origin (0, Center.Y) anchors its left edge at
			// start, centered across the thickness.
			spriteBatch.Draw(tx.Texture2D, start, tx.Rectangle, color, angle, new Vector2(0, tx.Center.Y), new Vector2(distance, thickness) / tx.Size, SpriteEffects.None, layerDepth);
		}

		public static void DrawLine(this SpriteBatch spriteBatch, Vector2 start, Vector2 end, Color color, float thickness, float layerDepth)
		{
			// Extension 1 keeps the full segment length with no shift of start; a null pattern
			// selects "dot_1".
			spriteBatch.DrawLine(null, 1.0f, start, end, color, thickness, layerDepth);
		}

		public static void DrawLine(this SpriteBatch spriteBatch, Vector2 start, Vector2 end, Color color, float thickness)
		{
			spriteBatch.DrawLine(null, 1.0f, start, end, color, thickness, 0f);
		}

		public static void DrawLine(this SpriteBatch spriteBatch, Vector2 start, Vector2 end, Color color)
		{
			// Defaults are 1-pixel thickness and layer depth 0.
			spriteBatch.DrawLine(null, 1.0f, start, end, color, 1.0f, 0f);
		}

		public static void DrawLine(this SpriteBatch spriteBatch, Vector2[] points, Color color, float thickness, float layerDepth)
		{
			// Ensures the line has at least 1 pixel height i guess
			if (thickness < 1.0f)
				thickness = 1.0f;

			var resources = GameContext.Current.Resources;
			XTexture2D tx = resources.GetXTexture("dot_1");
			// Fewer than two points draw nothing; each consecutive pair gives one stretched
			// sprite.
			for (int i = 0; i < points.Length - 1; i++)
			{
				Vector2 start = points[i];
				Vector2 end = points[i + 1];
				var angle = (float)System.Math.Atan2(end.Y - start.Y, end.X - start.X);
				var distance = (end - start).Length();
				// Unlike the single-segment version, distance and thickness are used as raw scale
				// factors without dividing by the texture size, and the origin (0, 0.5) is given
				// in source pixels.
				spriteBatch.Draw(tx.Texture2D, start, tx.Rectangle, color, angle, new Vector2(0, 0.5f), new Vector2(distance, thickness), SpriteEffects.None, layerDepth);
			}
		}
		public static void DrawLine(this SpriteBatch spriteBatch, Vector2[] points, Color color, float thickness)
		{
			spriteBatch.DrawLine(points, color, thickness, 0f);
		}
		public static void DrawLine(this SpriteBatch spriteBatch, Vector2[] points, Color color)
		{
			spriteBatch.DrawLine(points, color, 1f, 0f);
		}

		/// <summary>
		/// The "dot_1" region is stretched to fill the rectangle, tinted by color, and any rotation
		/// turns it around the rectangle's top-left corner because the origin is zero.
		/// </summary>
		public static void DrawRectangle(this SpriteBatch spriteBatch, Rectangle rectangle, Color color, float rotation, float layerDepth)
		{
			var resources = GameContext.Current.Resources;
			XTexture2D tx = resources.GetXTexture("dot_1");
			spriteBatch.Draw(tx.Texture2D, rectangle, tx.Rectangle, color, rotation, Vector2.Zero, SpriteEffects.None, layerDepth);
		}

		public static void DrawRectangle(this SpriteBatch spriteBatch, Rectangle rectangle, Color color, float layerDepth)
		{
			var resources = GameContext.Current.Resources;
			XTexture2D tx = resources.GetXTexture("dot_1");
			spriteBatch.Draw(tx.Texture2D, rectangle, tx.Rectangle, color, 0, Vector2.Zero, SpriteEffects.None, layerDepth);
		}

		public static void DrawRectangle(this SpriteBatch spriteBatch, Rectangle rectangle, Color color)
		{
			spriteBatch.DrawRectangle(rectangle, color, 0f);
		}

		public static void DrawRectangle(this SpriteBatch spriteBatch, Texture2D texture, Rectangle rectangle, Color color, float rotation, float layerDepth)
		{
			var resources = GameContext.Current.Resources;
			XTexture2D tx = resources.GetXTexture("dot_1");
			// No source rectangle is given, so the whole passed texture is drawn into the
			// rectangle.
			spriteBatch.Draw(texture, rectangle, null, color, rotation, Vector2.Zero, SpriteEffects.None, layerDepth);
		}

		public static void DrawRectangle(this SpriteBatch spriteBatch, Texture2D texture, Rectangle rectangle, Color color, float layerDepth)
		{
			var resources = GameContext.Current.Resources;
			XTexture2D tx = resources.GetXTexture("dot_1");
			spriteBatch.Draw(texture, rectangle, null, color, 0, Vector2.Zero, SpriteEffects.None, layerDepth);
		}

		public static void DrawCircle(
			this SpriteBatch spriteBatch,
			Vector2 position, float radius, Color color, float layerDepth, 
			bool blurred = false)
		{
			var resources = GameContext.Current.Resources;
			// We use small circle with high resolution if radius is less than 6 (arbitrary number) pixels.
			var texname = radius < 6 || blurred ? "circle32blur" : "circle";
			XTexture2D tx = resources.GetXTexture(texname);
			// Scale is radius over half the texture width, so the texture's edge lands at the
			// radius: a 64-pixel-wide texture with radius 16 gets scale 16 / 32 = 0.5, centered on
			// position through tx.Center.
			spriteBatch.Draw(tx.Texture2D, position, tx.Rectangle, color, 0.0f,
				tx.Center, radius / (tx.Width / 2f), SpriteEffects.None, layerDepth);
		}

		public static void DrawEllipse(
			this SpriteBatch spriteBatch,
			Vector2 position, Vector2 size, Color color, float layerDepth,
			bool blurred = false)
		{
			var resources = GameContext.Current.Resources;

			XTexture2D tx = resources.GetXTexture("circle");
			// Size holds the two radii, scaled per axis: size (20,10) with a 64-pixel-wide texture
			// gives scale (0.625, 0.3125); this overload always uses "circle".
			spriteBatch.Draw(tx.Texture2D, position, tx.Rectangle, color, 0.0f,
				tx.Center, size / (tx.Width / 2f), SpriteEffects.None, layerDepth);
		}

		/// <summary>
		/// Draws string.
		/// </summary>
		public static void DrawString(
			this SpriteBatch spriteBatch,
			SpriteFont spriteFont, string text, Vector2 position, Color color,
			float scale, float layerDepth)
		{
			// Rotation 0 and a zero origin put the text's top-left corner at position.
			spriteBatch.DrawString(spriteFont, text, position, color, 0f, Vector2.Zero, scale, SpriteEffects.None, layerDepth);
		}

		/// <summary>
		/// Draws string.
		/// </summary>
		public static void DrawString(
			this SpriteBatch spriteBatch,
			SpriteFont spriteFont, string text, Vector2 position, Color color,
			float scale)
		{
			spriteBatch.DrawString(spriteFont, text, position, color, 0f, Vector2.Zero, scale, SpriteEffects.None, 0f);
		}

		/// <summary>
		/// Draws string builder.
		/// </summary>
		public static void DrawString(
			this SpriteBatch spriteBatch,
			SpriteFont spriteFont, System.Text.StringBuilder sb, Vector2 position, Color color,
			float scale)
		{
			spriteBatch.DrawString(spriteFont, sb, position, color, 0f, Vector2.Zero, scale, SpriteEffects.None, 0f);
		}
	}
}
