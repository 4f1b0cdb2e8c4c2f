using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace GalveVel.Core.Helpers
{
	/// <summary>
	/// Plane geometry shared by controls and views. Angles are radians and turn the way SpriteBatch
	/// turns sprites: with y pointing down, a positive angle turns clockwise on screen. Angle 0
	/// points along +X.
	/// </summary>
	public static class MathCommon
	{
		#region Constants

		public const float TwoPi = MathHelper.TwoPi;

		public const float PiOver32 = MathHelper.Pi / 32;

		public static readonly Vector2 Vector05 = new Vector2(0.5f);

		#endregion

		#region Angles and directions

		/// <summary>
		/// The unit vector at angle, e.g. Pi/2 gives (0, 1).
		/// </summary>
		public static Vector2 GetDirectionFromAngle(this float angle)
		{
			return new Vector2((float)Math.Cos(angle), (float)Math.Sin(angle));
		}

		/// <summary>
		/// The angle of direction, from 0 up to (not including) 2 Pi.
		/// </summary>
		public static float GetAngleFromDirection(this Vector2 direction)
		{
			float angle = (float)Math.Atan2(direction.Y, direction.X);
			if (angle < 0)
				angle += MathHelper.TwoPi;
			return angle;
		}

		public static Vector2 FromPolarToCartesian(float radius, float angle)
		{
			return GetDirectionFromAngle(angle) * radius;
		}

		/// <summary>
		/// The shortest turn between two angles, from 0 to Pi.
		/// </summary>
		public static float AngleDelta(float angle1, float angle2)
		{
			return Math.Abs(MathHelper.WrapAngle(angle1 - angle2));
		}

		/// <summary>
		/// How much the path A, B, C turns at B: the angle between A to B and B to C, from 0 (going
		/// straight on) to Pi (going back).
		/// </summary>
		public static float GetTwoVectorsAngle(Vector2 a, Vector2 b, Vector2 c)
		{
			Vector2 v1 = b - a;
			Vector2 v2 = c - b;
			if (v1 == Vector2.Zero || v2 == Vector2.Zero)
				return 0;

			float cos = Vector2.Dot(v1, v2) / (v1.Length() * v2.Length());
			return (float)Math.Acos(MathHelper.Clamp(cos, -1, 1));
		}

		#endregion

		#region Vectors

		public static Vector2 Rotate2DVector(this Vector2 vector, float angle)
		{
			float cos = (float)Math.Cos(angle);
			float sin = (float)Math.Sin(angle);
			return new Vector2(vector.X * cos - vector.Y * sin, vector.X * sin + vector.Y * cos);
		}

		/// <summary>
		/// Turns vector about center.
		/// </summary>
		public static Vector2 Rotate2DVector(this Vector2 vector, float angle, Vector2 center)
		{
			return Rotate2DVector(vector - center, angle) + center;
		}

		/// <summary>
		/// The part of vector along direction; a zero direction gives zero.
		/// </summary>
		public static Vector2 VectorProjection(Vector2 vector, Vector2 direction)
		{
			float lengthSquared = direction.LengthSquared();
			if (lengthSquared == 0)
				return Vector2.Zero;

			return direction * (Vector2.Dot(vector, direction) / lengthSquared);
		}

		/// <summary>
		/// Keeps the direction and brings the length within min and max; a zero vector stays zero.
		/// </summary>
		public static Vector2 ClampVector(Vector2 vector, float min, float max)
		{
			float length = vector.Length();
			if (length == 0)
				return vector;

			return vector * (MathHelper.Clamp(length, min, max) / length);
		}

		#endregion

		#region Tests

		public static bool IsBetween(float value, float min, float max)
		{
			return value >= min && value <= max;
		}

		/// <summary>
		/// Whether point lies on a rectangle of size centred on center and turned by angle.
		/// </summary>
		public static bool IsPointInRectangle(Vector2 point, Vector2 center, Vector2 size, float angle)
		{
			Vector2 local = Rotate2DVector(point - center, -angle);
			return Math.Abs(local.X) <= size.X / 2 && Math.Abs(local.Y) <= size.Y / 2;
		}

		/// <summary>
		/// Whether point lies in the ellipse centred on center with half axes width and height, the
		/// size that SpriteBatch.DrawEllipse draws.
		/// </summary>
		public static bool IsPointInsideEllipse(Vector2 point, Vector2 center, float width, float height)
		{
			if (width <= 0 || height <= 0)
				return false;

			float x = (point.X - center.X) / width;
			float y = (point.Y - center.Y) / height;
			return x * x + y * y <= 1;
		}

		/// <summary>
		/// Whether point lies in the convex polygon (vertices in order, either way round), or within
		/// offset outside its edges.
		/// </summary>
		public static bool IsPointInsideConvex(IList<Vector2> points, Vector2 point, float offset = 0)
		{
			if (points == null || points.Count < 3)
				return false;

			// The sign of the area gives the winding, so inside is on the same side of every edge.
			float area = 0;
			for (int i = 0; i < points.Count; i++)
			{
				Vector2 p = points[i];
				Vector2 q = points[(i + 1) % points.Count];
				area += p.X * q.Y - q.X * p.Y;
			}
			float winding = area >= 0 ? 1 : -1;

			for (int i = 0; i < points.Count; i++)
			{
				Vector2 p = points[i];
				Vector2 q = points[(i + 1) % points.Count];
				Vector2 edge = q - p;
				float length = edge.Length();
				if (length == 0)
					continue;

				// Signed distance of the point from the edge line, positive inside.
				float distance = winding * (edge.X * (point.Y - p.Y) - edge.Y * (point.X - p.X)) / length;
				if (distance < -offset)
					return false;
			}

			return true;
		}

		#endregion

		#region Curves

		/// <summary>
		/// The points from start to end taken every step along the segment, ending with end itself;
		/// start is not included.
		/// </summary>
		public static Vector2[] DiscretePointInterpolation(Vector2 start, Vector2 end, float step)
		{
			float distance = Vector2.Distance(start, end);
			if (step <= 0 || distance <= step)
				return new[] { end };

			Vector2 direction = (end - start) / distance;
			int count = (int)(distance / step);
			var points = new List<Vector2>(count + 1);
			for (int i = 1; i <= count; i++)
				points.Add(start + direction * step * i);

			if (points[points.Count - 1] != end)
				points.Add(end);

			return points.ToArray();
		}

		/// <summary>
		/// numPoints points evenly spaced in t on the Bezier curve of the control points, the first
		/// on the first control point and the last on the last one.
		/// </summary>
		public static Vector2[] GetBezier2D(Vector2[] controlPoints, int numPoints)
		{
			if (controlPoints == null || controlPoints.Length == 0 || numPoints <= 0)
				return new Vector2[0];

			var curve = new Vector2[numPoints];
			var work = new Vector2[controlPoints.Length];

			for (int n = 0; n < numPoints; n++)
			{
				float t = numPoints == 1 ? 0 : (float)n / (numPoints - 1);

				// de Casteljau: repeated interpolation between neighbouring points.
				Array.Copy(controlPoints, work, controlPoints.Length);
				for (int level = controlPoints.Length - 1; level > 0; level--)
					for (int i = 0; i < level; i++)
						work[i] = Vector2.Lerp(work[i], work[i + 1], t);

				curve[n] = work[0];
			}

			return curve;
		}

		#endregion
	}
}
