/*
 * Paints onto an in-memory pixel canvas by stamping a coloured, scaled brush bitmap at points
 * along lines, Bezier segments and point lists, and also handles flood fill, spray dots and
 * clearing. LoadManager must run before SetTool because it builds the pattern table and the tool
 * cache. LoadImage must run before any drawing because it creates the canvas and, optionally, a
 * mask whose enclosed regions get numbered by blue value. DrawPoints keeps stamp spacing across
 * calls through _lastCheckedPos and _distanceAccumulator, which LoadImage and ResetLastDrawPos
 * reset.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;

using Android.App;
using Android.Net;
using Android.Util;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Media;
using Android.Webkit;
using Android.Locations;
using Android.Provider;
using Android.Preferences;
using Android.Database;
using Android.Views.InputMethods;
using Android.Graphics.Drawables;
using Android.Graphics.Drawables.Shapes;

using Microsoft.Xna.Framework;

using GalveVel.Core;
using GalveVel.Core.Helpers;

using GalveVel.Kids;

namespace GalveVel.Kids.Logic
{
	public class DrawManager
	{
		#region Static Members

		/// <summary>
		/// Multiplier on the control-point offset in DrawCurve; larger values bow each segment
		/// further out at its joints, for every instance at once.
		/// </summary>
		public static float BezierControlExtension = 2.75f;
		public static int MinAlpha = 0;

		#endregion

		#region Public Constants

		/// <summary>
		/// Threshold passed to BitmapHelper.CreateBitmapMask when LoadImage builds the mask.
		/// </summary>
		public const int BlackTollerance = 21;

		#endregion

		#region Members

		private bool _loaded;
		private RotatingBitmap _tool;
		private DrawBitmap _draw;
		private Bitmap _mask;
		private Color _maskAvailabilityColor;
		private string _currentToolCode;
		private List<Bitmap> _sprayBitmaps;
		private Dictionary<DrawingPattern, RotatingBitmap> _patterns;
		/// <summary>
		/// Tools keyed by GetToolCode, so revisiting a pattern, colour and scale skips colorizing
		/// and transforming.
		/// </summary>
		private SimpleLRU<string, RotatingBitmap> _bitmapCache;
		/// <summary>
		/// Distance walked along the path since the last stamp; _lastCheckedPos is the last point
		/// consumed, and X &lt; 0 means no stroke is in progress.
		/// </summary>
		private float _distanceAccumulator;
		private Vector2 _lastCheckedPos;

		#endregion

		#region Constructors

		public DrawManager()
		{
			_loaded = false;
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Times 70 marker stamps at the centre plus a full clear and returns milliseconds. Side
		/// effects: the current tool becomes a white marker, and the canvas is wiped to white. A
		/// 200x200 canvas is created if none exists.
		/// </summary>
		public int ComputeDeviceSpeed()
		{
			if (!_loaded)
				LoadManager();

			// With an 800x600 canvas this gives 700, so stamps land at (350,350) while the canvas
			// itself is unchanged.
			int imageSize = (_draw == null ? 200 : (_draw.Width + _draw.Height)/2);
			if (_draw == null)
				_draw = new DrawBitmap(new Color[imageSize * imageSize], imageSize, imageSize);

			Stopwatch stopwatch = new Stopwatch();
			stopwatch.Start();

			SetTool(DrawingPattern.Marker, Color.White, 2f);
			for (int k = 0; k < 70; k++)
				Draw(imageSize / 2, imageSize / 2);

			Clear(Color.White);

			stopwatch.Stop();

			int renderTime = (int)stopwatch.ElapsedMilliseconds;

			return renderTime;
		}

		public void LoadManager()
		{
			// Holds up to 70 built tools; SetTool adds to it on every cache miss.
			_bitmapCache = new SimpleLRU<string, RotatingBitmap>(70);

			_patterns =	new Dictionary<DrawingPattern,RotatingBitmap>();
			// Every DrawingPattern passed to SetTool needs an entry here, or the dictionary lookup
			// there throws KeyNotFoundException.
			_patterns.Add(DrawingPattern.Pen, new RotatingBitmap(GameContext.Current.Resources.GetXTexture("pen").Texture2D, 0.3f, 0, false));
			_patterns.Add(DrawingPattern.Marker, new RotatingBitmap(GameContext.Current.Resources.GetXTexture("marker").Texture2D, 0.3f, 0, false));
			_patterns.Add(DrawingPattern.Brush1, new RotatingBitmap(GameContext.Current.Resources.GetXTexture("brush1").Texture2D, 0.6f, 0, false));
			_patterns.Add(DrawingPattern.Brush2, new RotatingBitmap(GameContext.Current.Resources.GetXTexture("brush2").Texture2D, 0.6f, 0, false));
			_patterns.Add(DrawingPattern.Brush3, new RotatingBitmap(GameContext.Current.Resources.GetXTexture("brush3").Texture2D, 0.6f, 0, false));
			_patterns.Add(DrawingPattern.Brush4, new RotatingBitmap(GameContext.Current.Resources.GetXTexture("brush4").Texture2D, 0.4f, 0, false));
			_patterns.Add(DrawingPattern.Brush5, new RotatingBitmap(GameContext.Current.Resources.GetXTexture("brush5").Texture2D, 0.3f, 0, false));
			_patterns.Add(DrawingPattern.Brush6, new RotatingBitmap(GameContext.Current.Resources.GetXTexture("brush6").Texture2D, 2f, 0, false));
			_patterns.Add(DrawingPattern.Rubber, new RotatingBitmap(GameContext.Current.Resources.GetXTexture("rubber").Texture2D, 0.28f, 0, false));
			_patterns.Add(DrawingPattern.Vertical, new RotatingBitmap(GameContext.Current.Resources.GetXTexture("vertical").Texture2D, 0.2f, 60, false));

			_loaded = true;

			_sprayBitmaps = new List<Bitmap>();

			// Spray dot shapes are 4x4 white pixels at varying strength, strongest near the
			// middle; Spray tints a copy of one per dot.
			Bitmap bmp1 = new Bitmap(4, 4);
			bmp1.DrawPixel(0,0,Color.White * 0.06f);
			bmp1.DrawPixel(0,1,Color.White * 0.22f);
			bmp1.DrawPixel(0,2,Color.White * 0.22f);
			bmp1.DrawPixel(0,3,Color.White * 0.06f);
			bmp1.DrawPixel(1,0,Color.White * 0.22f);
			bmp1.DrawPixel(1,1,Color.White * 1.00f);
			bmp1.DrawPixel(1,2,Color.White * 0.80f);
			bmp1.DrawPixel(1,3,Color.White * 0.22f);
			bmp1.DrawPixel(2,0,Color.White * 0.22f);
			bmp1.DrawPixel(2,1,Color.White * 0.80f);
			bmp1.DrawPixel(2,2,Color.White * 0.64f);
			bmp1.DrawPixel(2,3,Color.White * 0.22f);
			bmp1.DrawPixel(3,0,Color.White * 0.06f);
			bmp1.DrawPixel(3,1,Color.White * 0.22f);
			bmp1.DrawPixel(3,2,Color.White * 0.22f);
			bmp1.DrawPixel(3,3,Color.White * 0.06f);
			_sprayBitmaps.Add(bmp1);

			Bitmap bmp2 = new Bitmap(4, 4);
			bmp2.DrawPixel(0,0,Color.White * 0.06f);
			bmp2.DrawPixel(0,1,Color.White * 0.06f);
			bmp2.DrawPixel(0,2,Color.White * 0.22f);
			bmp2.DrawPixel(0,3,Color.White * 0.06f);
			bmp2.DrawPixel(1,0,Color.White * 0.22f);
			bmp2.DrawPixel(1,1,Color.White * 0.80f);
			bmp2.DrawPixel(1,2,Color.White * 1.00f);
			bmp2.DrawPixel(1,3,Color.White * 0.22f);
			bmp2.DrawPixel(2,0,Color.White * 0.22f);
			bmp2.DrawPixel(2,1,Color.White * 0.80f);
			bmp2.DrawPixel(2,2,Color.White * 0.64f);
			bmp2.DrawPixel(2,3,Color.White * 0.22f);
			bmp2.DrawPixel(3,0,Color.White * 0.22f);
			bmp2.DrawPixel(3,1,Color.White * 0.22f);
			bmp2.DrawPixel(3,2,Color.White * 0.22f);
			bmp2.DrawPixel(3,3,Color.White * 0.06f);
			_sprayBitmaps.Add(bmp2);

			Bitmap bmp3 = new Bitmap(4, 4);
			bmp3.DrawPixel(0,0,Color.White * 0.06f);
			bmp3.DrawPixel(0,1,Color.White * 0.22f);
			bmp3.DrawPixel(0,2,Color.White * 0.38f);
			bmp3.DrawPixel(0,3,Color.White * 0.06f);
			bmp3.DrawPixel(1,0,Color.White * 0.22f);
			bmp3.DrawPixel(1,1,Color.White * 1.00f);
			bmp3.DrawPixel(1,2,Color.White * 0.80f);
			bmp3.DrawPixel(1,3,Color.White * 0.22f);
			bmp3.DrawPixel(2,0,Color.White * 0.22f);
			bmp3.DrawPixel(2,1,Color.White * 0.80f);
			bmp3.DrawPixel(2,2,Color.White * 1.00f);
			bmp3.DrawPixel(2,3,Color.White * 0.22f);
			bmp3.DrawPixel(3,0,Color.White * 0.06f);
			bmp3.DrawPixel(3,1,Color.White * 0.38f);
			bmp3.DrawPixel(3,2,Color.White * 0.22f);
			bmp3.DrawPixel(3,3,Color.White * 0.22f);
			_sprayBitmaps.Add(bmp3);
		}

		/// <summary>
		/// Replaces the canvas and ends any stroke in progress. With a mask, it copies the image
		/// unrotated at scale 1, converts it with the tolerance, attaches it to the canvas, then
		/// labels regions by sampling near the corners and on a 10x10 grid.
		/// </summary>
		public void LoadImage(Color[] data, int width, int height, bool hasMask = true)
		{
			_draw = new DrawBitmap(data, width, height);
			_distanceAccumulator = 0;
			_lastCheckedPos = new Vector2(-1, -1);

			if (hasMask)
			{
				_mask = BitmapHelper.GetTransformedBitmap(_draw, 0.0f, 1.0f);
				BitmapHelper.CreateBitmapMask(_mask, DrawManager.BlackTollerance);
				// Region counter; each unlabeled region found gets the next blue value, starting
				// at 1.
				_maskAvailabilityColor = new Color(0, 0, 0, 0);
				_draw.Mask = _mask;

                // Mask Availability Analisys Step 1
                SetRegion(1, 1);
                // Width - 1 and Height - 1 are the last valid indices; the grid below never
                // reaches the right or bottom edge.
                SetRegion(_draw.Width - 1, 1);
                SetRegion(_draw.Width - 1, _draw.Height - 1);
                SetRegion(1, _draw.Height - 1);

                // Mask Availability Analisys Step 2
                int steps = 10;
                // An 800x600 canvas gives a step of (80,60), so samples run x = 0..720 and y =
                // 0..540.
                Vector2 step = _draw.Size / steps;
                for (int i = 0; i < steps; i++)
                {
                    for (int j = 0; j < steps; j++)
                    {
                        SetRegion((int)(step.X * j), (int)(step.Y * i));
                    }
                }
            }
		}

		/// <summary>
		/// Requires a mask from LoadImage. A transparent mask pixel is ignored. A pixel already
		/// labeled (nonzero blue) only makes its region the canvas's active one. Otherwise a new
		/// label is issued, made active, and flood-filled over the connected area.
		/// </summary>
		public void SetRegion(int x, int y)
        {
            Color color = _mask.GetPixel(x, y);
            if (color.A == 0)
                return;

            if (color.B != 0)
            {
                if (_draw.MaskAvailabilityColor.B != color.B)
                    _draw.MaskAvailabilityColor = color;
                return;
            }

            _maskAvailabilityColor.B += 1;
            _draw.MaskAvailabilityColor = _maskAvailabilityColor;
            _mask.FloodFill_mask(x, y, color, _maskAvailabilityColor);
        }
		
		/// <summary>
		/// Stamps every half step. For example, tool width 20 and spacing 0.3 give a step of 6; a
		/// 30-pixel line gives 11 stamps about 2.73 apart. The start point itself is not stamped.
		/// </summary>
		public void DrawLine(Vector2 start, Vector2 end, float angle = 0f)
		{
			if (start == end)
			{
				Draw((int)start.X, (int)start.Y, angle);
				return;
			}
			//compute distance between 2 points
			float distance = (start - end).Length();
			float step = _tool.Width * _tool.Spacing;
			int times = 1 + (int)(2 * distance / step);
			Vector2 delta = (end - start) / times;
			for (int i = 1; i <= times; i++)
				Draw((int)(start.X + delta.X * i), (int)(start.Y + delta.Y * i), angle);
		}

		/// <summary>
		/// Exact colour match. When the target already has the fill colour, the fill would have
		/// nothing to change.
		/// </summary>
		public void FillArea(int x, int y, Color color)
		{
			Color oldColor = _draw.GetPixel(x, y);

			if (oldColor == color)
				return;

			_draw.FloodFill(x, y, oldColor, color);
		}

		/// <summary>
		/// The angle is not part of the cache key, so a call differing only in angle reuses the
		/// existing tool.
		/// </summary>
		public void SetTool(DrawingPattern patternName, Color color, float scale, float angle = 0f)
		{
			string newToolCode = GetToolCode(patternName, color, scale);

			if (newToolCode == _currentToolCode)
				return;

			if (_bitmapCache.Contains(newToolCode))
			{
				_currentToolCode = newToolCode;
				_tool = _bitmapCache[newToolCode];
				return;
			}

			_currentToolCode = newToolCode;

			RotatingBitmap pattern = _patterns[patternName];
			// Builds a new bitmap from the pattern, colours it, rotates and scales it, then wraps
			// it with the pattern's RotationsCount.
			Bitmap bitmap = new Bitmap(pattern);
			BitmapHelper.ColorizeBitmap(bitmap, color);
			Bitmap transformed = BitmapHelper.GetTransformedBitmap(bitmap, angle, scale);
			_tool = new RotatingBitmap(transformed, pattern.RotationsCount, true);

			_bitmapCache.Add(newToolCode, _tool);
		}

		public void Draw(int x, int y, float angle = 0f)
		{
			Bitmap imageToUse = _tool;

			// A zero angle stamps the tool as built; any other angle uses the tool's rotated
			// buffer.
			if (angle != 0.0f)
				imageToUse = _tool.GetRotatedBuffer(angle);

			_draw.BlitBitmap(x, y, imageToUse);
		}

		/// <summary>
		/// Draws only the PB to PC span of a cubic Bezier. PA and PD just shape the tangents at
		/// each end. Returns the number of curve points, or 1 when PB equals PC.
		/// </summary>
		public int DrawCurve(Vector2 PA, Vector2 PB, Vector2 PC, Vector2 PD, float angle = 0f)
		{
			float controlValue = BezierControlExtension;

			float distance = (PB - PC).Length();
			float step = _tool.Width * _tool.Spacing;

			if(PB == PC)
			{
				DrawPoints(new Vector2[] { PB }, step);
				return 1;
			}

			// Forced even by integer halving. A distance of 30 with a step of 6 gives 16.5, which
			// becomes 16; a distance of 33 gives 17.75, which also becomes 16.
			int numPoints = (int) (4 + 2.5f * distance / step);
			numPoints = 2 *(numPoints / 2 );

			float angleB = MathCommon.GetTwoVectorsAngle(PA, PB, PC) / MathHelper.Pi;
			float angleC = MathCommon.GetTwoVectorsAngle(PB, PC, PD) / MathHelper.Pi;
			
			// Cubing shrinks small ratios much more than large ones: 0.5 becomes 0.125.
			angleB = angleB * angleB * angleB; // grow up the control influence
			angleC = angleC * angleC * angleC;
			
			float vBAlenght = (PA - PB).Length();
			float vBClenght = (PC - PB).Length();
			float vCDlenght = (PD - PC).Length();

			// Safe to divide because PB == PC returned earlier.
			Vector2 vBC = (PC - PB) / vBClenght;

			Vector2 controlB = PB;
			// At a stroke start (PA == PB), the control point stays on PB.
			if(PA != PB)
			{
				Vector2 vBA = (PA - PB) / vBAlenght;
				// Offset is perpendicular to the average of the two unit directions, scaled by the
				// extension, the angle factor and the BC length. Of the two mirrored candidates,
				// the one nearer PC wins.
				Vector2 avgVectorB =  controlValue * angleB * ((vBA + vBC) / 2).RotateCounterClockwise();
				Vector2 P1B = PB + avgVectorB * vBClenght;
				Vector2 P2B = PB - avgVectorB * vBClenght;

				if ((PC - P1B).LengthSquared() < (PC - P2B).LengthSquared())
					controlB =  P1B ;
				else
					controlB =  P2B ;
			}

			Vector2 controlC = PC;		
			if(PC != PD)
			{
				Vector2 vCD = (PD - PC) / vCDlenght;
				Vector2 avgVectorC =  controlValue * angleC * ((-vBC + vCD) / 2).RotateCounterClockwise();
				Vector2 P1C = PC + avgVectorC * vBClenght;
				Vector2 P2C = PC - avgVectorC * vBClenght;
				
				if ((PB - P1C).LengthSquared() < (PB - P2C).LengthSquared())
					controlC =  P1C ;
				else
					controlC =  P2C ;
			}
			
			// DrawPoints walks the reversed copy, so stamping runs from the last returned curve
			// point to the first.
			Vector2[] curve = MathCommon.GetBezier2D(new Vector2[]{PB, controlB, controlC, PC}, numPoints);
			
			//Invert array
			Vector2[] curveToUse = new Vector2[curve.Length];
			for (int i = 0; i < curve.Length; i++)
				curveToUse[i] = curve[curve.Length - 1 - i];

			DrawPoints(curveToUse, step);
			
			return curve.Length;
		}

		/// <summary>
		/// Emits at most one stamp per input point, at `distance` past the previous stamp. For
		/// example, with distance 6, an accumulator of 4 and a segment of 5, it stamps 2 units in
		/// and carries 3. A 20-unit segment from 0 stamps once at 6 and carries 14.
		/// </summary>
		public void DrawPoints(Vector2[] points, float distance, float angle = 0f)
		{
			if (points.Length == 0)
				return;
			
			int drawPointIndex = 0;
			
			// The first point of a new stroke is stamped immediately.
			if (_lastCheckedPos.X < 0)
			{
				Draw((int)points[0].X, (int)points[0].Y, angle);
				_lastCheckedPos = points[0];
				_distanceAccumulator = 0;
				drawPointIndex++;
			}

			while (drawPointIndex < points.Length)
			{
				float segmentDistance = Vector2.Distance(_lastCheckedPos, points[drawPointIndex]);
				float totalDist = _distanceAccumulator + segmentDistance;
				
				if (totalDist >= distance)
				{
					float remaining = totalDist - distance;
					float lenToGo = segmentDistance - remaining;
					// Normalizing a zero vector would give NaN coordinates.
					if (points[drawPointIndex] != _lastCheckedPos)
					{
						Vector2 lastDrawPointtmp = Vector2.Normalize(points[drawPointIndex] - _lastCheckedPos) * lenToGo;
						Vector2 lenToDrawn = _lastCheckedPos + lastDrawPointtmp;
						Draw((int)lenToDrawn.X, (int)lenToDrawn.Y, angle);
					}
					_distanceAccumulator = remaining;
					_lastCheckedPos = points[drawPointIndex];
				}
				else
				{
					_distanceAccumulator = totalDist;
					_lastCheckedPos = points[drawPointIndex];
				}

				drawPointIndex += 1;
			}
		}
		
		/// <summary>
		/// Call between strokes so the next DrawPoints does not measure from the previous stroke's
		/// end.
		/// </summary>
		public void ResetLastDrawPos()
		{
			_lastCheckedPos = new Vector2(-1, -1);
			_distanceAccumulator = 0;
		}

		public void Spray(Point position, float size, Color color, int count)
		{
			for(int i = 0; i < count; i++)
			{
				// Taking the square root of a uniform number spreads dots evenly over a disc whose
				// radius is size * 15; a size of 2 means up to 30 pixels.
				Point delta = (Randomizer.RandomDirection() * size * 15 * (float)Math.Sqrt(Randomizer.RandomFloat())).ToPoint();
				delta.X += position.X;
				delta.Y += position.Y;

				Bitmap bitmap =  new Bitmap(_sprayBitmaps[Randomizer.RandomInt(0, _sprayBitmaps.Count - 1)]);
				
				// Each dot scales the chosen colour independently, so dots vary around it.
				Color dotColor = color * Randomizer.RandomFloat(0.6f, 1f); //variance the color
				
				BitmapHelper.ColorizeBitmap(bitmap, dotColor);
				_draw.BlitBitmap(delta.X, delta.Y, bitmap);
			}
		}

		public void Clear(Color color)
		{
			_draw.Clear(color);
		}
		
		#endregion

		#region Services Methods

		private string GetToolCode(DrawingPattern patternName, Color color, float scale)
		{
			// Scale is rounded to hundredths, so 0.304 and 0.296 share a tool. Marker, opaque
			// white and scale 2 give "Marker;255255255255;200".
			int sizePow = (int)Math.Round(100 * scale);
			return String.Format("{0};{1}{2}{3}{4};{5}", patternName.ToString(), color.R.ToString(),
			                     color.G.ToString(), color.B.ToString(), color.A.ToString(), sizePow.ToString());
		}

		#endregion
	}
}
