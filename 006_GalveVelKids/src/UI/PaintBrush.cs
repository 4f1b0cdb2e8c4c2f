/*
 * Turns cursor input into painting on a Canvas it owns and measures how fast the hand moves.
 * PaintAtCursor starts a stroke by taking a restore point, stamping a dot and seeding the last
 * point; KeepDrawing then extends the stroke with lines or dots. The fill, black-and-white and
 * undo calls forward to the canvas. KeepDrawing also adds the moved distance, as a fraction of the
 * viewport diagonal, to a speed that Update decays and turns into throttled FastMovement events.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GalveVel.Core;
using GalveVel.Core.Render;
using GalveVel.Core.UI;

namespace GalveVel.Kids.UI
{
	public class PaintBrush : GameControl
	{
        public event EventHandler<EventArgs> FastMovement;

		#region Fields

        protected Color _brushColor;
        protected float _brushThickness;
        
        protected Canvas _canvas;

        protected Vector2 _lastDrawPoint;

        /// <summary>
        /// Accumulated movement in diagonal lengths, decayed in Update; _nextHandEvent is the
        /// cooldown in seconds before the next FastMovement.
        /// </summary>
        protected float _handSpeed;
        protected float _diagonalLength;
        protected float _nextHandEvent;

		#endregion
		
		#region Constructors


		public PaintBrush()
		{
			_imageColor = Color.White;
			_canBecomeActive = true;

            _canvas = new Canvas();

            _brushThickness = 0.5f;

            // Doubling the viewport centre gives its far corner; for example, an 800x480 viewport
            // at the origin gives (800, 480), with a length of about 933.
            _diagonalLength = (GameContext.Current.Viewport.Bounds.Center.ToVector2() * 2).Length();

            BrushColor = Color.White;
		}
		
		#endregion
		
		#region Properties


        public override float Height
        {
            get { return _rectangle.Height; }
            // Setting either dimension resizes the control to a square of that size.
            set { Resize(value, value); }
        }

        public override float Width
        {
            get { return _rectangle.Width; }
            set { Resize(value, value); }
        }


        public float BrushThickness
        {
            get { return _brushThickness; }
            set { _brushThickness = value; }
        }


        public Vector2 Scale
        {
            get {
                if (_canvas != null)
                    return _canvas.TextureScale;

                return Vector2.Zero;
            }
            set
            {
                if (_canvas != null)
                    _canvas.TextureScale = value;
                else
                    _canvas.TextureScale = Vector2.Zero;
            }
        }


        public Color BrushColor
        {
            get { return _brushColor; }
            set { _brushColor = value; }
        }


		#endregion
		
		#region Methods

        public override void Draw(GameTime gameTime)
        {
            base.Draw(gameTime);

            _canvas.Draw(_renderDepth);
        }


        public override void Update(GameTime gameTime)
        {
            // Fast movement event handling
            float dt = (float)gameTime.ElapsedGameTime.TotalSeconds;
            // Speed decays by 2 per second. Any speed left after decay, once the 0.3 s cooldown
            // has run out, raises one event and resets the speed. For example, at 60 fps with a
            // 933 diagonal, one frame's move must exceed about 31 pixels to outlast the decay of
            // about 0.033.
            float decreaseSpeed = 2f;
            _nextHandEvent -= dt;
            _handSpeed = Math.Max(_handSpeed - dt * decreaseSpeed, 0);

            if (_handSpeed > 0 && _nextHandEvent < 0)
            {
                _handSpeed = 0;
                _nextHandEvent = 0.3f;
                if (FastMovement != null)
                    FastMovement(this, EventArgs.Empty);
            }

            base.Update(gameTime);
        }


        public void Anchor(float displayScaleFactor, Vector2 anchor)
        {
            _canvas.Anchor(displayScaleFactor, anchor);
        }


        public void SetEmptyImage(int width, int height, Color color)
        {
            _canvas.SetEmptyCanvas(width, height, color);
        }


        public void ClearImage()
        {
            _canvas.ClearImage();
        }


        public void LoadImage(string spriteName, float angle = 0, ImageRatio imageRatio = ImageRatio.Squared)
        {
            _canvas.SetImage(spriteName, angle, imageRatio);
        }


        public void LoadImage(XTexture2D sprite, float angle = 0, ImageRatio imageRatio = ImageRatio.Squared)
        {
            _canvas.SetImage(sprite, angle, imageRatio);
        }


        public void SetBlackWhite()
        {
            _canvas.SetRestorePoint();
            _canvas.SetBlackWhite();
        }


        /// <summary>
        /// A disabled brush fills nothing and returns 0; otherwise a restore point is taken before
        /// the fill and the canvas's filled-pixel count is returned.
        /// </summary>
        public int FillCursorArea()
        {
            if (_isEnabled == false) return 0;

            _canvas.SetRestorePoint();

            int filledPixelsCount = _canvas.FillArea(GameContext.Current.Input.CursorPosition, _brushColor);
            return filledPixelsCount;
        }


        /// <summary>
        /// Same as FillCursorArea, but at a given viewport position instead of the cursor.
        /// </summary>
        public int FillArea(Vector2 viewportPosition)
        {
            if (_isEnabled == false) return 0;

            _canvas.SetRestorePoint();

            int filledPixelsCount = _canvas.FillArea(viewportPosition, _brushColor);
            return filledPixelsCount;
        }


        /// <summary>
        /// Starts a stroke. The restore point is taken only here, not in KeepDrawing, so a whole
        /// stroke shares one restore point. It must precede KeepDrawing, which draws from
        /// _lastDrawPoint.
        /// </summary>
        public void PaintAtCursor()
        {
            if (_isEnabled == false) return;

            _lastDrawPoint = GameContext.Current.Input.CursorPosition;

            _canvas.SetRestorePoint();

            _canvas.DrawDot(_lastDrawPoint, _brushColor, _brushThickness);
        }


        public void KeepDrawing()
        {
            Vector2 drawPoint = GameContext.Current.Input.CursorPosition;
            float distance = (drawPoint - _lastDrawPoint).Length();
            // Speed is counted even when the brush is disabled, so FastMovement can still fire.
            _handSpeed += distance / _diagonalLength;

            if (_isEnabled == true)
            {
                // Moves over 5 pixels are drawn as a line from the last point; shorter ones as a
                // dot at the new point.
                if (distance > 5)
                    _canvas.DrawLine(_lastDrawPoint, drawPoint, _brushColor, _brushThickness, false);
                else
                    _canvas.DrawDot(drawPoint, _brushColor, _brushThickness);
            }

            // The last point advances even when disabled, so re-enabling does not draw a line from
            // an old point.
            _lastDrawPoint = drawPoint;
        }


        public void Undo()
        {
            _canvas.Undo();
        }


        public void Refresh()
        {
            _canvas.Refresh();
        }


        public void Flush()
        {
            if (_canvas != null)
                _canvas.Dispose();
        }


        /// <summary>
        /// Coordinates are truncated to int surface pixels before the canvas is sampled.
        /// </summary>
        public ushort GetColor(Vector2 coord)
        {
            return _canvas.GetColor((int)coord.X, (int)coord.Y);
        }


        public ushort GetViewportColor(Vector2 viewportPosition)
        {
            // Converts a viewport position to surface coordinates before sampling.
            return GetColor(_canvas.FromViewportToSurface(viewportPosition));
        }


        protected override RectangleF GetActivableArea()
        {
            return RectangleF.Empty;
        }

        #endregion
    }
}
