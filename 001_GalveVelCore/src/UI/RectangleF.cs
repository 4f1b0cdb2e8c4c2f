using System;
using Microsoft.Xna.Framework;

namespace GalveVel.Core.UI
{
	/// <summary>
	/// A rectangle with float coordinates, in the reference units of GameUI: X and Y are the top
	/// left corner.
	/// </summary>
	public struct RectangleF : IEquatable<RectangleF>
	{
		public float X;
		public float Y;
		public float Width;
		public float Height;

		#region Constructors

		public RectangleF(float x, float y, float width, float height)
		{
			X = x;
			Y = y;
			Width = width;
			Height = height;
		}

		public RectangleF(Rectangle rectangle)
			: this(rectangle.X, rectangle.Y, rectangle.Width, rectangle.Height)
		{
		}

		#endregion

		#region Properties

		public static RectangleF Empty
		{
			get { return new RectangleF(); }
		}

		public float Left { get { return X; } }

		public float Top { get { return Y; } }

		public float Right { get { return X + Width; } }

		public float Bottom { get { return Y + Height; } }

		public Vector2 Center
		{
			get { return new Vector2(X + Width / 2, Y + Height / 2); }
		}

		public Vector2 Location
		{
			get { return new Vector2(X, Y); }
			set
			{
				X = value.X;
				Y = value.Y;
			}
		}

		public SizeF Size
		{
			get { return new SizeF(Width, Height); }
		}

		public bool IsEmpty
		{
			get { return Width == 0 && Height == 0 && X == 0 && Y == 0; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Left and top edges are inside, right and bottom edges outside.
		/// </summary>
		public bool Contains(float x, float y)
		{
			return x >= X && x < X + Width && y >= Y && y < Y + Height;
		}

		public bool Contains(Vector2 point)
		{
			return Contains(point.X, point.Y);
		}

		public bool Intersects(RectangleF other)
		{
			return other.X < X + Width && X < other.X + other.Width &&
				other.Y < Y + Height && Y < other.Y + other.Height;
		}

		public void Offset(float x, float y)
		{
			X += x;
			Y += y;
		}

		public void Offset(Vector2 offset)
		{
			Offset(offset.X, offset.Y);
		}

		/// <summary>
		/// Grows each side by the given amount, so the size grows by twice it and the centre stays.
		/// </summary>
		public void Inflate(float horizontal, float vertical)
		{
			X -= horizontal;
			Y -= vertical;
			Width += horizontal * 2;
			Height += vertical * 2;
		}

		/// <summary>
		/// Rounds each coordinate to the nearest integer.
		/// </summary>
		public Rectangle ToRectangle()
		{
			return new Rectangle(
				(int)Math.Round(X),
				(int)Math.Round(Y),
				(int)Math.Round(Width),
				(int)Math.Round(Height));
		}

		public bool Equals(RectangleF other)
		{
			return X == other.X && Y == other.Y && Width == other.Width && Height == other.Height;
		}

		public override bool Equals(object obj)
		{
			return obj is RectangleF && Equals((RectangleF)obj);
		}

		public override int GetHashCode()
		{
			return HashCode.Combine(X, Y, Width, Height);
		}

		public override string ToString()
		{
			return string.Format("{{X:{0} Y:{1} Width:{2} Height:{3}}}", X, Y, Width, Height);
		}

		public static bool operator ==(RectangleF a, RectangleF b)
		{
			return a.Equals(b);
		}

		public static bool operator !=(RectangleF a, RectangleF b)
		{
			return !a.Equals(b);
		}

		#endregion
	}
}
