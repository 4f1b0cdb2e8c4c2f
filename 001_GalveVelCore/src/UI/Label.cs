namespace GalveVel.Core.UI
{
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;
    using System;
    using System.Linq;
    using GalveVel.Core.Render;

    public class Label :
        GameControl
    {
        // This class represents a generic text label.

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="Label"/> class.
        /// </summary>
        public Label()
        {
            _font = GameContext.Current.Fonts.DefaultFont;
            _fontName = "default";
            _fontScale = 1.0f;
            _fontColor = Color.White;
            _fontScaleXY = new Vector2(1.0f);
            _backgroundColor = Color.Transparent;

            // A value of -1 marks the counter and the target as unset. Draw then leaves the text
            // unformatted.
            _counterValue = -1;
            _targetValue = -1;
            _wowScale = 1.0f;
            _shadows = 2;

            _animationSpeed = 20;
            _isAnimationComplete = false;
            _isAnimated = false;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the width of this label.
        /// </summary>
        /// <value>
        /// A float value representing the width of this label.
        /// </value>
        public float Width { get { return _rectangle.Width; } }

        /// <summary>
        /// Gets the height of this label.
        /// </summary>
        /// <value>
        /// A float value representing the height of this label.
        /// </value>
        public float Height { get { return _rectangle.Height; } }

        /// <summary>
        /// Gets or sets the text of this label.
        /// </summary>
        /// <value>
        /// A string value representing the text of this label.
        /// </value>
        public string Text
        {
            get
            {
                return _text;
            }
            set
            {
                _text = value;
                SetTextMetrics(_text);
            }
        }

        /// <summary>
        /// Gets or sets the font to draw the text of this label.
        /// </summary>
        /// <value>
        /// A string value representing the name of the font to draw the text.
        /// </value>
        public override string Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                base.Font = value;
                SetTextMetrics(_text);
            }
        }

        /// <summary>
        /// Gets or sets the font scale to draw the text of this label.
        /// </summary>
        /// <value>
        /// A float values representing the font scale to draw the text.
        /// </value>
        public override float FontScale
        {
            get
            {
                return base.FontScale;
            }
            set
            {
                base.FontScale = value;
                SetTextMetrics(_text);
            }
        }

        /// <summary>
        /// Gets or sets the font scale to draw the text of this label.
        /// </summary>
        /// <value>
        /// A float values representing the font scale to draw the text.
        /// </value>
        public override Vector2 FontScaleXY
        {
            get
            {
                return base.FontScaleXY;
            }
            set
            {
                base.FontScaleXY = value;
		SetTextMetrics(_text);
            }
        }

        /// <summary>
        /// Gets or sets the background color of this label.
        /// </summary>
        /// <value>
        /// The background color of this label.
        /// </value>
        public Color BackgroundColor
        {
            get
            {
                return _backgroundColor;
            }
            set
            {
                _backgroundColor = value;
            }
        }

        /// <summary>
        /// Gets or sets the number of shadows to draw.
        /// </summary>
        /// <value>
        /// An integer value representing the number of shadows to draw.
        /// </value>
        public int Shadows
        {
            get
            {
                return _shadows;
            }
            set
            {
                _shadows = value;
            }
        }

        public int CounterValue
        {
            get
            {
                return _counterValue;
            }
            set
            {
                _counterValue = value;
            }
        }

        /// <summary>
        /// Gets or sets the animated value.
        /// </summary>
        /// <value>
        /// An integer value representing the animated value.
        /// </value>
        public int AnimatedValue
        {
            get
            {
                return _targetValue;
            }
            set
            {
                if (_targetValue != value)
                    _isAnimationComplete = false;
                _targetValue = value;
            }
        }

        /// <summary>
        /// Gets or sets the animated value format.
        /// </summary>
        /// <value>
        /// A string value representing the animated value format.
        /// </value>
        public string AnimatedValueFormat
        {
            get
            {
                return _animatedValueFormat;
            }
            set
            {
                _animatedValueFormat = value;
            }
        }

        /// <summary>
        /// Gets or sets the animation speed.
        /// </summary>
        /// <value>
        /// An integer value representing the animation speed.
        /// </value>
        public int AnimationSpeed
        {
            get
            {
                return _animationSpeed;
            }
            set
            {
                _animationSpeed = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to draw shadows.
        /// </summary>
        /// <value>
        /// <c>true</c> to draw shadows; otherwise, <c>false</c>.
        /// </value>
        public bool IsShadowed
        {
            get
            {
                return _isShadowed;
            }
            set
            {
                _isShadowed = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to animate the value showed in the text.
        /// </summary>
        /// <value>
        /// <c>true</c> to animate the value showed in the text; otherwise, <c>false</c>.
        /// </value>
        public bool IsAnimated
        {
            get
            {
                return _isAnimated;
            }
            set
            {
                _isAnimated = value;
            }
        }

        /// <summary>
        /// Checks whether an animated label has completed its animation.
        /// </summary>
        /// <value>
        /// <c>true</c> if it has, otherwise <c>false</c>
        /// </value>
        public bool IsAnimationComplete
        {
            get
            {
                // This is false while not animated, even if an earlier animation completed.
                return (_isAnimated && _isAnimationComplete);
            }
        }

        #endregion

        #region GameControl Methods Overriding

        /// <summary>
        /// Updates the state of this label.
        /// </summary>
        public override void Update(GameTime gameTime)
        {
            // In this method, animate this label.

            if (_isAnimated &&
                _isVisible == true)
            {
                // The current value starts at 0, which is the field's default and is never set
                // elsewhere here.
                var threshold = _targetValue - _currentValue;

                if (_currentValue != _targetValue)
                {
                    // The begin event is raised whenever the current value is 0 and differs from
                    // the target, so it fires once for an animation that starts from 0.
                    if (_currentValue == 0)
                        this.OnAnimationBegins();

                    // The speed is normalised to 60 frames per second, so at 60 fps it is 1.
                    float speed = 60 * (float)gameTime.ElapsedGameTime.TotalSeconds;
                    // Each step covers the remaining distance divided by the animation speed, at
                    // least 1 unit. For example, a distance of 200 with speed 20 gives a step of
                    // 10. It is rounded toward zero and signed, so the value converges without
                    // overshooting.
                    _currentValue += (int)(Math.Sign(threshold) * Math.Max(speed * Math.Abs((float)threshold / (float)_animationSpeed), 1));
                }
                else
                {
                    if (!_isAnimationComplete)
                    {
                        _isAnimationComplete = true;
                        this.OnAnimationEnds();
                    }

                    // Do a nice effect when arriving to thresold value
                    _wowScale = _wowScale <= 1.0f ?
                        1.8f :
                        Math.Max(_wowScale - _wowScale / 18.0f, 1.01f);
                }
            }

            base.Update(gameTime);
        }

        /// <summary>
        /// Draws this label.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            base.Draw(gameTime);

            SpriteBatch spriteBatch = GameContext.Current.SpriteBatch;
            RectangleF rect = this.GetRectangle();

            float zOrder = _renderDepth;

            // In this method, we draw this label.
            // We draw the background in the long way, you can do so this
            // because the label, like all the controls has no child controls.
            // Cause of some properties, different routine for draw shadows 
            // have been created, we draw them in the short way.

            if (!string.IsNullOrEmpty(_text) ||
                (_isAnimated && _targetValue != -1))
            {
                string value = null;

                switch(_animatedValueFormat)
                {
                    case "timer:milliseconds":
                        // The "c" format prints the value as a constant time span, with 1500
                        // giving 00:00:01.5000000.
                        value = new TimeSpan(0, 0, 0, 0, _currentValue).ToString("c");
                        break;

                    case "timer:seconds":
                        value = new TimeSpan(0, 0, _currentValue).ToString("c");
                        break;

                    default:
                        // Any other format, including null, is passed to Int32.ToString.
                        value = _currentValue.ToString(_animatedValueFormat);
                        break;
                }

                string text = _text;

                // With a counter the text format takes the counter at {0} and the animated value
                // at {1}. Without one, only the value at {0}.
                if(_targetValue != -1 && _counterValue != -1)
                {
                    text = string.Format(_text ?? "{1}", _counterValue, value);
                    // The label is resized to the formatted text each draw, because the value
                    // width changes as it counts.
                    SetTextMetrics(text);
                }
                else if(_targetValue != -1)
                {
                    text = string.Format(_text ?? "{0}", value);
                    SetTextMetrics(text);
                }

                // A transparent background is compared by exact colour, so other fully transparent
                // colours still get drawn.
                if (_backgroundColor != Color.Transparent)
                {
                    spriteBatch.DrawRectangle(
                        GameUI.ToAbsolute(rect),
                        _backgroundColor,
                        LayerDepth.GetAdjacentZ(ref zOrder, AdjacentDepth.Front)
                        );
                }

                var pos = new Vector2(rect.Center.X, rect.Center.Y);

                spriteBatch.DrawString(
                    _font,
                    text,
                    GameUI.ToAbsolute(pos),
                    _fontColor * _transparency,
                    _angle,
                    _font.MeasureString(text) * 0.5f,
                    GameUI.ToAbsolute(_fontScale  * _fontScaleXY * _grow),
                    SpriteEffects.None,
                    LayerDepth.GetAdjacentZ(ref zOrder, AdjacentDepth.Front)
                    );

                if (_isShadowed)
                {
                    var z = _renderDepth;

                    var rct = this.GetRectangle();

                    // The shadow count property is not used here. Exactly four copies are drawn,
                    // each further up and left, blending from black at index 0 to the font colour
                    // at index 3. The pop scale applies only to the shadows.
                    for (int i = 0; i < 4; i++)
                    {
                        spriteBatch.DrawString(
                           _font,
                           text,
                           GameUI.ToAbsolute(rct.Left, rct.Top) + new Vector2(i * -1, i * -0.5f),
                           Color.Lerp(_fontColor, Color.Black, 1.0f - ((float)i / 3.0f)) * _transparency,
                           GameUI.ToAbsolute(_fontScale * _wowScale),
                           LayerDepth.GetAdjacentZ(ref z, AdjacentDepth.Back)
                           );
                    }
                }
            }
        }

        #endregion

        #region Events Handling

        /// <summary>
        /// Raised when animation has beginned.
        /// </summary>
        public event EventHandler<EventArgs> AnimationBegins;

        /// <summary>
        /// Called when animation has beginned.
        /// Raises AnimationBegins event.
        /// </summary>
        protected void OnAnimationBegins()
        {
            if (this.AnimationBegins != null)
                this.AnimationBegins(this, EventArgs.Empty);
        }

        /// <summary>
        /// Raised when animation has ended.
        /// </summary>
        public event EventHandler<EventArgs> AnimationEnds;

        /// <summary>
        /// Called when animation has ended.
        /// Raises AnimationEnds event.
        /// </summary>
        protected void OnAnimationEnds()
        {
            if (this.AnimationEnds != null)
                this.AnimationEnds(this, EventArgs.Empty);
        }

        #endregion

        #region Helper Methods

        /// <summary>
        /// Sets its text marks up. The bounding rectangle is resized depending on
        /// the width and the height of the text. 
        /// </summary>
        protected void SetTextMetrics(string text)
        {
            // Empty or null text keeps the previous size.
            if (string.IsNullOrEmpty(text))
                return;

            var size = _font.MeasureString(text) * _fontScale * _fontScaleXY;
            // Flooring the size keeps the rectangle on whole units, so the text does not shift
            // between frames.
            Resize((float)Math.Floor(size.X), (float)Math.Floor(size.Y));
        }

        #endregion

        #region Fields

        protected string _text;
        protected int _counterValue;
        protected int _targetValue;
        protected int _currentValue;
        protected int _animationSpeed;
        protected float _wowScale;
        protected bool _isAnimationComplete;
        protected int _shadows;
        protected string _animatedValueFormat;
        protected Color _backgroundColor;
        protected bool _isAnimated;
        protected bool _isShadowed;

        #endregion
    }
}
