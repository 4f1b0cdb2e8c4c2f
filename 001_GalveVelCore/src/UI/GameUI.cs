using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalveVel.Core.View;

namespace GalveVel.Core.UI
{
	public static class GameUI
	{
        // The min Z coordinate in drawing space. Child controls are put
        // on min and ordered by its level inside others controls containers
        public const float MinRenderDepth = 0.2f;

        // The max Z coordinate in drawing space
        public const float MaxRenderDepth = 1e-6f;

		// Tune this value to reference bgScaled scale factor
		public static Single BackgroundScaleFactor;

		// An helper scale factor at runtime in order to obtain the correct
		// absolute location of every game view control
		private static Vector2 _referenceUnit = Vector2.Zero;
		/// <summary>
		/// Average of the X and Y reference units, computed once and never reset, even when
		/// ReferenceUnit is recomputed later.
		/// </summary>
		private static Single _referenceXY = 0;

		// Used to track if view mode has changed
		private static Int32 _viewMode = 0;

		// Get the reference width and reference height according to game display
		// orientation
		public static DisplayOrientation DisplayOrientation
		{
			get { 
				return GameContext.Current.DisplayOrientation;
			}
		}

		public static Single DisplayRatio
		{
			get { 
				return (Single)GameContext.Current.Viewport.Width / (Single)GameContext.Current.Viewport.Height;
			}
		}

		// Reference width
		static Single _referenceWidth = 0;
		public static Single ReferenceWidth 
		{ 
			get
			{
				// We make reference coordinates always relative to a screen with
				// a horizontal resolution of 800 when portrait, and a horizontal
				// resolution of 1280 when landscape, and a vertical resolution
				// proportional to device screen aspect ratio
				if (_referenceWidth == 0)
					_referenceWidth = 
						IsLandscape ? 
						1280 :
						800;

				return _referenceWidth;
			} 
		}

		// Reference height
		static float _referenceHeight = 0;
		public static Single ReferenceHeight 
		{ 
			get
			{
				// We make reference coordinates always relative to a screen with
				// a horizontal resolution of 800 when portrait, and a horizontal
				// resolution of 1280 when landscape, and a vertical resolution
				// proportional to device screen aspect ratio
				if (_referenceHeight == 0)
					_referenceHeight = 
                        (IsLandscape ? 1280 : 800) / DisplayRatio;

				return _referenceHeight;
			} 
		}

		public static Vector2 ReferenceUnit
		{
			get
			{
                // Recomputed when switching between full screen and windowed mode, since the
                // viewport size can change.
                if (_referenceUnit == Vector2.Zero || _viewMode != (GameContext.Current.IsFullScreen ? 1 : 0))
				{
					var g = GameContext.Current.GraphicsDevice;

					// Screen pixels per reference unit; for example, a 1920-pixel-wide viewport
					// with reference width 1280 gives 1.5.
					_referenceUnit.X = 
						(Single)g.Viewport.Width / (Single)ReferenceWidth;
					_referenceUnit.Y = 
						(Single)g.Viewport.Height / (Single)ReferenceHeight;

					_viewMode = GameContext.Current.IsFullScreen ? 1 : 0;
				}

				return _referenceUnit;
			}
		}

		public static Boolean IsLandscape
		{
			get
			{
				return GameContext.Current.Viewport.Width > GameContext.Current.Viewport.Height;
			}
		}

		public static Vector2 Location(ViewLocation location, Single offsetX, Single offsetY)
		{
			Vector2 pos = GetViewLocation(location);

			pos.X += offsetX;
			pos.Y += offsetY;

			return pos;
		}

		public static Vector2 Location(ViewLocation location, Vector2 offset)
		{
			Vector2 pos = GetViewLocation(location);

			pos += offset;

			return pos;
		}

		public static Vector2 Location(ViewLocation location)
		{
			return GetViewLocation(location);
		}

		/// <summary>
		/// The point offset reference units inside the screen from the edge or edges the location
		/// lies on: 30 from a top location is 30 down, from a right one 30 to the left. An axis on
		/// which the location is in the middle is not moved.
		/// </summary>
		public static Vector2 Location(ViewLocation location, Single offset)
		{
			Vector2 pos = GetViewLocation(location);

			if (location == ViewLocation.LeftTop || location == ViewLocation.LeftMiddle || location == ViewLocation.LeftBottom)
				pos.X += offset;
			else if (location == ViewLocation.RightTop || location == ViewLocation.RightMiddle || location == ViewLocation.RightBottom)
				pos.X -= offset;

			if (location == ViewLocation.LeftTop || location == ViewLocation.CenterTop || location == ViewLocation.RightTop)
				pos.Y += offset;
			else if (location == ViewLocation.LeftBottom || location == ViewLocation.CenterBottom || location == ViewLocation.RightBottom)
				pos.Y -= offset;

			return pos;
		}

		public static Vector2 ToAbsolute(AnchorPoint anchorPoint)
		{
			// Anchor points are offsets from the viewport center, in background units multiplied
			// by BackgroundScaleFactor.
			var center = GameContext.Current.Viewport.Bounds.Center.ToVector2();
			
			return center + anchorPoint.Location * BackgroundScaleFactor;
		}

		public static Vector2 ToRelative(this AnchorPoint anchorPoint)
		{
			var center = GameContext.Current.Viewport.Bounds.Center.ToVector2();

			Vector2 absoluteLocation = 
				center + anchorPoint.Location * BackgroundScaleFactor;

		
			return ToRelative(absoluteLocation);
		}

		public static Vector2 ToRelativeFromAnchor(Vector2 anchorPoint)
		{
			var center = GameContext.Current.Viewport.Bounds.Center.ToVector2();

			Vector2 absoluteLocation = 
				center + anchorPoint * BackgroundScaleFactor;


			return ToRelative(absoluteLocation);
		}

		public static Vector2 FromRelativeToAnchor(Vector2 relative)
		{
			var absoluteLocation = 
				ToAbsolute(relative.X, relative.Y); 

			var center =
				GameContext.Current.Viewport.Bounds.Center.ToVector2();

			return ((absoluteLocation - center) / BackgroundScaleFactor);
		}

		public static Vector2 FromAbsoluteToAnchor(Vector2 absolute)
		{
			var center =
				GameContext.Current.Viewport.Bounds.Center.ToVector2();

			return ((absolute - center) / BackgroundScaleFactor);
		}

		/// <summary>
		/// A single scalar uses the averaged unit, so this is correct only when X and Y scale about
		/// the same.
		/// </summary>
		public static Single ToAbsolute(this Single value)
		{
			if (_referenceXY == 0)
			{
				_referenceXY = 
					(ReferenceUnit.X + ReferenceUnit.Y) * 0.5f;
			}

			return value * _referenceXY;
		}

		public static Vector2 ToAbsolute(Single x, Single y)
		{
			return
				new Vector2(
					x * ReferenceUnit.X, 
					y * ReferenceUnit.Y
				);
		}

		public static Vector2 ToAbsolute(this Vector2 position)
		{
			return ToAbsolute(position.X, position.Y);
		}

		public static Rectangle ToAbsolute(Single x, Single y, Single w, Single h)
		{
			RectangleF rctRes =
				new RectangleF(
					x * ReferenceUnit.X, 
					y * ReferenceUnit.Y,
					w * ReferenceUnit.X,
					h * ReferenceUnit.Y
				);

			// Converts to an integer Rectangle, so fractional pixels are lost.
			return rctRes.ToRectangle();
		}

		public static Rectangle ToAbsolute(Vector2 position, Single w, Single h)
		{
			return 
				ToAbsolute(position.X, position.Y, w, h);
		}

		public static Rectangle ToAbsolute(RectangleF rectangle)
		{
			return 
				ToAbsolute(rectangle.X, rectangle.Y, rectangle.Width, rectangle.Height);
		}

		public static Vector2 ToAbsolute(GameControl control)
		{
			return ToAbsolute(control.Left, control.Top);
		}

		public static Single ToRelative(this Single value)
		{
			if (_referenceXY == 0)
			{
				_referenceXY = 
					(ReferenceUnit.X + ReferenceUnit.Y) * 0.5f;
			}

			return value / _referenceXY;
		}

		public static Vector2 ToRelative(Single x, Single y)
		{
			return
				new Vector2(
					x / ReferenceUnit.X, 
					y / ReferenceUnit.Y
				);
		}

		public static Vector2 ToRelative(this Vector2 position)
		{
			return ToRelative(position.X, position.Y);
		}

		public static RectangleF ToRelative(Single x, Single y, Single w, Single h)
		{
			RectangleF rctRes =
				new RectangleF(
					x / ReferenceUnit.X, 
					y / ReferenceUnit.Y,
					w / ReferenceUnit.X,
					h / ReferenceUnit.Y
				);

			return rctRes;
		}

		public static RectangleF ToRelative(Vector2 position, Single w, Single h)
		{
			return 
				ToRelative(position.X, position.Y, w, h);
		}

		public static RectangleF ToRelative(RectangleF rectangle)
		{
			return
				ToRelative(rectangle.X, rectangle.Y, rectangle.Width, rectangle.Height);
		}

		private static Dictionary<ViewLocation, Vector2> _viewPositions = null;
		private static Vector2 GetViewLocation(ViewLocation location)
		{
			// The reference size is built once and cached, so later changes in orientation or
			// display ratio are not reflected.
			if (_viewPositions == null)
			{
				Single referenceWidth = GameUI.ReferenceWidth;
				Single referenceHeight = GameUI.ReferenceHeight;

				_viewPositions = new Dictionary<ViewLocation, Vector2>();
				_viewPositions.Add(ViewLocation.LeftTop, new Vector2(0, 0));
				_viewPositions.Add(ViewLocation.LeftMiddle, new Vector2(0, referenceHeight / 2));
				_viewPositions.Add(ViewLocation.LeftBottom, new Vector2(0, referenceHeight));

				_viewPositions.Add(ViewLocation.CenterTop, new Vector2(referenceWidth / 2, 0));
				_viewPositions.Add(ViewLocation.CenterMiddle, new Vector2(referenceWidth / 2, referenceHeight / 2));
				_viewPositions.Add(ViewLocation.CenterBottom, new Vector2(referenceWidth / 2, referenceHeight));

				_viewPositions.Add(ViewLocation.RightTop, new Vector2(referenceWidth, 0));
				_viewPositions.Add(ViewLocation.RightMiddle, new Vector2(referenceWidth, referenceHeight / 2));
				_viewPositions.Add(ViewLocation.RightBottom, new Vector2(referenceWidth, referenceHeight));
			}

			return _viewPositions[location];
		}
	}
}
