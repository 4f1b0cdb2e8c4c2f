/*
 * Extension methods that reshape a Vector2's components. Vector2 is a struct, so each method works
 * on its own copy and returns it; the caller's variable changes only if the result is assigned
 * back.
 */
#region Using Directives

using Microsoft.Xna.Framework;
using System;

#endregion

namespace GalveVel.Core
{
	public static class Vector2Extension
	{
		public static Vector2 ComponentAbs(this Vector2 vector)
		{
			vector.X = Math.Abs(vector.X);
			vector.Y = Math.Abs(vector.Y);

			return vector;
		}

		/// <summary>
		/// Clamp this vector given valid X and Y limit
		/// </summary>
		public static Vector2 Clamp(this Vector2 vector, Vector2 XRange, Vector2 YRange)
		{
			// Each range holds its limits as X = minimum and Y = maximum.
			vector.X = MathHelper.Clamp(vector.X, XRange.X, XRange.Y);
			vector.Y = MathHelper.Clamp(vector.Y, YRange.X, YRange.Y);

			return vector;
		}

		/// <summary>
		/// Clamp this vector given valid X and Y limit
		/// </summary>
		public static Vector2 Clamp(this Vector2 vector, float xmin, float xmax, float ymin, float ymax)
		{
			vector.X = MathHelper.Clamp(vector.X, xmin, xmax);
			vector.Y = MathHelper.Clamp(vector.Y, ymin, ymax);

			return vector;
		}

		public static float Max(this Vector2 vector)
		{
			return Math.Max(vector.X, vector.Y);
		}

		public static float Min(this Vector2 vector)
		{
			return Math.Min(vector.X, vector.Y);
		}

		public static float Avg(this Vector2 vector)
		{
			return 0.5f * (vector.X + vector.Y);
		}

		/// <summary>
		/// Exchanges the components: (3,5) becomes (5,3).
		/// </summary>
		public static Vector2 Swap(this Vector2 vector)
		{
			var temp = vector.X;
			vector.X = vector.Y;
			vector.Y = temp;

			return vector;
		}

		public static Vector2 RotateClockwise(this Vector2 vector)
		{
			// Maps (x,y) to (-y,x): (1,0) becomes (0,1), which on a screen with Y growing downward
			// is a quarter turn clockwise.
			var temp = vector.Y;
			vector.Y = vector.X;
			vector.X = -temp;

			return vector;
		}

		public static Vector2 RotateCounterClockwise(this Vector2 vector)
		{
			// Maps (x,y) to (y,-x): (1,0) becomes (0,-1), the opposite quarter turn.
			var temp = vector.X;
			vector.X = vector.Y;
			vector.Y = -temp;

			return vector;
		}

        /// <summary>
        /// Convert the vector into a Point
        /// </summary>
        public static Point ToPoint(this Vector2 vector)
        {
            // The casts truncate toward zero, so (-1.7, 2.9) becomes (-1, 2).
            return new Point((int)vector.X, (int)vector.Y);
        }
    }
}
