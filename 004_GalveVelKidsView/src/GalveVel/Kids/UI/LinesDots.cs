/*
 * Runs a connect-the-dots exercise on a paint canvas. Points are added in up to five ordered
 * groups, and each pair of neighbours in a group forms one segment. A press near a dot and a
 * release near its neighbour in the same group draws that segment once and reports a correct
 * attempt; anything else reports a wrong one. When the number of drawn segments equals the count
 * built up by AddPoint, DrawComplete fires and the canvas turns black and white. Draw overlays the
 * dots with 1-based numbers and the rubber-band line of the current drag.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using System;
using System.Collections.Generic;
using System.Linq;
using GalveVel.Core;
using GalveVel.Core.Render;
using GalveVel.Core.UI;
using GalveVel.Core.Logic;
using GalveVel.Kids.Logic;

namespace GalveVel.Kids.UI
{
	public class LinesDots : PaintBrush
	{
		/// <summary>
		/// Number positions per group. They start equal to the dot positions and are shifted with
		/// them by AddOffset.
		/// </summary>
		private List<Vector2>[] _pointsDigits;
		private List<Vector2>[] _points;
		private int _groupsCount;
		/// <summary>
		/// Indexed as [group, index]. The entry is true once the segment from dot index to dot
		/// index+1 in that group has been drawn.
		/// </summary>
		private bool[,] _junctions;
		/// <summary>
		/// Y is the group and X the index of the dot where the current drag started. X is -1 when
		/// no drag is in progress.
		/// </summary>
		private Point _currentPoint;
		/// <summary>
		/// Counts the segments the picture needs: one less than the number of dots in each group.
		/// </summary>
		private int _totalJunctionsCount;
		private bool _drawNumbers;
		private bool _linesCompleted;
		private bool _isLandscape;
		private Vector2 _lastPencilSoundPos;
		private float _lastPencilSound;

		public event EventHandler<EventArgs> DrawComplete;
		public event EventHandler<LinesDotsClickEventArgs> Attempt;

		public LinesDots()
		{
			_font = GameContext.Current.Fonts.DefaultFont;

			_points = new List<Vector2>[5] {
				new List<Vector2>(),
				new List<Vector2>(),
				new List<Vector2>(),
				new List<Vector2>(),
				new List<Vector2>()
			};

			_pointsDigits = new List<Vector2>[5] {
				new List<Vector2>(),
				new List<Vector2>(),
				new List<Vector2>(),
				new List<Vector2>(),
				new List<Vector2>()
			};

			_junctions = new bool[30, 200];

			_imageColor = Color.White;

			_canBecomeActive = true;

			_currentPoint.X = -1;
			_currentPoint.Y = -1;

			_totalJunctionsCount = 0;

			_drawNumbers = true;
		}

		#region Public Interface

		public override float Height 
		{ 
			get { return _rectangle.Height; }
			// Both setters resize to a square using the given value.
			set { this.Resize(value, value); }
		}

		public override float Width 
		{ 
			get { return _rectangle.Width; }
			set { this.Resize(value, value); }
		}

		public bool IsLandscape
		{
			get { return _isLandscape; }
			set { _isLandscape = value; }
		}

		public bool DrawNumbers
		{
			get { return _drawNumbers; }
			set { _drawNumbers = value; }
		}

		public override void Update(GameTime gameTime)
		{
			base.Update(gameTime);

			if (!_canvas.IsImageSet)
				return;

			if (!_linesCompleted)
			{
				var cursorPos = _canvas.FromViewportToSurface(GameContext.Current.Input.CursorPosition);
				if (_currentPoint.X != -1)
				{
					// Records the cursor position and time only after the cursor has moved more
					// than 80 surface units and more than 2 seconds have passed since the last
					// record.
					if ((cursorPos - _lastPencilSoundPos).Length() > 80f)
					{
						if ((float)gameTime.TotalGameTime.TotalSeconds >
							(_lastPencilSound + 2f))
						{
							_lastPencilSoundPos = cursorPos;
							_lastPencilSound = (float)gameTime.TotalGameTime.TotalSeconds;
						}
					}
				}

				if (GameContext.Current.Input.IsButtonPress(GalveVel.Core.Input.MouseButton.LeftButton))
				{
					// A press farther than 70 units from every dot stores (-1,-1), so the
					// following release is ignored.
					_currentPoint = GetNearestPoint(cursorPos);
				}
				else if (GameContext.Current.Input.IsButtonRelease(GalveVel.Core.Input.MouseButton.LeftButton) && _currentPoint.X != -1)
				{
					int x = -1;
					int y = -1;

					var p = GetNearestPoint(cursorPos);
					if (p.X != -1 && p.Y == _currentPoint.Y)
					{
						y = p.Y;
						// Both drag directions map to the lower index of the pair. Pressing on
						// index 2 and releasing on 3, or the reverse, both target segment 2, and a
						// segment already drawn counts as wrong.
						if (_currentPoint.X + 1 == p.X)
						{
							if (!_junctions[p.Y, p.X - 1])
								x = p.X - 1;
						}
						else if (_currentPoint.X - 1 == p.X)
						{
							if (!_junctions[p.Y, p.X])
								x = p.X;
						}
					}

					if (x != -1)
					{
						OnAttempt(LinesDotsAction.CorrectAttempt);

						_junctions[y, x] = true;
						DrawJunction(x, y);
					}
					else
					{
						OnAttempt(LinesDotsAction.WrongAttempt);
					}
						
					_currentPoint.X = -1;

					// Check if the drawing is done
					var sum = 0;
					// Drawn segments are recounted across every group after each release rather
					// than kept as a running total.
					for (var i = 0; i < _points.Length; i++) {
						for (var j = 0; j < _points[i].Count; j++)
						{
							if (_junctions[i, j])
								sum++;
						}
					}

					if (sum == _totalJunctionsCount)
					{
						_linesCompleted = true;

						OnDrawComplete();
					}
				}
			}
		}

		public override void Draw(GameTime gameTime)
		{
			base.Draw(gameTime);

			_canvas.Draw(_renderDepth);

			var spriteBatch = GameContext.Current.SpriteBatch;

			var junctionDepth = LayerDepth.GetAdjacentZ(_renderDepth, AdjacentDepth.Front);

			if (_currentPoint.X != -1)
			{
				spriteBatch.DrawLine(
					_canvas.FromSurfaceToViewport(_points[_currentPoint.Y][_currentPoint.X]),
					GameContext.Current.Input.CursorPosition,
					Color.Black,
					4,
					junctionDepth);
			}

			if (_drawNumbers)
			{
				// Draw the dots and numbers of the dotted image
				var numberDepth = LayerDepth.GetAdjacentZ(_renderDepth, AdjacentDepth.Front);
				var textDepth = LayerDepth.GetAdjacentZ(numberDepth, AdjacentDepth.Front);

				// Dot and text size follow the viewport's half-diagonal relative to 640. For a
				// 1280x720 viewport that is about 734 / 640 ≈ 1.15, giving a dot radius near 13.8
				// and a text scale near 0.40.
				var imageScale = GameContext.Current.Viewport.Bounds.Center.ToVector2().Length() / 640f;

				var textScale = 0.35f * imageScale;

				for (var i = 0; i < _points.Length; i++)
				{
					for (var j = 0; j < _points[i].Count; j++)
					{
						// The first group is drawn black and every other group purple.
						spriteBatch.DrawCircle(
							_canvas.FromSurfaceToViewport(_points[i][j]),
							imageScale * 12,
							i == 0 ? Color.Black : Color.Purple,
							numberDepth,
							true);

						// Draw the number on the point
						var number = (j + 1).ToString();
						spriteBatch.DrawString(
							_font,
							number,
							_canvas.FromSurfaceToViewport(_pointsDigits[i][j]),
							Color.White,
							_isLandscape ? 0f : -(float)(Math.PI / 2),
							_font.MeasureString(number) * 0.5f,
							new Vector2(textScale),
							SpriteEffects.None,
							textDepth);
					}
				}
			}
		}

		public void SetImage(string spriteName, float angle = 0, ImageRatio imageRatio = ImageRatio.Iso4x3)
		{
			_canvas.SetImage(spriteName, angle, imageRatio);
		}

		/// <summary>
		/// Shifts every dot and its number position by the same offset, in surface coordinates, and
		/// returns this so calls can be chained.
		/// </summary>
		public LinesDots AddOffset(Vector2 offset)
		{
			for (var i = 0; i < _points.Length; i++)
			{
				for (var j = 0; j < _points[i].Count; j++)
				{
					_pointsDigits[i][j] = _pointsDigits[i][j] + offset;
					_points[i][j] = _points[i][j] + offset;
				}
			}

			return this;
		}

        /// <summary>
        /// Each point adds one to the segment count. One is taken back when the call raises the
        /// group count by exactly one. For example, four points in group 0 give 3 segments, and
        /// three more in group 1 give 5. This correction only holds when groups are filled in order
        /// starting at 0.
        /// </summary>
        public LinesDots AddPoint(int group, Vector2 point)
        {
			var _tempGroupCount = _groupsCount;
            _groupsCount = Math.Max(_groupsCount, group + 1);

            _points[group].Add(point);
			_pointsDigits[group].Add(point);

			_totalJunctionsCount++;
			_totalJunctionsCount -= (_groupsCount == (_tempGroupCount + 1)) ? 1 : 0;

            return this;
        }

        #endregion

        protected override RectangleF GetActivableArea()
		{
			return RectangleF.Empty;
		}

        /// <summary>
        /// Returns the dot closest to the cursor among those strictly within 70 surface units. Ties
        /// keep the earliest dot scanned, and when none qualifies it returns (-1,-1). Only groups
        /// below _groupsCount are scanned.
        /// </summary>
        private Point GetNearestPoint(Vector2 cursorPos)
        {
			var closestDist = 70;
			var point = new Point(-1,-1);
            var minDist = float.MaxValue;

            for (var h = 0; h < _groupsCount; h++)
            {
                for (var i = 0; i < _points[h].Count; i++)
                {
                    var dist = (_points[h][i] - cursorPos).Length();
                    if (dist < closestDist && dist < minDist)
                    {
                        minDist = dist;
                        point.X = i;
						point.Y = h;
                    }
                }
            }

            return point;
        }

		public void PaintCursorArea(Color brushColor)
		{
			_canvas.FillArea(GameContext.Current.Input.CursorPosition, brushColor);
		}

        private void DrawJunction(int index, int group)
        {
			// Draws the segment permanently onto the canvas between dot index and dot index+1, in
			// surface coordinates.
			_canvas.DrawLine(_points[group][index], _points[group][index + 1], Color.Black, 0.2f, true);
        }

		protected void OnDrawComplete()
		{
			// Handlers run before the canvas is switched to black and white.
			if (DrawComplete != null)
				DrawComplete(this, EventArgs.Empty);

			_canvas.SetBlackWhite();
		}

		protected void OnAttempt(LinesDotsAction action)
		{
			if (Attempt != null)
				Attempt(this, new LinesDotsClickEventArgs(action));
		}
    }
}
