/*
 * Parses a maze description into polylines and centres them on the origin. The input is a flat
 * comma-separated integer list in which each polyline is a point count followed by that many x,y
 * pairs. Maze.LoadFromString fills Maze.lines with Polyline objects, optionally rotating each
 * point, then divides every point by a scale. It then records the bounding box in size and shifts
 * all points so the box centre lands at (0,0). MazeObject and MazeTrace only hold data: the first
 * bundles a texture, physics body, angles and scale, and the second chains positions through
 * father and child references.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalveVel.Core;
using GalveVel.Core.Render;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using GalveVel.Core.Helpers;
using GalveVel.Kids.Logic;
using GalveVel.Kids.UI;

namespace GalveVel.Kids.View
{
    /// <summary>
    /// Ordered vertex list for one polyline, filled in input order by Maze.LoadFromString.
    /// </summary>
    public class Polyline
    {
        #region Instance Variables

        public List<Vector2> points;

        #endregion

        #region Construction and Destruction

        public Polyline()
        {
            this.points = new List<Vector2>();
        }

        #endregion
    }

    public class Maze
    {
        #region Instance Variables

        /// <summary>
        /// Polylines in the order they appear in the input string. LoadFromString only appends to
        /// this list, and its scaling and centring passes run over every entry, so a second call
        /// would rescale and recentre the lines already present as well.
        /// </summary>
        public List<Polyline> lines;
        /// <summary>
        /// Width and height of the bounding box of all points after scaling, written by
        /// LoadFromString.
        /// </summary>
        public Vector2 size;

        #endregion

        #region Construction and Destruction

        public Maze()
        {
            this.lines = new List<Polyline>();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Works in three passes: parse the records into polylines, scale while tracking min and
        /// max, then subtract the box centre. Rotation happens before scaling and centring, so size
        /// and the centring reflect the rotated coordinates.
        /// </summary>
        public void LoadFromString(float scale, bool rotatedCCW, string maze)
        {
            // Convert.ToInt32 accepts spaces around a number, so tokens such as " 2760" parse. An
            // empty string or a trailing comma produces an empty token and throws FormatException.
            var numbers = maze.Split(',');
            var values = new int[numbers.Length];

            for (int i = 0; i < numbers.Length; i++)
                values[i] = Convert.ToInt32(numbers[i]);

            int index = 0;
            while (index < values.Length)
            {
                // Each record is a count n followed by 2n values. For example, "2, 10, 20, 30, 40"
                // yields the points (10,20) and (30,40), and index advances by 2*2+1 = 5 to the
                // next count. A count larger than the values left throws IndexOutOfRangeException.
                int numPoints = values[index];
                var polyline = new Polyline();

                for (int i = 0; i < numPoints; i++)
                {
                    var point = new Vector2(values[index + (i * 2) + 1], values[index + (i * 2) + 2]);

                    if (rotatedCCW)
                        point = point.RotateCounterClockwise();

                    polyline.points.Add(point);
                }

                this.lines.Add(polyline);
                index += (numPoints * 2) + 1;
            }

            // Seeds chosen so that the first point processed replaces all four bounds.
            float minx = float.MaxValue, miny = float.MaxValue, maxx = float.MinValue, maxy = float.MinValue;
            foreach (var p in this.lines)
            {
                for (int i = 0; i < p.points.Count; i++)
                {
                    // Each point is divided by scale in place. Every stage in this code passes 1,
                    // which leaves coordinates unchanged.
                    p.points[i] = p.points[i] / scale;

                    minx = Math.Min(minx, p.points[i].X);
                    miny = Math.Min(miny, p.points[i].Y);
                    maxx = Math.Max(maxx, p.points[i].X);
                    maxy = Math.Max(maxy, p.points[i].Y);
                }
            }

            // Example: points spanning (100,50) to (300,150) give size (200,100). The centre is
            // topLeft + size/2 = (200,100), so after the shift the maze spans (-100,-50) to
            // (100,50).
            Vector2 topLeft = new Vector2(minx, miny);
            size = new Vector2(maxx, maxy) - topLeft;

            foreach (var p in this.lines)
                for (int i = 0; i < p.points.Count; i++)
                    p.points[i] = p.points[i] - (topLeft + (size / 2));
        }

        #endregion
    }

    /// <summary>
    /// Plain holder for a moving maze piece. RootStage2063 writes Body.Position directly and
    /// shrinks Scale toward zero at the end.
    /// </summary>
    public class MazeObject
    {
        #region Instance Variables

        public XTexture2D Texture;
        public FarseerPhysics.Dynamics.Body Body;
        public float Angle;
        public float StartAngle;
        public float Scale;

        #endregion

        #region Construction and Destruction

        public MazeObject()
        {
        }

        #endregion
    }

    /// <summary>
    /// Position node linked to neighbouring nodes through father and child; both links start null.
    /// </summary>
    public class MazeTrace
    {
        #region Instance Variables

        public Vector2 Position;
        public MazeTrace father, child;

        #endregion

        #region Construction and Destruction

        public MazeTrace()
        {
        }

        #endregion
    }
}
