/*
 * Plays a zoom-and-pan presentation of a single image. It zooms in, moves across a list of focus
 * points, then zooms out while fading toward black, raising PresentationBegin and PresentationEnd
 * around the sequence. Update drives a state machine held in _state; when auto-slide is off, a
 * left click advances to the next point. After each step, Update turns the pan position and zoom
 * into the screen point (_px, _py), which Draw uses for the image and which is pushed into every
 * TextItem as its offset and zoom. Focus points and text rectangles are both given in image pixels
 * from the top-left and are converted to offsets from the image centre, so text moves and scales
 * with the image. AddTextItem reads the image size, so the image must be set before it is called.
 */
using GalveVel.Core.Helpers;
using GalveVel.Core.Input;
using GalveVel.Core.Render;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GalveVel.Core.UI
{
    public class SlideFrame : GameControl
    {
        #region Events (2)

        public event EventHandler<EventArgs> PresentationBegin;
        public event EventHandler<EventArgs> PresentationEnd;

        #endregion Events

        #region Constructors (1)

        public SlideFrame()
            : base()
        {
            // Index -1 means no focus point has been reached yet; the first pause or the first
            // click moves it to 0.
            _state = PresentationState.Begin;
			_currentPointIndex = -1;
            _fadeSpeed = Vector2.One;
            _imageColor = Color.White;
            _backgroundColor = Color.Transparent;
            // A zoom of -1 never equals a real zoom, so the first Update always computes _px and
            // _py.
            _lastZoom = -1;
            _textItems = new List<TextItem>();
            _isAutoSlideEnabled = false;

			_canBecomeActive = true;
			
			// The frame starts at the origin and covers the whole reference screen size.
			Move(0,0);
			Resize(GameUI.ReferenceWidth, GameUI.ReferenceHeight);			
			
			EnsureChildControls();
        }

        #endregion Constructors

        #region Methods (8)

        // Public Methods (6) 

        public override void Draw(GameTime gameTime)
        {
            base.Draw(gameTime);

            SpriteBatch spriteBatch = GameContext.Current.SpriteBatch;

            var rect = GetRectangle();
            // Background, image and text are all drawn at the same front-adjacent depth of
            // _renderDepth.
            var renewRenderDepth = _renderDepth;

            if (_backgroundColor != Color.Transparent)
                spriteBatch.DrawRectangle(GameUI.ToAbsolute(rect), _backgroundColor, renewRenderDepth.GetAdjacentZ(AdjacentDepth.Front));

            if (_ximage != null)
            {
                Vector2 sp = new Vector2(_px, _py);


                // The image is drawn around its centre at (_px, _py), rotated by _imageAngle and
                // scaled by _imageZoom, so zooming and spinning both happen about that point.
                spriteBatch.Draw(
                _ximage.Texture2D,
                GameUI.ToAbsolute(sp),
                _ximage.Rectangle,
                _imageColor,
                _imageAngle,
                _ximage.Center,
                GameUI.ToAbsolute(_imageZoom),
                SpriteEffects.None,
                renewRenderDepth.GetAdjacentZ(AdjacentDepth.Front));
            }

            foreach (var ti in _textItems)
                if (ti.IsVisible)
                    ti.DrawText(spriteBatch, renewRenderDepth.GetAdjacentZ(AdjacentDepth.Front));
        }

        /// <summary>
        /// X is the zoom-in rate in zoom units per second. Y divides the elapsed time when zooming
        /// out, so Y = 2 lowers the zoom by 0.5 per second, taking about 2.95 s to go from 1.5 down
        /// to _exitZoom.
        /// </summary>
        public SlideFrame SetFadeSpeed(float fadeInSpeed, float fadeOutSpeed)
        {
            _fadeSpeed = new Vector2(fadeInSpeed, fadeOutSpeed);

            return this;
        }

        /// <summary>
        /// The countdown starts from the first point's interval in seconds. Like the other setters
        /// here, this returns the frame so calls can be chained.
        /// </summary>
        public SlideFrame SetFocusPoints(FocusPoint[] focusPoints)
        {
            _focusPoints = focusPoints;
            _pointChangeTime = _focusPoints[0].Interval;

			return this;
        }

		/// <summary>
		/// Subtracting half the image size makes the rectangle's position relative to the image
		/// centre, the same frame used for focus points. Width and Height are set before
		/// IsMultiline, so the rows are built once Text is assigned.
		/// </summary>
		public SlideFrame AddTextItem(string text, Rectangle rectangle, Color color)
		{
			var wOffset = _ximage.Rectangle.Width * 0.5f;
			var hOffset = _ximage.Rectangle.Height * 0.5f;
            var item = new TextItem();
            item.Position = new Vector2(-wOffset, -hOffset) + new Vector2(rectangle.Left, rectangle.Top);
            item.Width = rectangle.Width;
            item.Height = rectangle.Height;
            item.FontColor = color;
            item.IsMultiline = true;
            item.Text = text;
            item.IsVisible = true;

            _textItems.Add(item);

			return this;
		}

		public override void Update(GameTime gameTime)
		{
			base.Update(gameTime);

			// Without an image nothing animates; only the base update runs.
			if (_ximage == null)
				return;
			
				 
			float elapsedTime = (float)gameTime.ElapsedGameTime.TotalSeconds;

			// In manual mode a left click moves to the next focus point. Once past the last point,
			// or when there are no points, the click starts the zoom-out instead.
			if (!_isAutoSlideEnabled && IsActive && Input.IsButtonPress(MouseButton.LeftButton))
			{
				++_currentPointIndex;


				if (_focusPoints == null || _currentPointIndex > _focusPoints.Length - 1)
				{
					_isEndOfStrip = true;
				}
				if (_isEndOfStrip)
				{
				_state = PresentationState.ZoomingOut;
				return;
				}

					// A click during zoom-in jumps straight to the final zoom, so sliding can
					// start at once.
					_imageZoom = _finalPictureZoom;

				if (!_isEndOfStrip)
					_pointChangeTime = _focusPoints[_currentPointIndex].Interval;

				_state = PresentationState.Sliding;
			}

			// Runs before the switch, so the spin sees any state change a click made this frame.
			AnimateNewspaperTransition();

			switch (_state)
			{
				case PresentationState.Begin:
					_state = PresentationState.ZoomingIn;
					OnPresentationBegin();
					break;
				case PresentationState.ZoomingIn:
					// Zoom grows by elapsed time × _fadeSpeed.X, capped at _finalPictureZoom. With
					// X = 1 and a start from 0, it passes the 1.45 threshold after about 1.45 s
					// and then snaps to 1.5.
					_imageZoom = Math.Min(_finalPictureZoom, _imageZoom += elapsedTime * _fadeSpeed.X);
					// The pan is held at the image centre for the whole zoom-in.
					_targetPosition = Vector2.Zero;
					_currentPosition = _targetPosition;
					if (_imageZoom > (_finalPictureZoom - 0.05f))
					{
						_imageZoom = _finalPictureZoom;
						if (_isAutoSlideEnabled)
							_currentPointIndex = 0;
						_state = _isAutoSlideEnabled ? PresentationState.Sliding : PresentationState.Paused;
					}
					break;
				case PresentationState.Paused:
					// Only the first pause, while the index is still -1, continues by itself to
					// point 0; later pauses wait for a click.
					if (!_isAutoSlideEnabled && _currentPointIndex == -1)
					{
						++_currentPointIndex;
						_state = PresentationState.Sliding;
					}
					break;
				case PresentationState.Sliding:
					// Panning waits until the image is magnified beyond 1.
					if (_imageZoom > 1)
					{
						if (_focusPoints == null || _focusPoints.Length == 0)
							_state = PresentationState.Paused;
						else if (_pointChangeTime < 0 && _currentPointIndex < (_focusPoints.Length - 1))
						{
							// The current point's interval has run out and more points follow.
							// Auto mode steps to the next point and restarts the countdown; manual
							// mode pauses until a click.
							if (_isAutoSlideEnabled)
							{
								_currentPointIndex++;
								_pointChangeTime = _focusPoints[_currentPointIndex].Interval;
							}
							_state = _isAutoSlideEnabled ? PresentationState.Sliding : PresentationState.Paused;
						}
						else if (_pointChangeTime < 0 && _currentPointIndex == _focusPoints.Length - 1)
						{
							// The last point's interval has run out. Auto mode zooms out; manual
							// mode pauses, and the next click starts the zoom-out.
							_isEndOfStrip = true;
							_state = _isAutoSlideEnabled ? PresentationState.ZoomingOut : PresentationState.Paused;
						}
						else
						{
							_pointChangeTime -= elapsedTime;
							var focus = _focusPoints[_currentPointIndex];
							var offsetX = _ximage.Rectangle.Width * 0.5f;
							var offsetY = _ximage.Rectangle.Height * 0.5f;
							// The target is the focus point as an offset from the image centre; a
							// 400×300 image with a point at (300, 100) gives (100, -50).
							_targetPosition = new Vector2(-offsetX, -offsetY) + new Vector2(focus.Position.X, focus.Position.Y);

							var d = _targetPosition - _currentPosition;
							var dl = d.Length();
							var ll = 2f;
							if (dl > ll)
							{
								// Each frame moves a fraction of the remaining distance, but never
								// less than 2 units. At 100 units away with a 1/60 s frame the
								// step is about 3.3 units; within 2 units the pan snaps onto the
								// target.
								var la = Math.Max(ll, 2f * elapsedTime * dl);
								d.Normalize();
								_currentPosition += d * la;
							}
							else
								_currentPosition = _targetPosition;

						}
					}
					break;
				case PresentationState.ZoomingOut:
					// Zoom-out eases the pan back to the centre at a rate of 2 × elapsed time and
					// darkens the image as the zoom falls below 1.
					_imageZoom -= elapsedTime / _fadeSpeed.Y;
					_targetPosition = Vector2.Zero;
					_currentPosition += 2f * (_targetPosition - _currentPosition) * elapsedTime;
					_imageColor = Color.Lerp(Color.Black, Color.White, _imageZoom);
					// Reaching _exitZoom moves to Ended, which has no case of its own, and raises
					// PresentationEnd.
					if (_imageZoom <= _exitZoom)
					{
						_state = PresentationState.Ended;
						OnPresentationEnd();
					}
					break;
			}

			// The pan offset is scaled by zoom because the image grows about its centre.
			// Subtracting it from the frame centre puts the focus point in the middle of the
			// frame. The text items are only updated when the zoom or the position has changed.
			var pos = _currentPosition * _imageZoom;
			if (_imageZoom != _lastZoom || pos != _lastPosition)
			{
				_px = _rectangle.Center.X - pos.X;
				_py = _rectangle.Center.Y - pos.Y;

				foreach (var ti in _textItems)
				{
					ti.Zoom = _imageZoom;
					ti.Offset = new Vector2(_px, _py);
				}
					
				_lastZoom = _imageZoom;
				_lastPosition = pos;
			}
		}

        /// <summary>
        /// While zooming in or out with the zoom between 0 and 0.5, the image spins by an angle
        /// proportional to the elapsed milliseconds, and the text is hidden on the first spinning
        /// frame. Otherwise the angle resets to 0, and the text is shown again if the image had
        /// been spinning.
        /// </summary>
        public void AnimateNewspaperTransition()
        {
            if (_state == PresentationState.ZoomingIn || _state == PresentationState.ZoomingOut)
            {
                if (MathCommon.IsBetween(_imageZoom, 0, 0.5f))
                {
                    if(_imageAngle == 0)
                    {
                        foreach (var ti in _textItems)
                            ti.IsVisible = false;
                    }

					_imageAngle += MathHelper.WrapAngle(0.02094395f * (float)GameContext.Current.GameTime.ElapsedGameTime.TotalMilliseconds); 
					return;
                }
            }

            if (_imageAngle != 0)
			{
                foreach (var ti in _textItems)
                    ti.IsVisible = true;
			}

            _imageAngle = 0f;
        }

        // Protected Methods (2) 

        protected void OnPresentationBegin()
        {
            if (PresentationBegin != null)
                PresentationBegin(this, EventArgs.Empty);
        }

        protected void OnPresentationEnd()
        {
            if (PresentationEnd != null)
                PresentationEnd(this, EventArgs.Empty);
        }

		#endregion Methods

        #region Properties (5)

        public float Width
        {
            get
            {
                return _rectangle.Width;
            }
        }

        public float Height
        {
            get
            {
                return _rectangle.Height;
            }
        }

        public Color BackgroundColor
        {
            get { return _backgroundColor; }
            set { _backgroundColor = value; }
        }

        public PresentationState PresentationState
        {
            get { return _state; }
        }

        /// <summary>
        /// Lists only the child controls that are TextFrame instances; TextItem objects added by
        /// AddTextItem are kept in their own list and are not included.
        /// </summary>
        public System.Collections.Generic.IEnumerable<TextFrame> TextFields
        {
            get { return Controls.Where(c => c is TextFrame).Cast<TextFrame>().Select(c => c); }
        }

        #endregion Properties

        #region Fields (19) 

        /// <summary>
        /// Zoom at or below which the zoom-out ends; _finalPictureZoom is the zoom held while
        /// panning.
        /// </summary>
        protected float _exitZoom = 0.025f;
        protected float _finalPictureZoom = 1.5f;

        protected PresentationState _state;
        protected Vector2 _fadeSpeed;
        protected Vector2 _currentPosition;
        protected Vector2 _targetPosition;
        protected float _imageZoom;
        protected float _imageAngle;
        protected int _currentPointIndex;
        protected Color _backgroundColor;
        protected FocusPoint[] _focusPoints;
        protected float _pointChangeTime;
		/// <summary>
		/// Point, before ToAbsolute, where the image centre is drawn; it is also the offset handed
		/// to the text items.
		/// </summary>
		protected float _px;
		protected float _py;
        /// <summary>
        /// Scaled position and zoom from the last recompute, used to skip frames where neither
        /// changed.
        /// </summary>
        protected Vector2 _lastPosition;
        protected float _lastZoom;
        List<TextItem> _textItems;
        bool _isEndOfStrip;
        bool _isAutoSlideEnabled;

        #endregion Fields 
    }
}
