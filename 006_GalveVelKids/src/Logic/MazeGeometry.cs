using GalveVel.Core;
using Microsoft.Xna.Framework;
using System;
using System.Collections.Generic;

namespace GalveVel.Kids.Logic
{
	public class MazePolyline
	{
		public List<Vector2> Points;

		public MazePolyline()
		{
			this.Points = new List<Vector2>();
		}
	}

	/// <summary>
	/// Loaded lines are kept centred on the origin, with Size as the full width and height of their
	/// bounding box after scaling.
	/// </summary>
	public class MazeGeometry
	{
		public List<MazePolyline> Lines;
		public Vector2 Size;

		public MazeGeometry()
		{
			this.Lines = new List<MazePolyline>();
		}

		/// <summary>
		/// Format is repeated blocks of a vertex count n followed by n x,y pairs, so a block uses
		/// 2n+1 tokens. Example "2,0,0,10,0" gives one line from (0,0) to (10,0); with scale 2 it
		/// becomes (-2.5,0) to (2.5,0) and Size is (5,0).
		/// </summary>
		public void LoadFromString (float scale, bool rotatedCCW, string maze)
		{			
			// Split string and convert its content from string to integer
			var tokens = maze.Split(new [] { ',' });
			var tokens1 = new int[tokens.Length];
			for (int i = 0; i < tokens.Length; i++)
			{
				// Any token that is not an integer makes Convert throw, including an empty one
				// from a trailing comma.
				tokens1[i] = Convert.ToInt32(tokens[i]);
			}

			// Build our level from this stream of integers
			int token = 0;
			while (token < tokens1.Length)
			{
				// Read how many vertices in this polyline...
				int pointCount = tokens1[token];
				MazePolyline level = new MazePolyline();
				// ...foreach vertices, read all the components attached
				for (int vertex = 0; vertex < pointCount; ++vertex)
				{
					var point = new Vector2(tokens1[token + (vertex * 2) + 1], tokens1[token + (vertex * 2) + 2]);
					// Rotation happens before scaling and centring, so Size and the centre are
					// measured on the rotated layout.
					if(rotatedCCW)
						point = point.RotateCounterClockwise();
					level.Points.Add(point);
				}
				this.Lines.Add(level);

				// A block cut short by a missing pair makes the inner loop index past the array
				// and throw.
				token += pointCount * 2 + 1;
			}

			// Then we scale these lines...
			foreach (var l in this.Lines)
			{
				for(int i=0; i<l.Points.Count;i++)
					l.Points[i] = l.Points[i] / scale;
			}

			// ...and we store the complete size of our maze
			var minX = float.MaxValue;
			var minY = float.MaxValue;
			var maxX = float.MinValue;
			var maxY = float.MinValue;
			foreach (var l in this.Lines)
			{
				for (int i = 0; i < l.Points.Count; i++)
				{
					minX = Math.Min(minX, l.Points [i].X);
					minY = Math.Min(minY, l.Points [i].Y);
					maxX = Math.Max(maxX, l.Points [i].X);
					maxY = Math.Max(maxY, l.Points [i].Y);
				}
			}

			// With no points at all the extremes stay at float.MaxValue and float.MinValue, so
			// Size and the centre are not finite.
			var geometryMin = new Vector2(minX, minY); 
			this.Size = new Vector2(maxX, maxY) - geometryMin;

			// Now we can adjust our lines according to the geometry range
			foreach (var l in this.Lines)
			{
				for (int i = 0; i < l.Points.Count; ++i)
				{
					// Calculate our center...
					var mazeOrigin = geometryMin + (this.Size / 2);

					l.Points[i] = l.Points[i] - mazeOrigin;
				}
			}
		}
	}
}
