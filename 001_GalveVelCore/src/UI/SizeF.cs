/*
 * Holds a width and height pair that converts implicitly to and from an XNA Vector2, with Width
 * mapped to X and Height to Y.
 */
using Microsoft.Xna.Framework;

namespace GalveVel.Core.UI
{
	// A struct for the concept of dimension
	public struct SizeF
	{
		public float Width;
		public float Height;

		public SizeF(float width, float height)
		{
			Width = width;
			Height = height;
		}

		public Vector2 ToVector2()
		{
			return new Vector2(Width, Height);
		}

		static public implicit operator Vector2(SizeF m)
		{
			return new Vector2(m.Width, m.Height);
		}

		/// <summary>
		/// Together with the operator above, lets Vector2 and SizeF be used in place of each other
		/// without casts.
		/// </summary>
		static public implicit operator SizeF(Vector2 v)
		{
			return new SizeF(v.X, v.Y);
		}
	}
}
