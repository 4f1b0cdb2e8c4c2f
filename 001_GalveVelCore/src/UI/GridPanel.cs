namespace GalveVel.Core.UI
{
    using GalveVel.Core.Input;
    using GalveVel.Core.Render;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class GridPanel :
        GameControl
    {
        // This class represents a generic panel for a list of items.
        // It can directly contain other types of GameControl, or
        // thanks to the HtmlParser class, can also contain HTML markup.

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="GridPanel"/> class.
        /// </summary>
        public GridPanel()
        {
            _frameOrientation = ControlFlow.Horizontal;
            _canBecomeActive = true;

            _swipeForce = new Vector2(0.0f, 0.0f);
            _maxSwipeForce = 50.0f;
            _resistance = 1.75f;

            _entries = new List<SwipeItem>();

            _isTitleVisible = true;

            _outerPan.X = GameUI.ReferenceWidth / 15.0f;
            _outerPan.Y = GameUI.ReferenceHeight / 15.0f;

            _itemOffset = _outerPan;

            _columns = 3;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the amount of space at the margins.
        /// </summary>
        /// <value>
        /// A Vector2 instance representing the amount of space at the margins.
        /// </value>
        public Vector2 OuterPan
        {
            get
            {
                return _outerPan;
            }
            set
            {
                _outerPan = value;
            }
        }

        /// <summary>
        /// Gets or sets the frame size.
        /// </summary>
        /// <value>
        /// A float value representing the frame size.
        /// </value>
        public float FrameSize
        {
            get
            {
                return _frameSize;
            }
            set
            {
                _frameSize = value;
            }
        }

        /// <summary>
        /// Gets or sets the spacing between every frame.
        /// </summary>
        /// <value>
        /// A float value representing the spacing between every frame.
        /// </value>
        public float FrameSpacing
        {
            get
            {
                return _frameSpacing;
            }
            set
            {
                _frameSpacing = value;
            }
        }

        /// <summary>
        /// Gets or sets the number of columns.
        /// </summary>
        /// <value>
        /// An integer value representing the number of columns.
        /// </value>
        public int Columns
        {
            get
            {
                return _columns;
            }
            set
            {
                _columns = value;
            }
        }

        /// <summary>
        /// Gets or sets the orientation of the frames inside this panel.
        /// </summary>
        /// <value>
        /// The orientation of the frames inside this panel.
        /// </value>
        public ControlFlow FrameOrientation
        {
            get
            {
                return _frameOrientation;
            }
            set
            {
                _frameOrientation = value;
            }
        }

        /// <summary>
        /// Gets or sets the maximum swipe force that this panel applies.
        /// </summary>
        /// <value>
        /// A value representing the maximum swipe force that this panel applies.
        /// </value>
        public float MaxSwipeForce
        {
            get
            {
                return _maxSwipeForce;
            }
            set
            {
                _maxSwipeForce = value;
            }
        }

        /// <summary>
        /// Gets the child controls.
        /// </summary>
        /// <value>
        /// The child controls.
        /// </value>
        public new GameControlCollection Controls
        {
            get
            {
                return base.Controls;
            }
        }

        /// <summary>
        /// Gets or sets a value determining whether the title of this
        /// panel is visible, if it has one.
        /// </summary>
        /// <value>
        /// <c>true</c> if the title must be drawn on screen; otherwise, <c>false</c>.
        /// </value>
        public bool IsTitleVisible
        {
            get
            {
                return _isTitleVisible;
            }
            set
            {
                _isTitleVisible = value;
            }
        }

        #endregion

        #region GameControl Methods Overriding

        /// <summary>
        /// Updates the state of this control.
        /// </summary>
        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);

            // In this method we perform some work before delegating 
            // frames update routine to its base class (i.e. we check
            // for have been the most recent user interaction, if it
            // was active in the last frame, and other).

            // We perform inertial scrolling in an elegant and accurate way
            // and we update the time-base state of every frame of this panel

            bool isHz = _frameOrientation == ControlFlow.Horizontal;

            bool isActive = this.IsActive;

            float dt = 0.0f, move = 0.0f, max = 0.0f, off = 0.0f, excess = 0.0f, min = 0.0f, bott = 0.0f;

            dt = (float)gameTime.ElapsedGameTime.TotalSeconds;

            _allowSelection = true;

            if (isActive &&
                this.Input.IsButtonPress(MouseButton.LeftButton))
            {
                _cursorDownTime = (float)gameTime.TotalGameTime.TotalSeconds;
                _cursorDownPosition = this.Input.CursorPosition;
            }
            else if (isActive &&
                this.Input.IsButtonDown(MouseButton.LeftButton))
            {
                _force = 0.0f;
                _itemOffset = _itemOffset + this.Input.CursorDelta;
                // Each frame's cursor delta is blended half-and-half with the previous value. The
                // release velocity then reflects the last few frames rather than one jittery
                // sample.
                _lastOffset = (_lastOffset * 0.5f + 0.5f * this.Input.CursorDelta);
                // A drag that stays within 11 units of the press point still counts as a tap.
                // Children stay enabled so they can be selected.
                _allowSelection = (_cursorDownPosition - this.Input.CursorPosition).Length() <= 11.0f;
            }
            else if ((isActive &&
                this.Input.IsButtonRelease(MouseButton.LeftButton)) ||
                (!isActive && _prevIsActive)
                )
            {
                // Only a release more than 50 units from the press point starts inertia. Shorter
                // drags stop dead, because the force was zeroed while dragging.
                if ((_cursorDownPosition - this.Input.CursorPosition).Length() > 50.0f
                    ) // Par to have a real quick movement
                {
                    // Dividing the smoothed delta by the frame time turns it into a speed. For
                    // example, a 20-unit delta at dt 0.016 gives a force of 0.008 × 20 / 0.016 =
                    // 10. A zero dt would make this infinite.
                    _force = (0.008f * (isHz ? _lastOffset.X : _lastOffset.Y) / dt);
                    _allowSelection = false;
                }
            }
            else
            {
                _allowSelection = Math.Abs(_force) < 0.1f;
                // The decay grows with force raised to the resistance power, so fast swipes slow
                // quickly and slow ones glide. A force of 10 with resistance 1.75 and dt 0.016
                // loses about 0.3 in one frame.
                move = dt * (float)Math.Pow(Math.Abs(_force), _resistance) / 3.0f;

                // Zeroing the force instead of subtracting stops a small force from flipping sign
                // and oscillating.
                if (Math.Abs(_force) < move)
                    _force = 0.0f;
                else
                    _force -= move * Math.Sign(_force);

                // Only the applied step is capped at the maximum swipe force. The stored force
                // keeps its full size and decays from there.
                max = MathHelper.Clamp(_force, -_maxSwipeForce, _maxSwipeForce);

                // Forces under 1 are dropped after this frame's step has been computed, so the
                // final small step still applies once.
                if (Math.Abs(_force) < 1.0f)
                    _force = 0.0f;

                _swipeForce.X = (isHz ? max : 0.0f);
                _swipeForce.Y = (!isHz ? max : 0.0f);
                _itemOffset += _swipeForce;
            }

            // This is the most negative horizontal offset that still shows the content's far edge.
            // It is positive when the content is narrower than the reference width.
            off = -(this.GetContentWidth() - GameUI.ReferenceWidth);
            // The extra allowance of twice the margin beyond the end lets the last column scroll
            // past the outer pan. It shrinks to nothing when the content fits.
            excess = Math.Max(0, _outerPan.X - Math.Max(0, off));
            _itemOffset.X = MathHelper.Clamp(
                _itemOffset.X,
                off - excess * 2,
                0.0f);

            // The vertical limit uses the same rule as the horizontal one, but with the content
            // height and the top and bottom margin.
            min = -(GetContentHeight() - GameUI.ReferenceHeight);

            bott = Math.Max(0, _outerPan.Y - Math.Max(0, min));
            
            _itemOffset.Y = MathHelper.Clamp(
                _itemOffset.Y,
                min - bott * 2,
                0.0f);

            // This is remembered so the next frame can detect a drag that lost focus and treat it
            // as a release.
            _prevIsActive = isActive;

            // Updates child controls.
            this.UpdateChildControls(gameTime);
        }

        /// <summary>
        /// Draws this panel on screen.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            base.Draw(gameTime);

            this.DrawChildControls(gameTime);

            SpriteBatch spriteBatch = GameContext.Current.SpriteBatch;
            RectangleF rect = this.GetRectangle();

            float zOrder = _renderDepth;

            // In this method, we draw only the chrome of this panel,
            // using base class routine to draw its child controls.

            if (!string.IsNullOrWhiteSpace(_image))
            {
                Vector2 pos = rect.Center;
                Vector2 scale = new Vector2(rect.Width / _ximage.Rectangle.Width, rect.Height / _ximage.Rectangle.Height);

                spriteBatch.Draw(
                    _ximage.Texture2D,
                    GameUI.ToAbsolute(pos),
                    _ximage.Rectangle,
                    _imageColor * _transparency,
                    _angle,
                    _ximage.Center,
                    GameUI.ToAbsolute(scale),
                    SpriteEffects.None,
                    LayerDepth.GetAdjacentZ(ref zOrder, AdjacentDepth.Front)
                    );
            }
        }

        #endregion

        #region Helper Methods

        /// <summary>
        /// Gets the content width of this panel.
        /// </summary>
        protected float GetContentWidth()
        {
            if (_frameOrientation == ControlFlow.Horizontal)
            {
                // Items fill the columns along the cross axis, so the length along the scroll axis
                // is the number of item groups times one frame step, minus the trailing spacing.
                // For example, 7 items in 3 columns with a 100 frame and 10 spacing give 3 × 110 −
                // 10 = 320.
                return (_frameSize + _frameSpacing) *
                    (int)Math.Ceiling((double)_childControls.Count / (double)_columns) -
                    _frameSpacing;
            }
            else
            {
                return GetRectangle().Width - _outerPan.X * 2.0f;
            }
        }

        /// <summary>
        /// Gets the content height of this panel.
        /// </summary>
        protected float GetContentHeight()
        {
            if (_frameOrientation == ControlFlow.Vertical)
            {
                return (_frameSize + _frameSpacing) *
                    (int)Math.Ceiling((double)_childControls.Count / (double)_columns) -
                    _frameSpacing;
            }
            else
            {
                return GetRectangle().Height - _outerPan.Y * 2.0f;
            }
        }

        /// <summary>
        /// Updates the child controls.
        /// </summary>
        protected override void UpdateChildControls(GameTime gameTime)
        {
            if (!this.IsEnabled) return;

            // In this method, we do some math to estimate size and position,
            // we then delegate the update process to every item of this panel.

            var rect = this.GetRectangle();

            var isHz = (_frameOrientation == ControlFlow.Horizontal);

            var resize = new Vector2(0.0f, 0.0f);
            // When the content is smaller than the panel, half the spare space centres it.
            // Otherwise it is 0.
            resize.X = Math.Max(0, 0.5f * (rect.Width - this.GetContentWidth()));
            resize.Y = Math.Max(0, 0.5f * (rect.Height - this.GetContentHeight()));

            var bounds = RectangleF.Empty;

            if (isHz)
            {
                bounds.Width = _frameSize;
                bounds.X = _itemOffset.X - resize.X;
                bounds.Height =
                        (this.GetContentHeight() - _frameSpacing * (_columns - 1)) / _columns;
            }
            else
            {
                bounds.Y = _itemOffset.Y - resize.Y;
                bounds.Height = _frameSize;
                bounds.Width =
                        (this.GetContentWidth() - _frameSpacing * (_columns - 1)) / _columns;
            }

            float delta = 0.0f;

            // This is the step between cells across the columns, so that the first and last cells
            // touch both margins. With one column it divides by zero.
            if (isHz)
                delta = (rect.Height - _outerPan.Y * 2.0f - bounds.Height) / (_columns - 1);
            else
                delta = (rect.Width - _outerPan.X * 2.0f - bounds.Width) / (_columns - 1);

            var track = bounds;

            var ix = 0;

            foreach (var child in _childControls)
            {
                // Each child is centred inside its cell and offset by the outer margin.
                var pos = new Vector2(
                    bounds.X + _outerPan.X + (bounds.Width - child.Width) * 0.5f,
                    bounds.Y + _outerPan.Y + (bounds.Height - child.Height) * 0.5f);

                var fr = isHz ? bounds.Height / child.Height : bounds.Width / child.Width;
                var fs = isHz ? _frameSize / child.Width : _frameSize / child.Height;
                // The child is scaled uniformly to fit both the cell's cross size and the frame
                // size. Because the scale is applied to the child's current size every update, the
                // result settles at a fit instead of compounding once it fits.
                var sz = Math.Min(fr, fs);

                child.Height *= sz;
                child.Width *= sz;

                child.Move(pos);
                // Children are disabled while the panel is being swiped, so a drag does not
                // trigger a selection when it is released.
                child.IsEnabled = _allowSelection;

                // Visibility is only tested along the scroll axis, so children scrolled outside
                // the panel rectangle are hidden but still updated.
                child.IsVisible = isHz ? child.Left + child.Width >= rect.X && 
                    child.Left <= rect.X + rect.Width : 
                    child.Top + child.Height >= rect.Y && 
                    child.Top <= rect.Y + rect.Height;
                
                child.Update(gameTime);

                ix++;

                if (isHz)
                {
                    bounds.Y = bounds.Y + delta;

                    // After filling all the cross-axis slots, the layout returns to the first slot
                    // and advances one frame step along the scroll axis.
                    if (ix % _columns == 0)
                    {
                        bounds.Y = track.Y;
                        bounds.X = bounds.X + bounds.Width + _frameSpacing;
                    }
                }
                else
                {
                    bounds.X = bounds.X + delta;

                    if (ix % _columns == 0)
                    {
                        bounds.X = track.X;
                        bounds.Y = bounds.Y + bounds.Height + _frameSpacing;
                    }
                }
            }
        }

        #endregion

        #region Fields

        protected Vector2 _outerPan;
        protected float _frameSize;
        protected ControlFlow _frameOrientation;
        protected float _frameSpacing;
        protected bool _isTitleVisible;
        protected int _columns;

        protected bool _prevIsActive;
        protected Vector2 _lastOffset = Vector2.Zero;
        protected List<SwipeItem> _entries;
        protected Vector2 _itemOffset;
        protected float _cursorDownTime;
        protected Vector2 _cursorDownPosition;
        protected float _force;
        protected float _resistance;
        protected Vector2 _swipeForce;
        protected float _maxSwipeForce;
        protected bool _allowSelection;

        #endregion
    }
}
