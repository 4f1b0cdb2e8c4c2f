using System;
using Microsoft.Xna.Framework;

namespace GalveVel.Core.UI
{
	public static class RectangleExtension
	{
		/// <summary>
		/// Hit test of a rectangle drawn turned by angle radians about its centre: the point is
		/// turned back by the same angle about the centre and tested against the unturned
		/// rectangle.
		/// </summary>
		public static bool Contains(this Rectangle rectangle, float angle, Point point)
		{
			if (angle == 0)
				return rectangle.Contains(point);

			Vector2 center = new Vector2(rectangle.X + rectangle.Width / 2f, rectangle.Y + rectangle.Height / 2f);
			Vector2 offset = new Vector2(point.X, point.Y) - center;

			float cos = (float)Math.Cos(-angle);
			float sin = (float)Math.Sin(-angle);
			Vector2 local = new Vector2(offset.X * cos - offset.Y * sin, offset.X * sin + offset.Y * cos);

			return Math.Abs(local.X) <= rectangle.Width / 2f && Math.Abs(local.Y) <= rectangle.Height / 2f;
		}
	}
}
