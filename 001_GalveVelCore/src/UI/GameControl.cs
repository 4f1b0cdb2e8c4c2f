/*
 * Base class for on-screen interface elements, holding a rectangle that is relative to its
 * container plus font, image, rotation, growth and render-depth state, and a collection of child
 * controls. Each frame HandleInput refreshes the mouse-over state, raises MouseOver/MouseOut and
 * settles which control the owning UserInterface treats as focused and active, then recurses into
 * the children. Drawing uses GetRectangle, which adds every container's offset, then the current
 * view's transition slide, then the growth factor set by the Animate* methods. Hit testing uses
 * GetActivableArea, which applies only the container offsets. Subclasses draw themselves and call
 * UpdateChildControls and DrawChildControls to pass the frame on to their children.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
using GalveVel.Core;
using GalveVel.Core.Input;
using GalveVel.Core.Logic;
using GalveVel.Core.Logic.Easing;
using GalveVel.Core.View;
using GalveVel.Core.Render;

namespace GalveVel.Core.UI
{
    // Represents a basic control to be used to render interface features into a view
    public abstract class GameControl
    {
        /// <summary>
        /// Owning interface; it stays null for a detached control, and IsMouseOver then returns
        /// false. IsActive, HandleInput, GetIsActiveControl and BringToFront read its members, so
        /// it must be set before they run.
        /// </summary>
        protected UserInterface _userInterface;

        /// <summary>
        /// Parent control, or null at top level. GetRectangle and GetActivableArea walk this chain
        /// and sum each parent's Left and Top, so _rectangle is a position relative to the parent.
        /// </summary>
        protected GameControl _container;
        protected string _ID;
        protected string _tag;
        /// <summary>
        /// Position relative to the container, plus size, in interface coordinates.
        /// GameUI.ToAbsolute converts it to screen space for drawing and hit testing.
        /// </summary>
        protected RectangleF _rectangle;

        protected string _image;
        protected Color _imageColor;
        /// <summary>
        /// Texture looked up from _image by the Image setter. The size-by-image helpers fall back
        /// to defaults while it is null.
        /// </summary>
        protected XTexture2D _ximage;
        
        protected SpriteFont _font;
        protected string _fontName;
        protected float _fontScale;
        protected Vector2 _fontScaleXY;
        protected Color _fontColor;

        /// <summary>
        /// Name of the animation that currently owns _tweener. Calling a different Animate* method
        /// replaces the tweener.
        /// </summary>
        protected string _animation;
        /// <summary>
        /// Elapsed milliseconds summed by Update. Nothing in this class resets it.
        /// </summary>
        protected float _animationTime;
        protected float _angle;
        /// <summary>
        /// Scale factor applied about the centre in GetRectangle. A value of 1 leaves the rectangle
        /// unchanged.
        /// </summary>
        protected float _grow;
        /// <summary>
        /// One tweener shared by every Animate* method, so only one of these animations runs at a
        /// time.
        /// </summary>
        protected Tweener _tweener;

        protected float _transparency;

        /// <summary>
        /// Used to pick the active control, where a lower value wins. BringToFront and BringToBack
        /// keep it within 1e-6 to 0.2.
        /// </summary>
        protected float _renderDepth;

        /// <summary>
        /// Mouse-over makes this control the focus or active control only when this is true or the
        /// interface is in editing mode.
        /// </summary>
        protected bool _canBecomeActive;
        protected GameControlCollection _childControls;
        /// <summary>
        /// Created lazily by the Audio property.
        /// </summary>
        protected AudioHandler _audio;

        /// <summary>
        /// Mouse-over state from the previous HandleInput call, compared with _isMouseOver to
        /// detect when the mouse enters or leaves.
        /// </summary>
        protected bool _wasMouseOver;
        protected bool _isMouseOver;
        protected bool _isVisible;
        protected bool _isEnabled;

       
        // Constructors

        public GameControl()
        {
            // Every control starts with this ID. FindControl uses SingleOrDefault, which throws if
            // two direct children share the ID being searched for.
            _ID = "Control";

            _rectangle = RectangleF.Empty;

            _font = GameContext.Current.Fonts.DefaultFont;
            _fontName = "default";
            _fontScale = 1;
            _fontColor = Color.White;
            // Per-axis font scale, starting at (1, 1).
            _fontScaleXY = new Vector2(1);

            _animation = null;
            _angle = 0;
            _grow = 1;

            _transparency = 1;

            _canBecomeActive = false;
            _isMouseOver = false;
            _isVisible = true;
            _isEnabled = true;
            // The collection is given this control as its owner.
            _childControls = new GameControlCollection(this);
        }

        // Public properties

        public GameControl Container { get { return _container; } internal set { _container = value; } }

        public virtual string ID { get { return _ID; } set { _ID = value; } }
        public virtual string Tag { get { return _tag; } set { _tag = value; } }
        
        public virtual float Left {
            get { return _rectangle.Left; }
            // Changes only X; the width is kept.
            set { _rectangle.X = value; }
        }

        public virtual float Top {
            get { return _rectangle.Top; }
            set { _rectangle.Y = value; }
        }

        public virtual float Width {
            get { return _rectangle.Width; }
            // Goes through Resize, so an override of Resize also sees width and height changes
            // made through these properties.
            set { Resize(value, _rectangle.Height); }
        }

        public virtual float Height {
            get { return _rectangle.Height; }
            set { Resize(_rectangle.Width, value); }
        }

        /// <summary>
        /// Returns the defined rectangle, not the on-screen one that GetRectangle computes.
        /// </summary>
        public virtual RectangleF Rectangle { get { return _rectangle; } }

        public SizeF Size { get { return new SizeF(_rectangle.Width, _rectangle.Height); } }
        
        public SizeF HalfSize { get { return new SizeF(_rectangle.Width / 2, _rectangle.Height / 2); } }

        public virtual string Font {
            get { return _fontName; }
            set {
                // Null or blank names are ignored, and the current font stays in place.
                if (string.IsNullOrWhiteSpace(value))
                    return;

                _font = GameContext.Current.Fonts[value];
                _fontName = value;
            }
        }

        public virtual float FontScale {
            get { return _fontScale; }
            set { _fontScale = value; }
        }

        public virtual Vector2 FontScaleXY
        {
            get { return _fontScaleXY; }
            set { _fontScaleXY = value; }
        }

        public virtual Color FontColor {
            get { return _fontColor; }
            set { _fontColor = value; }
        }
        
        public virtual float Angle {
            get { return _angle; }
            set { _angle = value; }
        }

        public virtual float Trasparency {
            get { return _transparency; }
            // The value is clamped, so 1.5 is stored as 1 and -0.2 as 0.
            set { _transparency = MathHelper.Clamp(value, 0, 1); }
        }

        public virtual float RenderDepth {
            get { return _renderDepth; }
            set { _renderDepth = value; }
        }

        public virtual string Image {
            get { return _image; }
            set {
                _image = value;
                // The texture is resolved at once, each time the name is set.
                _ximage = GameContext.Current.Resources.GetXTexture(_image);
            }
        }

        public virtual Color ImageColor {
            get { return _imageColor; }
            set { _imageColor = value; }
        }

        public virtual bool IsVisible {
            get { return _isVisible; }
            set { _isVisible = value; }
        }

        public virtual bool IsEnabled {
            get { return _isEnabled; }
            set { _isEnabled = value; }
        }

        
        // Public events

        public event EventHandler<EventArgs> MouseOver;
        public event EventHandler<EventArgs> MouseOut;
        

        // Internal and protected properties

        internal UserInterface UI {
            get { return _userInterface; }
            set { _userInterface = value; }
        }

        internal bool HasChildControls
        {
            // Requires _childControls to be non-null.
            get { return _childControls.Count > 0; }
        }

        protected InputController Input {
            get { return GameContext.Current.Input; }
        }

        protected AudioHandler Audio {
            get {
                // The handler is built from the "AudioSystem" view component on first access and
                // reused afterwards.
                if (_audio == null) {
                    AudioSystem audioSystem = GameContext.Current.GetViewComponent<AudioSystem>("AudioSystem");
                    _audio = new AudioHandler(audioSystem);
                }
                return _audio;
            }
        }

        protected GameControlCollection Controls
        {
            get { return _childControls; }
        }

        protected bool IsActive {
            get {
                // The control's own check does not look at IsEnabled. Descendants are checked
                // through GetIsActiveControl, which does require it.
                if (_userInterface.ActiveControl != null && _userInterface.ActiveControl == this)
                    return true;
                return HasActiveChildControl(GetChildControls());
            }
        }

        // Public methods

        public virtual void Update(GameTime gameTime)
        {
            // The base update only advances the animation clock; overrides add behaviour and call
            // UpdateChildControls as needed.
            _animationTime += (float)gameTime.ElapsedGameTime.TotalMilliseconds;
        }

        public virtual void Draw(GameTime gameTime)
        {
            SpriteBatch spriteBatch = GameContext.Current.SpriteBatch;
            SpriteFont font = GameContext.Current.Fonts.DefaultFont;

            // On-screen rectangle, including container offsets, transition slide and growth.
            RectangleF rectangle = GetRectangle();

            // Render the active rectangle if the UI has editing enabled
            if (_userInterface != null && _userInterface.IsEditingEnabled && _userInterface.EditControl == this)
            {
                // The overlay draws this texture at the rectangle's centre, with origin (0.5,
                // 0.5), scaled to the absolute size and rotated by _angle, at depth 1e-10.
                XTexture2D debugTexture = GameContext.Current.Resources.GetXTexture("dot_1");
                
                spriteBatch.Draw(
                    debugTexture.Texture2D,
                    GameUI.ToAbsolute(rectangle.Center),
                    debugTexture.Rectangle,
                    Color.DarkBlue * 0.25f,
                    _angle,
                    new Vector2(0.5f),
                    GameUI.ToAbsolute(new Vector2(rectangle.Width, rectangle.Height)),
                    SpriteEffects.None,
                    1e-10f);

                // Labels the defined rectangle and angle, for example "(10, 20) 100x50 0.785", at
                // the drawn rectangle's top-left corner.
                spriteBatch.DrawString
                (
                    font,
                    string.Format("({0}, {1}) {2}x{3} {4:0.000}",
                        (int)Math.Round(_rectangle.X),
                        (int)Math.Round(_rectangle.Y),
                        (int)Math.Round(_rectangle.Width),
                        (int)Math.Round(_rectangle.Height),
                        Math.Round(_angle, 3)),
                    GameUI.ToAbsolute(rectangle.X, rectangle.Y),
                    Color.White,
                    GameUI.ToAbsolute(0.6f),
                    0
                );

                // Render calculated size only if the defined one is different
                if (_rectangle != rectangle)
                {
                    // A second, turquoise label 25 units lower shows the computed rectangle when a
                    // container offset, transition or growth changes it.
                    spriteBatch.DrawString
                        (
                            font,
                            string.Format("({0}, {1}) {2}x{3}",
                                (int)Math.Round(rectangle.X),
                                (int)Math.Round(rectangle.Y),
                                (int)Math.Round(rectangle.Width),
                                (int)Math.Round(rectangle.Height)),
                            GameUI.ToAbsolute(rectangle.X, rectangle.Y + 25),
                            Color.Turquoise,
                            GameUI.ToAbsolute(0.6f),
                            0
                        );
                }
            }
        }

        public virtual void Move(float x, float y)
        {
            // Stores the position relative to the container; the absolute position is worked out
            // only when the control is drawn or hit-tested.
            _rectangle.X = x;
            _rectangle.Y = y;
        }

        public virtual void Move(Vector2 position)
        {
            Move(position.X, position.Y);
        }


        public virtual void Translate(float x, float y)
        {
            // Routed through Move, so overrides of Move apply to relative moves as well.
            Move(_rectangle.X + x, _rectangle.Y + y);
        }

        public virtual void Translate(Vector2 offset)
        {
            Translate(offset.X, offset.Y);
        }

        public void Center(float x, float y)
        {
            // For a 100x40 control, Center(200, 100) calls Move(150, 80).
            Move(x - (_rectangle.Width / 2), y - (_rectangle.Height / 2));
        }

        public void Center(Vector2 center)
        {
            Center(center.X, center.Y);
        }

        public virtual void Resize(float width, float height)
        {
            _rectangle.Width = width;
            _rectangle.Height = height;
        }

        public virtual void Resize(SizeF size)
        {
            Resize(size.Width, size.Height);
        }

        public virtual void Inflate(float factorX, float factorY)
        {
            // After resizing, the control is re-centred on the centre it had before resizing.
            Vector2 center = _rectangle.Center;
            // For a rectangle at (0, 0) of 100x50, Inflate(2) stores the centre (50, 25), resizes
            // to 200x100, then moves to (-50, -25).
            Resize(_rectangle.Width * factorX, _rectangle.Height * factorY);

            Center(center);
        }

        public virtual void Inflate(float factor)
        {
            Inflate(factor, factor);
        }

        public virtual void Inflate(Vector2 factor)
        {
            Inflate(factor.X, factor.Y);
        }

        /// <summary>
        /// Searches direct children first, then each child's subtree depth-first in collection
        /// order. The control's own ID is never compared.
        /// </summary>
        public virtual GameControl FindControl(string ID)
        {
            // With no children, the result is null.
            if (_childControls.Count == 0)
                return null;

            // Look for a direct child with the passed ID...
            GameControl resultControl = _childControls.SingleOrDefault(c => string.Compare(c.ID, ID, StringComparison.InvariantCulture) == 0);
            if(resultControl != null)
                return resultControl;

            // ...if not found search in child control's child hyerarchy
            foreach(GameControl c in _childControls)
            {
                // The first match found in a child's subtree is returned, so an earlier sibling's
                // descendant wins over a later sibling's.
                resultControl = c.FindControl(ID);
                if (resultControl != null)
                    return resultControl;
            }

            return null;
        }

        public virtual void AnimateRotate(float duration)
        {
            // Adds the share of a full turn that matches this frame's elapsed time, so a full
            // rotation takes duration milliseconds. With duration 2000 and a 16 ms frame, the step
            // is 2π/2000×16 ≈ 0.050 rad. Only the step is wrapped; _angle itself keeps
            // accumulating.
            float value = MathHelper.WrapAngle(MathHelper.TwoPi / duration * (float)GameContext.Current.GameTime.ElapsedGameTime.TotalMilliseconds);
            _angle += value;
        }

        public virtual void AnimatePulse(float from, float to, float duration)
        {
            // A new tweener is built on the first call, or after another animation or
            // ResetAnimation. Later calls with different from or to values are ignored while the
            // pulse keeps running.
            if (_tweener == null || _animation != "AnimatePulse")
            {
                _animation = "AnimatePulse";

                _tweener = new Tweener(from, to, duration, Sinusoidal.EaseInOut);
                // When an end is reached, the tweener is reversed and restarted, so _grow swings
                // between from and to with no end.
                _tweener.Ended += (object sender, EventArgs e) =>
                    {
                        _tweener.Reverse(); // bounce back...
                        _tweener.Reset(); // and loop again...
                    };
            }
            // Advanced by the context's current GameTime, not by a passed-in value.
            _tweener.Update(GameContext.Current.GameTime);

            // GetRectangle reads the new factor on the next draw.
            _grow = _tweener.Position;
        }

        public virtual void AnimateGrow(float from, float to, float duration)
        {
            if (_tweener == null || _animation != "AnimateGrow")
            {
                // Animation can contiunue from current state grow state
                if(_grow > from)
                    from = _grow;

                _animation = "AnimateGrow";
                _tweener = new Tweener(from, to, duration, Cubic.EaseIn);
            }

            // Once _grow equals the target, the tweener is no longer advanced, until
            // ResetAnimation or another animation replaces it.
            if (_grow == to)
                return; // one time animation

            _tweener.Update(GameContext.Current.GameTime);

            _grow = _tweener.Position;
        }

        public virtual void AnimateShrink(float from, float to, float duration)
        {
            if (_tweener == null || _animation != "AnimateShrink")
            {
                // Animation can contiunue from current state grow state
                if(_grow < from)
                    from = _grow;

                _animation = "AnimateShrink";
                _tweener = new Tweener(from, to, duration, Cubic.EaseOut);
            }

            if (_grow == to)
                return; // one time animation

            _tweener.Update(GameContext.Current.GameTime);

            _grow = _tweener.Position;
        }

        public virtual void AnimateElasticPop(float from, float to, float duration)
        {
            if (_tweener == null || _animation != "AnimateElasticPop")
            {
                // Unlike grow and shrink, the start value is not adjusted to the current _grow.
                _animation = "AnimateElasticPop";
                _tweener = new Tweener(from, to, duration, Elastic.EaseOut);
            }

            if (_grow == to)
                return; // one time animation

            _tweener.Update(GameContext.Current.GameTime);

            _grow = _tweener.Position;
        }

        public virtual void ResetAnimation()
        {
            // _grow keeps its value, so the control stays scaled. The next Animate* call builds a
            // fresh tweener even if it has the same name.
            _animation = null;
            _tweener = null;
        }

        public virtual void BringToFront()
        {
            // Siblings come from the container, or from the interface's top-level list when there
            // is no container.
            IEnumerable<GameControl> controls = _container == null ? _userInterface.Controls : _container.Controls;

            // Used when no sibling has a depth in the UI range.
            float currentDepth = 1e-06f;

            // Only depths from 1e-6 up to, but not including, 0.2 count. This control is included
            // if its own depth is in that range.
            IEnumerable<GameControl> depthControls = controls
                                                            .Where(c => c.RenderDepth >= 1e-06f && 
                                                                       c.RenderDepth < 0.2f);
            if(depthControls.Count() > 0)
                currentDepth = depthControls.Min(c => c.RenderDepth);
            
            // Move forward a little
            LayerDepth.GetAdjacentZ(ref currentDepth, AdjacentDepth.Front);

            // The adjusted depth is kept within the UI range of 1e-6 to 0.2.
            currentDepth = MathHelper.Clamp
            (
                LayerDepth.GetAdjacentZ(ref currentDepth, AdjacentDepth.Front),
                1e-06f,
                0.2f
            );

            // The new depth is stored before the children's depths are reset.
            _renderDepth = currentDepth;
            _childControls.ResetRenderDepths();
        }

        public virtual void BringToBack()
        {
            IEnumerable<GameControl> controls = _container == null ? _userInterface.Controls : _container.Controls;

            // Used as the starting point unless the condition below replaces it.
            float currentDepth = 0.2f;

            IEnumerable<GameControl> depthControls = controls
                                                            .Where(c => c.RenderDepth >= 1e-06f &&
                                                                       c.RenderDepth < 0.2f);
            // The largest depth is used only when more than one sibling is in range. With exactly
            // one, the starting point stays 0.2.
            if(depthControls.Count() > 1)
                currentDepth = depthControls.Max(c => c.RenderDepth);

            // Move back a little
            LayerDepth.GetAdjacentZ(ref currentDepth, AdjacentDepth.Back);

            // The depth is capped at 0.2, the highest value in the UI range.
            if(currentDepth > 0.2f)
                currentDepth = 0.2f;

            _renderDepth = currentDepth;
            _childControls.ResetRenderDepths();
        }

        // Applay scale to the size of the control based on the native image size
        public virtual void AdjustSizeByImage(float scale = 1, float maxWidth = float.MaxValue, float maxHeight = float.MaxValue)
        {
            // We need a native image to do this...
            if (_ximage == null)
                return;

            // Example: a 200x100 image with scale 2 gives 400x200.
            Vector2 size = new Vector2(_ximage.Rectangle.Width, _ximage.Rectangle.Height) * scale;

            if (size.X > maxWidth)
            {
                // With maxWidth 300, the factor is 0.75, giving 300x150. Both axes scale together,
                // so the aspect ratio is kept.
                float factor = maxWidth / size.X;
                size *= factor;
            }

            if (size.Y > maxHeight)
            {
                // With maxHeight 120, the 300x150 result scales by 0.8 to 240x120.
                float factor = maxHeight / size.Y;
                size *= factor;
            }

            Resize((SizeF)size);
        }

        public virtual float GetScaleByImageSize()
        {
            if (_ximage == null)
                return 1;

            // Only the width is compared; a 100-wide control over a 200-wide image returns 0.5.
            return _rectangle.Width / _ximage.Rectangle.Width;
        }

        public virtual Vector2 GetScaleByImageSizeXY()
        {
            if (_ximage == null)
                return Vector2.One;

            // Per-axis ratios, which differ when the control's aspect ratio differs from the
            // image's.
            return new Vector2(
                _rectangle.Width / _ximage.Rectangle.Width,
                _rectangle.Height / _ximage.Rectangle.Height
            );
        }


        // Interal methods

        internal virtual void ControlAdded()
        {
            // Only this control's hook runs here; children are not visited.
            AddedInHierarchy();
        }

        internal virtual void ControlRemoved()
        {
            if(HasChildControls)
            {
                // Children are notified before this control's own RemovedFromHierarchy hook.
                foreach(GameControl c in Controls)
                    c.ControlRemoved();
            }

            RemovedFromHierarchy();
        }

        internal IEnumerable<GameControl> GetChildControls()
        {
            // Yields lazily over the live collection, so the children are read as the sequence is
            // enumerated.
            foreach (GameControl childControl in _childControls)
                yield return childControl;
        }

        internal void HandleInput(InputController input)
        {
            // Set only if this control claims focus this frame. It decides below whether the
            // control keeps active status.
            bool isMouseOverValid = false;

            // Refresh mouse over status
            _wasMouseOver = _isMouseOver;
            // Uses the activable area, so the test ignores transition slides and growth.
            _isMouseOver = IsMouseOver();

            // Raise events
            if (_isMouseOver && !_wasMouseOver)
                OnMouseOver();
            else if (!_isMouseOver && _wasMouseOver)
                OnMouseOut();

            // Process mouse over
            if (_isMouseOver)
            {
                // Set the control which wants to become active...
                if (_canBecomeActive || _userInterface.IsEditingEnabled)
                {
                    // A parent is processed before its children, so a hovered eligible child
                    // overwrites its parent's focus within the same frame.
                    _userInterface.FocusControl = this;
                    isMouseOverValid = true;

                    if (_userInterface.ActiveControl == null)
                    {
                        // The first eligible hovered control becomes active when nothing else is.
                        _userInterface.ActiveControl = this;
                    }
                    else
                    {
                        GameControl active = _userInterface.ActiveControl;

                        // If the active control is lower in depth than the evaluated
                        // or if it is no longer mouse overed make the control the active one
                        if (RenderDepth < active.RenderDepth ||
                            (RenderDepth >= active.RenderDepth && !active.IsMouseOver()))
                        {
                            // Takes over when it is in front (a lower depth) or the current active
                            // control is no longer hovered. For example, depth 0.05 replaces an
                            // active control at 0.1.
                            _userInterface.ActiveControl = this;
                        }
                    }
                }
            }
            
            // A control that is not hovered, or cannot become active, gives up active status if it
            // holds it.
            if(!isMouseOverValid && _userInterface.ActiveControl == this)
                _userInterface.ActiveControl = null;

            // Process child controls control
            if (_childControls.Count > 0)
            {
                // Children run after the parent, so they can take focus and active status from it.
                foreach (GameControl c in _childControls)
                    c.HandleInput(input);
            }
        }

        internal bool GetIsActiveControl()
        {
            // A disabled control never counts as active here, even when the interface points to
            // it.
            return _userInterface.ActiveControl == this && IsEnabled;
        }

        // Protected methods

        protected void OnMouseOver()
        {
            // Raised synchronously from HandleInput.
            if (MouseOver != null)
                MouseOver(this, EventArgs.Empty);
        }

        protected void OnMouseOut()
        {
            if (MouseOut != null)
                MouseOut(this, EventArgs.Empty);
        }

        // Returns the actual position of the control on the rendering 
        // surface, taking into account all the possible transformation
        // we can apply, such as container position, transitions etc
        protected virtual RectangleF GetRectangle()
        {
            // Example: a control at (3, 4) inside a parent at (10, 20), itself inside one at (5,
            // 5), ends at (18, 29) before any transition or growth.
            RectangleF rectangle = _rectangle;

            // Get container position
            GameControl parent = _container;
            float x = 0;
            float y = 0;
            while (parent != null)
            {
                x += parent.Left;
                y += parent.Top;

                parent = parent.Container;
            }
            rectangle.Offset(x, y);

            // Apply transition offset
            rectangle = ApplayTransition(rectangle);

            // Apply the growth factor
            if (_grow != 1)
            {
                // With a 100x50 rectangle and _grow 1.2, wGrow = round(120-100)×0.5 = 10 and hGrow
                // = round(60-50)×0.5 = 5, which are passed to Inflate.
                float wGrow = (float)Math.Round(rectangle.Width * _grow - rectangle.Width) * 0.5f;
                float hGrow = (float)Math.Round(rectangle.Height * _grow - rectangle.Height) * 0.5f;
                rectangle.Inflate(wGrow, hGrow);
            }

            return rectangle;
        }

        // Same as above but without applying transition offset and growth factor
        protected virtual RectangleF GetActivableArea()
        {
            // Used for mouse hit testing, so hover areas stay fixed while the control slides or
            // pulses.
            RectangleF rectangle = _rectangle;

            // Get container position
            GameControl parent = _container;
            float x = 0;
            float y = 0;
            while (parent != null)
            {
                x += parent.Left;
                y += parent.Top;

                parent = parent.Container;
            }
            rectangle.Offset(x, y);

            return rectangle;
        }

        protected virtual bool IsMouseOver()
        {
            if (!GameContext.Current.HasFocus)
                return false; // Ignore mouse on forgroud game...

            if(!GameContext.Current.Game.IsActive)
                return false;

            // Its cotrol is set like this so that controls can be used even if not being attach to an UI...
            if (_userInterface == null)
                return false;

            // Paused views are not enabled to receive input...
            if (_userInterface.View.ViewState != ViewState.Active)
                return false;

            if (!IsVisible)
                return false;

            if (!IsEnabled)
                return false;

            // We don't know if the control is a container or not so we ignore it here
            if (Container == null && !_userInterface.Controls.Contains(this))
                return false;

            MouseState mouseState = Input.Mouse;
            Point point = new Point(mouseState.X, mouseState.Y);

            // Mouse coordinates are in screen space, so the area is converted with ToAbsolute
            // first.
            Rectangle rectangle = GameUI.ToAbsolute(GetActivableArea());

            // The control's angle is passed along with the mouse point.
            return rectangle.Contains(_angle, point);
        }

        protected virtual void AddedInHierarchy()
        { }

        protected virtual void RemovedFromHierarchy()
        { }
       
        protected virtual void EnsureChildControls()
        {
            // Existing children are cleared before CreateChildControls rebuilds them.
            if (_childControls != null)
            {
                _childControls.Clear();
                CreateChildControls();
            }
        }

        // Description: It is called after child controls are reset
        protected virtual void CreateChildControls()
        {
        }

        protected virtual void UpdateChildControls(GameTime gameTime)
        {
            // A disabled control stops the whole subtree below it from updating.
            if (!IsEnabled)
                return;

            foreach (GameControl c in Controls)
                c.Update(gameTime);
        }

        // Description: It is called after a concrete control draw's itself on the screen,
        //              thus it make child controls to be drawn above them
        protected virtual void DrawChildControls(GameTime gameTime)
        {
            // A hidden control hides its subtree. Hidden children are skipped as well.
            if (!IsVisible)
                return;

            foreach (GameControl c in Controls.Where(c => c.IsVisible))
                c.Draw(gameTime);
        }

        /// <summary>
        /// Depth-first search of the subtree that stops at the first descendant for which
        /// GetIsActiveControl is true. A null sequence gives false.
        /// </summary>
        protected bool HasActiveChildControl(IEnumerable<GameControl> children)
        {
            if(children == null)             
                return false;

            foreach(GameControl c in children)
            {
                if (c.GetIsActiveControl())
                    return true;

                bool result = HasActiveChildControl(
                    c.GetChildControls()
                );
                if (result)
                    return true;                
            }

            return false;
        }
        
        protected static Vector2 ApplayTransition(Vector2 position)
        {
            // Always uses the context's current view, whichever view the control belongs to.
            GameView currentView = GameContext.Current.CurrentView;
            ViewState viewState = currentView.ViewState;
            
            Viewport viewport = GameContext.Current.GraphicsDevice.Viewport;

            ViewTransition transition = ViewTransition.NoTransition;
            // Active views have no offset. Fading views use the transition configured for that
            // direction.
            if (viewState == ViewState.Active)
                transition = ViewTransition.NoTransition;
            else if (viewState == ViewState.FadeIn)
                transition = currentView.TransitionIn;
            else if (viewState == ViewState.FadeOut)
                transition = currentView.TransitionOut;

            bool isLastControl = false;

            if (transition == ViewTransition.Navigation)
            {
                // Get if the current view is last in the view stack...
                isLastControl = GameContext.Current.Director.Views.Last() == currentView;

                if (viewState == ViewState.FadeIn && isLastControl)
                    transition = ViewTransition.InFromRight;
                else if (viewState == ViewState.FadeIn && !isLastControl)
                    transition = ViewTransition.InFromLeft;
                else if (viewState == ViewState.FadeOut && isLastControl)
                    transition = ViewTransition.OutToRight;
                else if (viewState == ViewState.FadeOut && !isLastControl)
                    transition = ViewTransition.OutToLeft;
            }

            Vector2 transitionPosition = position;

            // Returns the position unchanged when no slide applies.
            if (transition == ViewTransition.NoTransition)
                return position;

            float t = currentView.TransitionPosition;
            // For the Out transitions, t is first set to 1 minus the transition progress and then
            // squared. The cases below use 1 - t.
            if (transition == ViewTransition.OutToLeft || transition == ViewTransition.OutToRight)
                t = 1 - currentView.TransitionPosition;
            if(transition == ViewTransition.OutToTop || transition == ViewTransition.OutToBottom)
			    t = 1 - currentView.TransitionPosition;

            // For example, InFromRight at TransitionPosition 0.5 gives t = 0.25, an offset of a
            // quarter of ReferenceWidth. OutToRight at 0.25 gives t = 0.5625, and the offset uses
            // 1 - t = 0.4375 of the width.
            t = (float)Math.Pow(t, 2);

            float distance = 0;

            switch (transition)
            {
                case ViewTransition.InFromLeft: {
                        distance = -GameUI.ReferenceWidth * t;
                        transitionPosition.X += distance;
                        break;
                    }
                case ViewTransition.InFromRight:
                    {
                        distance = GameUI.ReferenceWidth * t;
                        transitionPosition.X += distance;
                        break;
                    }
                case ViewTransition.InFromTop:
                    {
                        distance = -GameUI.ReferenceHeight * t;
                        transitionPosition.Y += distance;
                        break;
                    }
                case ViewTransition.InFromBottom:
                    {
                        distance = GameUI.ReferenceHeight * t;
                        transitionPosition.Y += distance;
                        break;
                    }
                case ViewTransition.OutToLeft:
                    {
                        distance = -GameUI.ReferenceWidth * (1 - t);
                        transitionPosition.X += distance;
                        break;
                    }
                case ViewTransition.OutToRight:
                    {
                        distance = GameUI.ReferenceWidth * (1 - t);
                        transitionPosition.X += distance;
                        break;
                    }
                case ViewTransition.OutToTop:
                    {
                        distance = -GameUI.ReferenceHeight * (1 - t);
                        transitionPosition.Y += distance;
                        break;
                    }
                case ViewTransition.OutToBottom:
                    {
                        distance = GameUI.ReferenceHeight * (1 - t);
                        transitionPosition.Y += distance;
                        break;
                    }
            }

            return transitionPosition;
        }

        protected static RectangleF ApplayTransition(RectangleF rectangle)
        {
            // Only the location is shifted; the width and height are kept.
            Vector2 Position = ApplayTransition(new Vector2(rectangle.X, rectangle.Y));

            rectangle.Location = Position;

            return rectangle;
        }
    }
}
