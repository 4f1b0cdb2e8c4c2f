/*
 * Shows a paintable 16-bit Surface16 as a sprite centered on the viewport, optionally shifted by
 * Anchor, and turns screen positions into surface pixels for fills, lines and dots.
 * _viewportCenter and _textureScale are shared by Draw and both coordinate conversions. SetImage
 * or SetEmptyCanvas must run first to give the surface a texture and a scale; until then Draw
 * skips the sprite and the conversions return zero.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using GalveVel.Core;
using GalveVel.Core.Render;

namespace GalveVel.Kids.UI
{
	public class Canvas : IDisposable
	{
		#region Members Variables

		Surface16 _surface = null;
		Vector2 _textureScale;
		/// <summary>
		/// Read from GameContext.Current when the canvas is constructed, so the context and its
		/// viewport must exist before any Canvas is created.
		/// </summary>
		Vector2 _viewportCenter = GameContext.Current.Viewport.Bounds.Center.ToVector2();
		float _angle;

		Vector2 _anchor;

		#endregion

		#region Constructors

		public Canvas()
		{
			_surface = new Surface16();
		}

		#endregion

		#region Custom Getters & Setters

		public float Angle
		{
			get 
			{
				return _angle; 
			}
			set 
			{ 
				_angle = value; 
			}
		}

		public Vector2 TextureScale
		{
			get 
			{
				return _textureScale; 
			}
			set 
			{ 
				_textureScale = value; 
			}
		}

		public bool IsImageSet { get { return _surface.XTexture2D != null; } }

		#endregion

		#region Public Methods

		public void Anchor(float displayScaleFactor, Vector2 anchor)
		{
			// Example: anchor (10,-20) with factor 2 on an 800x600 viewport moves the drawing
			// center from (400,300) to (420,260).
			this._anchor = new Vector2(
				anchor.X,
				anchor.Y
				) * displayScaleFactor;

			_viewportCenter = GameContext.Current.Viewport.Bounds.Center.ToVector2() + _anchor;
		}

		public void Draw(float renderDepth)
		{
			if (_surface.XTexture2D != null)
			{
				GameContext.Current.SpriteBatch.Draw(
					_surface.XTexture2D.Texture2D,
					_viewportCenter,
					_surface.XTexture2D.Rectangle,
					Color.White,
					_angle,
					_surface.XTexture2D.Center,
					_textureScale,
					SpriteEffects.None,
					renderDepth
				);
			}

			// Surface rendering runs every frame, even before a texture is set.
			_surface.Render();
		}

		public void SetBlackWhite()
		{
			_surface.SetBlackWhite();
		}

		public void SetEmptyCanvas(int width, int height, Color color)
		{
			_surface.SetSurface(width, height);
			_surface.Clear(color);

			// Doubling the center gives the viewport size only while no anchor offset is set.
			// Example: an 800x600 viewport and a 200x100 surface give ratios (4,6), so scale 4
			// fits the surface into 800x400.
			var r = _viewportCenter * 2;
			var res = (r / _surface.XTexture2D.Size).Min();

			// Take the min value to perform a scaling to get ratio correctness
			this._textureScale = new Vector2(res);
		}

		public void SetImage
			(
			string spriteName, 
			float angle = 0, 
			ImageRatio imageRatio = ImageRatio.Squared
			)
		{
			// A null lookup result is ignored by the overload below.
			var file = GameContext.Current.Resources.GetXTexture(spriteName);

			this.SetImage(file, angle, imageRatio);
		}

		public void SetImage
			(
			XTexture2D image, 
			float angle = 0, 
			ImageRatio imageRatio = ImageRatio.Squared
			)
		{
			if (image == null)
				return;

			_surface.SetSurface(image.Width, image.Height);
			_surface.LoadImage(image.Texture2D);
			_angle = angle;

			// Iso4x3 and Iso16x10 take the larger ratio, so the box covers the viewport and may
			// overflow it; Squared takes the smaller one and fits the whole surface.
			switch (imageRatio)
			{
			case ImageRatio.Iso4x3:

				// The box is built from the image's longest side at 4:3. Example: an 800x600
				// viewport and a 300x400 image give box (400,300) and scale 2, so the image is
				// drawn 600x800.
				var s = GameContext.Current.Viewport.Bounds.Center.ToVector2() * 2;
				var ss = (float)Math.Max(image.Width, image.Height);
				var size = (image == null ? s : new Vector2(ss, ss * 3 / 4));
				var d = s / size;

				this._textureScale = new Vector2((float)Math.Max(d.X, d.Y));

				break;

			case ImageRatio.Iso16x10:

				// Same as Iso4x3 with a 16:10 box: a 1280x800 viewport and a 640x400 image give
				// scale 2.
				var ss1 = GameContext.Current.Viewport.Bounds.Center.ToVector2() * 2;
				var aa = (float)Math.Max(image.Width, image.Height);
				var size1 = (image == null ? ss1 : new Vector2(aa, aa * 10 / 16));
				var d1 = ss1 / size1;

				this._textureScale = new Vector2((float)Math.Max(d1.X, d1.Y));

				break;

			case ImageRatio.Squared:

				var ss2 = _viewportCenter * 2;
				var res = (ss2 / _surface.XTexture2D.Size).Min();
				this._textureScale = new Vector2(res);

				break;
			}
		}

		public void SetRestorePoint()
		{
			_surface.SetRestorePoint();
		}

		public void ClearImage()
		{
			_surface.Clear(Color.White);
		}

		public void Undo()
		{
			_surface.Undo();
		}

		public void Refresh()
		{
			_surface.Refresh();
		}

		public void Dispose()
		{
			if(_surface != null)
			{
				_surface.Dispose();
				_surface = null;
			}
		}

		/// <summary>
		/// Example: surface center (100,50), scale 4, drawing center (400,300): pixel (110,50) maps
		/// to (440,300), and FromViewportToSurface maps it back. _angle is not part of either
		/// mapping.
		/// </summary>
		public Vector2 FromSurfaceToViewport(Vector2 point)
		{
			if (_surface.XTexture2D == null)
				return Vector2.Zero;

			return (point - _surface.XTexture2D.Center) * _textureScale + _viewportCenter;
		}

		public Vector2 FromViewportToSurface(Vector2 point)
		{
			if (_surface.XTexture2D == null)
				return Vector2.Zero;

			return (point - _viewportCenter) / _textureScale + _surface.XTexture2D.Center;
		}

		/// <summary>
		/// Returns -1 when nothing is filled: no surface, a point the surface rejects, a black or
		/// transparent pixel, or a pixel already of the new color with alpha ignored. Otherwise it
		/// returns FloodFill's result.
		/// </summary>
		public int FillArea(Vector2 viewportPosition, Color color)
		{
			if (!_surface.Initialized)
				return -1;

			var origin = FromViewportToSurface(viewportPosition).ToPoint();

			if (!_surface.IsValidPoint(origin.X, origin.Y))
				return -1;

			ushort targetColor = _surface.GetPixel(origin.X, origin.Y);

			if (SurfaceHelper.IsBlack(targetColor))
				return -1;

			if (SurfaceHelper.IsColorTransparent(targetColor))
				return -1;

			// Light and mid grays are passed to the fill as White.
			if (SurfaceHelper.IsColorableGray(targetColor))
				targetColor = SurfaceHelper.White;

			var newColor = SurfaceHelper.Get4444FromColor(color);

			if (SurfaceHelper.Color16Match(targetColor, newColor))
				return -1;

			return _surface.FloodFill(origin, targetColor, newColor);
		}

		public void DrawLine(
			Vector2 start,
			Vector2 end,
			Color color,
			float thickness,
			bool surfaceCoords = false
			)
		{
			if (!_surface.Initialized)
				return;

			// With surfaceCoords true the points are used as surface pixels without conversion;
			// only the start point is range-checked.
			var s = (surfaceCoords ? start : FromViewportToSurface(start));
			var e = (surfaceCoords ? end : FromViewportToSurface(end));

			if (!_surface.IsValidPoint((int)s.X, (int)s.Y))
				return;

			_surface.DrawLine(s, e, SurfaceHelper.Get4444FromColor(color), thickness);
		}

		public void DrawDot(
			Vector2 viewportPosition,
			Color color,
			float thickness
			)
		{
			if (!_surface.Initialized)
				return;

			var p = FromViewportToSurface(viewportPosition).ToPoint();

			if (!_surface.IsValidPoint(p.X, p.Y))
				return;

			_surface.DrawDot(p.X, p.Y, SurfaceHelper.Get4444FromColor(color), thickness);
		}

		/// <summary>
		/// Reads a raw RGBA 4444 value by surface pixel coordinates, with no viewport conversion or
		/// checks.
		/// </summary>
		public ushort GetColor(int x, int y)
		{
			return _surface.GetPixel(x, y);
		}

		#endregion
	}	
}
