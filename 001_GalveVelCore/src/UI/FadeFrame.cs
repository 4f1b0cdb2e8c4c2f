namespace GalveVel.Core.UI
{
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;
    using System;

    public class FadeFrame :
        GameControl
    {
        // This class is a generic form and extension to the GalveVel.Core.UI.FadeScreen component.
        // It can be used to create complex components that have a built-in fade effect,
        // or to easily create transitions from one game world to another.

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="FadeFrame"/> class.
        /// </summary>
        public FadeFrame()
        {
            // Sets default properties values

            _time = 0.0f;
            _lowerThreshold = 0.0f;
            _upperThreshold = 1.0f;
            _fadingColor = Color.Black;
            _state = FadeState.Still;
            _fadingDuration = 1000.0f; // 1 second

            this.Move(0.0f, 0.0f);

            // The frame is sized to the reference resolution, but Draw ignores this size and fills
            // the viewport.
            this.Resize(GameUI.ReferenceWidth, GameUI.ReferenceHeight);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the width of this frame.
        /// </summary>
        /// <value>
        /// A float value representing the width of this frame.
        /// </value>
        public float Width { get { return _rectangle.Width; } }

        /// <summary>
        /// Gets the height of this frame.
        /// </summary>
        /// <value>
        /// A float value representing the height of this frame.
        /// </value>
        public float Height { get { return _rectangle.Height; } }

        /// <summary>
        /// Gets or sets the lower threshold for the transition.
        /// </summary>
        /// <value>
        /// A float value representing the lower threshold for the transition.
        /// </value>
        public float LowerThreshold
        {
            get
            {
                return _lowerThreshold;
            }
            set
            {
                _lowerThreshold = value;
            }
        }

        /// <summary>
        /// Gets or sets the upper threshold for the transition.
        /// </summary>
        /// <value>
        /// A float value representing the upper threshold for the transition.
        /// </value>
        public float UpperThreshold
        {
            get
            {
                return _upperThreshold;
            }
            set
            {
                _upperThreshold = value;
            }
        }

        /// <summary>
        /// Gets or sets the duration of the transition.
        /// Thresholds values are reached after this duration has elapsed.
        /// </summary>
        /// <value>
        /// A float value representing the duration of the transition.
        /// </value>
        public float Duration
        {
            get
            {
                return _fadingDuration;
            }
            set
            {
                _fadingDuration = value;
            }
        }

        /// <summary>
        /// Gets or sets the color of this frame.
        /// </summary>
        /// <value>
        /// The color of this frame.
        /// </value>
        public Color FadingColor
        {
            get
            {
                return _fadingColor;
            }
            set
            {
                _fadingColor = value;
            }
        }

        /// <summary>
        /// Gets or sets the current position in transition
        /// from a state to another.
        /// </summary>
        /// <value>
        /// A float value representing the current position in transition.
        /// </value>
        public float TransitionPosition
        {
            get
            {
                return _time;
            }
            set
            {
                _time = value;
            }
        }

        #endregion

        #region GameControl Methods Overriding

        /// <summary>
        /// Updates the state of this frame.
        /// </summary>
        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);

            // The elapsed time is turned into a fraction of the fade, so 16 ms of a 1000 ms
            // duration moves the position by 0.016. A zero duration gives an infinite step, which
            // lands on the threshold in one update.
            var dt = (float)gameTime.ElapsedGameTime.TotalMilliseconds / _fadingDuration;

            // In this method, we check the current state (fading in, fading out)
            // of this frame, update its position and reach thresholds values
            // if our fading time has elapsed.

            switch (_state)
            {
                case FadeState.FadingIn:
                    // Clamping to the lower threshold keeps a long frame from overshooting. The
                    // epsilon check below then ends the fade exactly on the threshold.
                    _time = Math.Max(_time - dt, _lowerThreshold);

                    // Snapping to the threshold before raising the event lets OnFadingComplete
                    // tell the two directions apart by comparing the position against the lower
                    // threshold.
                    if (_time <= (_lowerThreshold + EPSILON))
                    {
                        _time = _lowerThreshold;
                        _state = FadeState.Still;
                        this.OnFadingComplete();
                    }
                    break;

                case FadeState.FadingOut:
                    _time = Math.Min(_time + dt, _upperThreshold);

                    // This mirrors the fading-in branch. The state returns to Still before the
                    // event is raised, so a handler may call SendIn or SendOut again without the
                    // old fade overwriting the new one.
                    if (_time >= (_upperThreshold - EPSILON))
                    {
                        _time = _upperThreshold;
                        _state = FadeState.Still;
                        this.OnFadingComplete();
                    }
                    break;
            }
        }

        /// <summary>
        /// Draws this frame.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            base.Draw(gameTime);

            // A position at or below zero means fully transparent, so nothing is drawn. A lower
            // threshold above zero keeps the frame partly visible at rest.
            if (_time <= 0.0f)
                return;

            SpriteBatch spriteBatch = GameContext.Current.SpriteBatch;

            // In this method, we draw this frame on screen if necessary. We simply draw
            // a rectangle with an alpha channel proportional to the fading time,
            // thus giving the impression that this frame fades in.

            spriteBatch.DrawRectangle(
                new Rectangle(0, 0, GameContext.Current.Viewport.Width, GameContext.Current.Viewport.Height),
                _fadingColor * _time, _renderDepth
                );
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Performs a fading in operation.
        /// </summary>
        public void SendIn()
        {
            // The naming is inverted here: SendIn starts the FadingOut state, which raises the
            // position from the lower threshold toward the upper one. The frame therefore becomes
            // more opaque.
            _state = FadeState.FadingOut;
            _time = _lowerThreshold;
        }

        /// <summary>
        /// Performs a fading out operation.
        /// </summary>
        public void SendOut()
        {
            // SendOut starts the FadingIn state, which lowers the position from the upper
            // threshold toward the lower one. The frame therefore becomes more transparent.
            _state = FadeState.FadingIn;
            _time = _upperThreshold;
        }

        #endregion

        #region Events Handling

        /// <summary>
        /// Raised when this frame stops fading.
        /// </summary>
        public event EventHandler<FadeFrameEventArgs> FadingComplete;

        /// <summary>
        /// Called when this frame stops fading.
        /// Raises FadingComplete event.
        /// </summary>
        protected void OnFadingComplete()
        {
            // The state is decided by position alone. If both thresholds are equal, the event
            // always reports SendedIn.
            if (this.FadingComplete != null)
                this.FadingComplete(this, new FadeFrameEventArgs()
                {
                    State = (_time - 0.0000001f <= this._lowerThreshold) ?
                        FadeFrameState.In :
                        FadeFrameState.Out
                });
        }

        #endregion

        #region Helper Methods

        /// <summary>
        /// Gets the activable area of this control.
        /// </summary>
        /// <returns>
        /// A RectangleF instance representing the activable area of this control.
        /// </returns>
        protected override RectangleF GetActivableArea()
        {
            // An empty area means the frame never becomes the active control, so touches pass
            // through it.
            return RectangleF.Empty;
        }

        #endregion

        #region Fields

        protected float _time;
        protected FadeState _state;
        protected float _lowerThreshold;
        protected float _upperThreshold;
        protected float _fadingDuration;
        protected FadeState _fadingDirection;
        protected Color _fadingColor;

        // Floating point comparison tolerance
        private static float EPSILON = 0.00001f;

        #endregion
    }
}
