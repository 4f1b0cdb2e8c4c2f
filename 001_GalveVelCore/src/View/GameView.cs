/*
 * Base for one self-contained screen, with its state held in fields and its work done by
 * components in a ComponentStore. Initialize copies the view settings, initializes every component
 * and caches the input, update and draw call lists; HandleInput, Update and Draw then run those
 * cached lists whenever the view is not Hidden. Refresh is the per-frame state machine: it
 * advances _transitionPosition through UpdateTransition and moves the view between FadeIn, Active,
 * FadeOut, Frozen and Hidden. It also attaches or detaches Android native controls to match, and
 * finishes an exit started by Exit. Suspend and Resume detach and reattach those native controls
 * around pauses.
 */
using System;
using System.Linq;

using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;

using GalveVel.Core.Helpers;
using GalveVel.Core.Input;
using GalveVel.Core.Logic;
using GalveVel.Core.UI;

namespace GalveVel.Core.View
{
    /// <summary>
    /// Represents any self contained game screen, an puzzle level, a scoreboard, a loader etc.
    /// </summary>
    public abstract class GameView
    {

        #region Declarations

        /// <summary>
        /// Action codes passed to HandleAsNativeControlOrNativeChildren, one to attach native views
        /// and one to detach them.
        /// </summary>
        protected const int AddNativeControls = 1;
        protected const int RemoveNativeControls = -1;

        protected readonly GameDirector _gameDirector;

        /// <summary>
        /// Null means any player may control the view.
        /// </summary>
        protected PlayerIndex? _controllingPlayer;

        protected string _name;
        protected float _index;

        protected BackgroundFormat _backgroundFormat;

        protected ViewTransition _transitionIn;
        protected TimeSpan _transitionInTime;
        
        protected ViewTransition _transitionOut;
        protected TimeSpan _transitionOutTime;
        
        /// <summary>
        /// Runs from 0, fully shown, to 1, fully transitioned out, and Draw uses it as the alpha of
        /// the black fade overlay. The constructor starts it at 1, so a new view begins fully out.
        /// </summary>
        protected float _transitionPosition;

        protected Tweener _tweener;

        protected GestureType _enabledGestures;

        protected ViewState _viewState;

        protected ViewType _viewType;

        private ViewRuler _viewRuler;

        /// <summary>
        /// Set on every Refresh and read by IsActive.
        /// </summary>
        protected bool _otherViewHasFocus;
        protected bool _isTopMost;
        protected bool _isSuspended;
        protected bool _isExiting;
        /// <summary>
        /// Exit stores the action, its arguments and the propagate flag here so Refresh can carry
        /// them out once the out transition ends.
        /// </summary>
        protected DirectorAction? _exitAction;
        protected object[] _exitArguments;
        protected bool _propagateExiting;

        protected string _backgroundImage;
        protected Color _backgroundColor;

        protected bool _suppressTransitions;
        protected bool _suppressUpdate;
        protected bool _suppressDraw;

        /// <summary>
        /// Resource context names built in Initialize from the view name; LoadContent,
        /// ChangeBackgroundImage and UnloadContent load and release textures under them.
        /// </summary>
        private string _backgroundContext;
        private string _viewContext;

        private ParticleSystem _particles;
        private UserInterface _ui;
        private AudioSystem _audio;
        private DebugConsole _debug;

        private readonly ComponentStore _viewComponents;
        /// <summary>
        /// Snapshots taken in Initialize; calls registered with the store afterwards are not picked
        /// up by HandleInput, Update or Draw until Initialize runs again.
        /// </summary>
        private PipelineCall[] _inputPipeline;
        private PipelineCall[] _updatePipeline;
        private PipelineCall[] _drawPipeline;

        #endregion

        #region Interface

        /// <summary>
        /// Starts the view Hidden and fully transitioned out, with no background and zero
        /// transition times, until Initialize applies the settings.
        /// </summary>
        public GameView(GameDirector director)
        {
            _gameDirector = director;
            _backgroundFormat = BackgroundFormat.Default;
            _transitionInTime = TimeSpan.Zero;
            _transitionOutTime = TimeSpan.Zero;
            _transitionPosition = 1.0f;
            _backgroundImage = null;
            _backgroundColor = Color.Transparent;
            _viewState = ViewState.Hidden;
            _isExiting = false;
            _isTopMost = false;
            _viewType = ViewType.Generic;
            _viewComponents = new ComponentStore(this);
            _viewRuler = new ViewRuler();
        }

        #region Public Methods

        public GameDirector Director { get { return _gameDirector; } }

        public ContentManager Content { get { return GameContext.Current.Content; } }

        public PlayerIndex? ControllingPlayer { get { return _controllingPlayer; } }

        public virtual string Name { get { return _name; } }

        public float Index { get { return _index; } }

        public ViewTransition TransitionIn { get { return _transitionIn; } }

        public TimeSpan TransitionInTime { get { return _transitionInTime; } }

        public ViewTransition TransitionOut { get { return _transitionOut; } }

        public TimeSpan TransitionOutTime { get { return _transitionOutTime; } }

        public float TransitionPosition { get { return _transitionPosition; } }

        public GestureType EnabledGestures { get { return _enabledGestures; } }

        public ViewType ViewType { get { return _viewType; } }

        public ViewState ViewState { get { return _viewState; } }

        public ViewRuler Ruler { get { return _viewRuler; } }

        public string BackgroundContext { get { return _backgroundContext; } }

        public string ViewContext { get { return _viewContext; } }

        public Color BackgroundColor { get { return _backgroundColor; } }

        public string BackgroundImage { get { return _backgroundImage; } }

        /// <summary>
        /// Looks the component up by name on first access and caches it; UI, Audio and Debug work
        /// the same way. If the store returns null the lookup repeats on every access, and callers
        /// such as Refresh and Suspend treat null as "no such component".
        /// </summary>
        public ParticleSystem Particles
        {
            get
            {
                if (_particles == null)
                {
                    _particles = (ParticleSystem)_viewComponents.GetComponent("ParticleSystem");
                }
                return _particles;
            }
        }

        public UserInterface UI
        {
            get
            {
                if (_ui == null)
                {
                    _ui = (UserInterface)_viewComponents.GetComponent("UserInterface");
                }
                return _ui;
            }
        }


        public AudioSystem Audio
        {
            get
            {
                if (_audio == null)
                {
                    _audio = (AudioSystem)_viewComponents.GetComponent("AudioSystem");
                }
                return _audio;
            }
        }

        public DebugConsole Debug
        {
            get
            {
                if (_debug == null)
                {
                    _debug = (DebugConsole)_viewComponents.GetComponent("DebugConsole");
                }
                return _debug;
            }
        }

        /// <summary>
        /// Turning suppression on also clears _isTopMost and turning it off sets it, so this setter
        /// overrides the IsTopMost value from the settings. UpdateTransition clears the flag again
        /// when a fade-in runs.
        /// </summary>
        public bool SupressTransitions
        {
            get { return _suppressTransitions; }
            set
            {
                _suppressTransitions = value;
                _isTopMost = !_suppressTransitions;
            }
        }

        public bool SuppressUpdate
        {
            get { return _suppressUpdate; }
            set
            {
                _suppressUpdate = value;
            }
        }

        public bool SuppressDraw
        {
            get { return _suppressDraw; }
            set
            {
                _suppressDraw = value;
            }
        }

        public bool IsTopMost { get { return _isTopMost; } }

        /// <summary>
        /// True while the view is fading in or active and no other view holds focus; Frozen,
        /// FadeOut and Hidden views are never active.
        /// </summary>
        public bool IsActive { get { return !_otherViewHasFocus && (_viewState == ViewState.FadeIn || _viewState == ViewState.Active); } }

        public bool IsPrepared { get; internal set; }

        public bool IsSuspended { get { return _isSuspended; } }

        public bool IsExiting { get { return _isExiting; } }

        public ComponentStore Components { get { return _viewComponents; } }

        /// <summary>
        /// Sets the reference to the controling player and perform all necessary operations
        /// after the construction of this view.
        /// </summary>
        /// <param name="controllingPlayer">Reference to the controling player, only him can control the view, pass null to share control of the view between active users</param>
        /// <param name="settings">Settings of the view</param>
        public virtual void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            _controllingPlayer = controllingPlayer;
            _name = settings.Name;
            _index = settings.Index;
            _viewType = settings.ViewType;
            _transitionIn = settings.TransitionIn;
            _transitionInTime = settings.TransitionInTime;
            _transitionOut = settings.TransitionOut;
            _transitionOutTime = settings.TransitionOutTime;
            _enabledGestures = settings.EnabledGestures;
            _isTopMost = settings.IsTopMost;
            // A freshly initialized view counts as suspended, so the first Resume attaches its
            // native controls.
            _isSuspended = true;
            _backgroundFormat = settings.BackgroundFormat;
            _backgroundImage = settings.BackgroundImage;
            _backgroundColor = settings.BackgroundColor;

            // Both names hash the view name, so settings.Name must be non-null, and two views with
            // equal names get the same context names.
            _backgroundContext = string.Format("@BackgroundContext-{0}", _name.GetHashCode());
            _viewContext = string.Format("@ViewContext-{0}", _name.GetHashCode());

            // Components are initialized before their calls are read, and the three pipelines are
            // captured once here for the per-frame methods.
            foreach (var component in _viewComponents.GetComponents())
                component.Initialize();
            _inputPipeline = _viewComponents.GetCalls(ViewPipelineType.HandleInput).ToArray();
            _updatePipeline = _viewComponents.GetCalls(ViewPipelineType.Update).ToArray();
            _drawPipeline = _viewComponents.GetCalls(ViewPipelineType.Draw).ToArray();
        }

        public virtual void LoadContent()
        {
            // The background texture is loaded only when a name is set; a color-only background
            // needs no texture.
            if (!string.IsNullOrWhiteSpace(_backgroundImage))
            {
                GameContext.Current.Resources.LoadTexture(this.BackgroundContext, _backgroundImage, null);
            }

            foreach (var component in _viewComponents.GetComponents())
                component.LoadContent();
        }

        public virtual void LoadControls()
        {
            var ui = this.UI;
            // Without a UI component or its control adapter, no descriptors are applied.
            if (ui != null && ui.ControlAdapter != null)
            {
                foreach (var control in ui.Controls)
                {
                    ui.ControlAdapter.ApplyDescriptors(this,control);
                }
            }
        }

        public virtual void Active()
        {

        }

        /// <summary>
        /// The four branches below are checked in order, so an exit in progress wins over covering
        /// and focus changes. Each branch calls UpdateTransition, which returns true while the
        /// position is still moving.
        /// </summary>
        public void Refresh(GameTime gameTime, bool otherViewHasFocus, bool coveredByOtherView, bool resetFocus)
        {
            _otherViewHasFocus = otherViewHasFocus;

            // The state stays FadeOut until the out transition reaches 1; then the view becomes
            // Hidden, is removed from the director and the stored exit action runs.
            if (_isExiting)
            {
                _viewState = ViewState.FadeOut;
                if (!UpdateTransition(gameTime, _transitionOutTime, 1))
                {
                    _viewState = ViewState.Hidden;
                    // Content is kept only when a Play view leaves to play a level; for example, a
                    // Play view exiting with BackToHome passes false.
                    var preserveContent = this.ViewType == ViewType.Play && _exitAction.HasValue && _exitAction.Value == DirectorAction.PlayLevel;
                    _gameDirector.RemoveView(this, preserveContent);
                    // Propagation removes every other view too, highest Index first, before the
                    // exit action runs.
                    if (_propagateExiting)
                    {
                        var views = _gameDirector.Views
                            .Where(v=>v != this)
                            .OrderByDescending(v=>v.Index)
                            .ToList();
                        views.ForEach(v =>
                        {
                            preserveContent = v.ViewType == ViewType.Play && _exitAction.HasValue && _exitAction.Value == DirectorAction.PlayLevel;
                            _gameDirector.RemoveView(v, preserveContent);
                        });
                    }

                    if (_exitAction != null)
                        _gameDirector.DoAction(_exitAction.Value,_exitArguments);
                }
            }
            else if (_isTopMost && coveredByOtherView != false)
            {
                // A top-most view covered by another one fades out and ends Hidden.
                if (UpdateTransition(gameTime, _transitionOutTime, 1))
                {
                    _viewState = ViewState.FadeOut;
                }
                else
                {
                    _viewState = ViewState.Hidden;
                }
            }
            else if (!_isTopMost && otherViewHasFocus != false)
            {
                // A view that is not top-most and has lost focus also fades out, but ends Frozen,
                // a state that Draw still renders with its background.
                if (UpdateTransition(gameTime, _transitionOutTime, 1))
                {
                    _viewState = ViewState.FadeOut;
                }
                else
                {
                    _viewState = ViewState.Frozen;
                }
            }
            else
            {
                // Otherwise the view fades in, with direction -1 moving the position toward 0, and
                // becomes Active once it reaches 0.
                if (UpdateTransition(gameTime, _transitionInTime, -1))
                {
                    _viewState = ViewState.FadeIn;
                }
                else
                {
                    _viewState = ViewState.Active;
                }
            }

            var ui = this.UI;
            if (ui != null)
            {
                // resetFocus clears the focus, active and edit controls before the native views
                // are synced.
                if (resetFocus)
                {
                    ui.FocusControl = null;
                    ui.ActiveControl = null;
                    ui.EditControl = null;
                }
                try
                {
                    // The count is read once, but each index is checked against the live count, so
                    // an index past a list that shrank during the loop is skipped.
                    var count = ui.Controls.Count;
                    for (int i = 0; i < count; i++)
                    {
                        if (i < ui.Controls.Count)
                        {
                            var ctrl = ui.Controls[i];
                            // Every visible native control is attached in any non-Hidden state and
                            // detached once the view is Hidden. Attaching skips views that already
                            // have a parent, so running this every frame adds each view only once.
                            if (_viewState != ViewState.Hidden)
                                HandleAsNativeControlOrNativeChildren(ctrl, AddNativeControls);
                            else
                                HandleAsNativeControlOrNativeChildren(ctrl, RemoveNativeControls);
                        }
                    }
                }
                catch { }
            }

            var debug = this.Debug;
            if (debug != null)
            {
                // Debug output is cleared on every Refresh.
                debug.Clear();
            }     
        }

        public virtual void Entering()
        {

        }

        public virtual void Entered()
        {

        }

        public virtual void Resetting()
        {

        }

        public virtual void Reset()
        {

        }

        public virtual void Resume()
        {

            // Reattaching happens only after a suspension. The work is posted to the main thread
            // because Android views are changed only there, and a Hidden view stays detached.
            if (_isSuspended)
                TaskHelper.ExecuteOnMainThread(() =>
                {
                    var ui = GameContext.Current.GetViewComponent<UserInterface>("UserInterface"); 
                    if (ui != null && _viewState != ViewState.Hidden)
                        foreach (var ctrl in ui.Controls)
                            HandleAsNativeControlOrNativeChildren(ctrl, AddNativeControls);
                });

            _isSuspended = false;
        }

        public virtual void Suspend()
        {
            // Native views are detached first, then all sounds are paused; music is paused only
            // when the game controls the media player and music is playing.
            var ui = this.UI;
            if (ui != null)
                foreach (var ctrl in ui.Controls)
                    HandleAsNativeControlOrNativeChildren(ctrl, RemoveNativeControls);

            var audio = this.Audio;
            if(audio != null)
            {
                audio.PauseAllSounds();
                if (MediaPlayer.GameHasControl && MediaPlayer.State == MediaState.Playing)
                    audio.PauseMusic();
            }

            // Marks the view so that the next Resume reattaches its native controls.
            _isSuspended = true;
        }

        public virtual void Prepare()
        {
            // Unlike Update, this walks the live Update call list rather than the snapshot, so it
            // reaches every component that has an Update call at the time Prepare is called.
            foreach (PipelineCall call in _viewComponents.GetCalls(ViewPipelineType.Update))
            {
                var component = call.Component;
                component.Prepare();
            }
        }

        public virtual void HandleInput(InputController input)
        {
            // Hidden views take no input; the components receive it in pipeline order.
            if(_viewState != ViewState.Hidden)
            {
                foreach (PipelineCall call in _inputPipeline)
                {
                    var component = call.Component;
                    component.HandleInput(input);
                }
            }
        }

        public virtual void Update(GameTime gameTime)
        {
            if(_viewState != ViewState.Hidden)
            {
                foreach (PipelineCall call in _updatePipeline)
                {
                    var component = call.Component;
                    component.Update(gameTime);
                }
            }
        }

        public virtual void Draw(GameTime gameTime)
        {
            if (_viewState != ViewState.Hidden)
            {

                var spriteBatch = GameContext.Current.SpriteBatch;

                // Background pass, only for views with an image or a non-transparent color, drawn
                // in its own batch before the components.
                if (!string.IsNullOrEmpty(_backgroundImage) || _backgroundColor != Color.Transparent)
                {

                    // views holds every other view. prevView is the first view on the other side
                    // of a transition; for example, while this view fades in, it is a view that is
                    // Frozen or fading out.
                    var views = Director.Views.Where(v=>v != this).ToList();

                    GameView prevView = null;
                    if (_viewState == ViewState.FadeIn)
                        prevView = Director.Views.FirstOrDefault(v => v.ViewState == ViewState.Frozen || v.ViewState == ViewState.FadeOut);
                    else if (_viewState == ViewState.FadeOut)
                        prevView = Director.Views.FirstOrDefault(v => v.ViewState == ViewState.Frozen || v.ViewState == ViewState.FadeIn);
                    else if(_viewState == ViewState.Frozen)
                        prevView = Director.Views.FirstOrDefault(v => v.ViewState == ViewState.FadeIn || v.ViewState == ViewState.FadeOut);

                    // The background is drawn when the view is Active or Frozen, or while fading
                    // in when no other view exists or all others are Hidden. While fading either
                    // way, it is also drawn when this view's Index is below prevView's, or when
                    // the only other view is Frozen.
                    if (this.ViewState == ViewState.Active ||
                        this.ViewState == ViewState.Frozen ||
                        (this.ViewState == ViewState.FadeIn && views.Count == 0) ||
                        (this.ViewState == ViewState.FadeIn && views.All(v => v.ViewState == ViewState.Hidden)) ||
                        ((this.ViewState == ViewState.FadeIn || this.ViewState == ViewState.FadeOut) && prevView != null && this.Index < prevView.Index) ||
                        ((this.ViewState == ViewState.FadeIn || this.ViewState == ViewState.FadeOut) && views.Count == 1 && views[0].ViewState == ViewState.Frozen))
                    {
                        var texture = GameContext.Current.Resources.GetTexture(this.BackgroundContext, _backgroundImage);
                        var viewport = GameContext.Current.GraphicsDevice.Viewport;
                        var screenSize = new Vector2(viewport.Width, viewport.Height);

                        // A color with no image fills the viewport with a rectangle under alpha
                        // blending; any image is drawn opaque instead, with the color as its tint.
                        if (_backgroundColor != Color.Transparent && string.IsNullOrWhiteSpace(_backgroundImage))
                        {
                            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);
                            spriteBatch.DrawRectangle(
                                            new Rectangle(0, 0, viewport.Width, viewport.Height),
                                            _backgroundColor,
                                            1);
                            spriteBatch.End();
                        }
                        else
                        {
                            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Opaque);
                                        
                            // naturalSize defaults to the texture's size. The three 16x9 formats
                            // use the configured natural size, and Format16x10 scales that size by
                            // 10/9.
                            var startSize = new Vector2(texture.Width, texture.Height);
                            var naturalSize = startSize;
                            if (_backgroundFormat == BackgroundFormat.Format16x10)
                            {
                                naturalSize = GameContext.Current.Configuration.BackgroundNaturalSize * 10.0f / 9.0f;
                            }
                            else if (_backgroundFormat == BackgroundFormat.Format16x9_natural1024x576 ||
                                        _backgroundFormat == BackgroundFormat.Format16x9_stretched1024x512 ||
                                        _backgroundFormat == BackgroundFormat.Format16x9_stretched1024x975)
                            {
                                naturalSize = GameContext.Current.Configuration.BackgroundNaturalSize;
                            }

                            // The larger of the two screen-to-natural ratios is used on both axes,
                            // so the image covers the whole screen. Example with the Default
                            // format, a 1280x800 screen and a 1000x500 texture: the ratios are
                            // 1.28 and 1.6, the max is 1.6 and the scale is 1.6048. That gives
                            // about 1605x802, centered, so the width overflows evenly on both
                            // sides. The two stretched formats then multiply only Y.
                            var scale = 1.003f * new Vector2((screenSize / naturalSize).Max());
                            if (_backgroundFormat == BackgroundFormat.Format16x9_stretched1024x512)
                                scale.Y *= 1.125f;
                            if (_backgroundFormat == BackgroundFormat.Format16x9_stretched1024x975)
                                scale.Y *= 0.59076923f;

                            // Centered by placing the texture's middle, its origin, at the
                            // screen's middle.
                            spriteBatch.Draw(
                                texture,
                                position: screenSize * 0.5f,
                                sourceRectangle: texture.Bounds,
                                color: _backgroundColor,
                                rotation: 0,
                                origin: startSize * 0.5f,
                                scale: scale,
                                effects: SpriteEffects.None,
                                layerDepth: 1);
                            spriteBatch.End();
                        }
                    }
                }

                // Components draw in one BackToFront batch, so their layer depths rather than call
                // order decide overlap; the fade overlay is added to the same batch.
                spriteBatch.Begin(SpriteSortMode.BackToFront, BlendState.AlphaBlend);

                foreach (PipelineCall call in _drawPipeline)
                {
                    var component = call.Component;
                    component.Draw(gameTime);
                }

                // While fading, a black rectangle over the viewport takes its alpha from
                // _transitionPosition: 0 when fully in, 0.25 a quarter of the way out and 1 when
                // fully black. It appears only when either transition is a fade.
                if (_viewState == ViewState.FadeIn || _viewState == ViewState.FadeOut)
                {
                    if (_transitionIn == ViewTransition.FadeIn || _transitionOut == ViewTransition.FadeOut)
                    {
                        spriteBatch.DrawRectangle(
                                        GameContext.Current.Viewport.Bounds,
                                        Color.Black * _transitionPosition,
                                        0);
                    }
                }

                spriteBatch.End();
            }
        }

        public virtual void Exiting()
        {

        }   

        public virtual void Exited()
        {

        }

        public virtual void UnloadControls()
        {
            var ui = this.UI;
            if (ui != null)
                ui.Clear();
        }

        public virtual void UnloadContent()
        {
            // Both texture contexts are released before the components unload their own content.
            GameContext.Current.Resources.ReleaseContext(this.BackgroundContext, true);
            GameContext.Current.Resources.ReleaseContext(this.ViewContext, true);

            foreach (var component in _viewComponents.GetComponents())
                component.UnloadContent();
        }

        public virtual void Close()
        {
            // Hides the view at once, with no transition and no removal from the director.
            _viewState = ViewState.Hidden;
        }   

        public virtual void Deactive()
        {

        }

        /// <summary>
        /// Forwards the action to the director, or does nothing when there is none.
        /// </summary>
        public void QueryAction(DirectorAction action, params object[] args)
        {
            if (_gameDirector != null)
            {
                _gameDirector.DoAction(action,args);
            }
        }

        public void Exit()
        {
            // Each overload fills in a default and passes on, ending in the four-argument form;
            // here that means no action, no propagation and a normal transition.
            this.Exit(null, new object[0]);
        }

        public void Exit(DirectorAction? action, params object[] args)
        {
            this.Exit(action, false, args);
        }

        public void Exit(DirectorAction? action, bool propagate, params object[] args)
        {
            this.Exit(action, propagate, false, args);
        }

        public void Exit(DirectorAction? action, bool propagate, bool withoutTransition, params object[] args)
        {
            // A second Exit during a running exit is ignored, so the first action and arguments
            // win.
            if (_isExiting)
                return; // Already exiting, ignoring

            _exitAction = action;
            _exitArguments = args;
            _propagateExiting = propagate;

            // With no out time, or when asked to skip the transition, the exit finishes now. It
            // runs the same removal, propagation and action steps that Refresh runs at the end of
            // a transition, and _isExiting stays false.
            if (_transitionOutTime == TimeSpan.Zero || withoutTransition)
            {
                var preserveContent = this.ViewType == ViewType.Play && _exitAction.HasValue && _exitAction.Value == DirectorAction.PlayLevel;
                _gameDirector.RemoveView(this, preserveContent);
                if (_propagateExiting)
                {
                    var views = _gameDirector.Views
                        .Where(v=>v != this)
                        .OrderByDescending(v=>v.Index)
                        .ToList();
                    views.ForEach(v =>
                    {
                        preserveContent = v.ViewType == ViewType.Play && _exitAction.HasValue && _exitAction.Value == DirectorAction.PlayLevel;
                        _gameDirector.RemoveView(v, preserveContent);
                    });
                }
                if(_exitAction.HasValue)
                    _gameDirector.DoAction(_exitAction.Value, _exitArguments);
                return;
            }

            // Otherwise Refresh drives the fade-out and completes the exit.
            _isExiting = true;
        }

        #endregion

        #region Protected Methods

        protected void ChangeBackgroundColor(Color color)
        {
            _backgroundColor = color;
        }

        protected void ChangeBackgroundImage(string image, string rootDirectory = null)
        {
            var oldImage = _backgroundImage;
            // The new name is stored first; an empty or whitespace name only clears it, and
            // nothing is loaded or released.
            _backgroundImage = image;

            if (string.IsNullOrWhiteSpace(_backgroundImage))
                return;

            // The comparison ignores case, so "Bg" and "bg" count as the same image and keep the
            // loaded texture. A different name releases the context and loads the new texture into
            // it.
            if (string.Compare(_backgroundImage, oldImage, true) != 0)
            {
                GameContext.Current.Resources.ReleaseContext(this.BackgroundContext, true);
                GameContext.Current.Resources.LoadTexture(this.BackgroundContext, _backgroundImage, rootDirectory);
            }     
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Moves _transitionPosition toward 1 (direction 1, out) or toward 0 (direction -1, in).
        /// Returns true while still moving, and false once at the end or when no transition
        /// applies.
        /// </summary>
        private bool UpdateTransition(GameTime gameTime, TimeSpan time, int direction)
        {
            // Suppressed transitions jump straight to the end; a fade-in clears the suppression,
            // so it lasts only until the view next comes in.
            if (_suppressTransitions)
            {
                _transitionPosition = direction > 0 ? 1 : 0;
                if (direction == -1)
                    _suppressTransitions = false;
                return false;
            }

            // An Active Play view is pinned fully in.
            if (this.ViewType == ViewType.Play && this.ViewState == ViewState.Active)
            {
                _transitionPosition = 0;
                return false;
            }

            // For view types other than the listed ones, no transition runs when every view, this
            // one included, is in the same state.
            if (this.ViewType != ViewType.Play && this.ViewType != ViewType.LoaderView && this.ViewType != ViewType.LoadingView &&
                this.ViewType != ViewType.SplashView && this.ViewType != ViewType.Background)
            {
                // If all view are in the same view state, no need to perform any transition
                if (Director.Views.All(v => v.ViewState == this.ViewState))
                {
                    _transitionPosition = 0;
                    return false;
                }
            }

            // Update the transition position.
            float transitionDelta = 0;
            // A zero time finishes in one step. Example: with a 500 ms time and a 16 ms frame, the
            // delta is 0.032, so fading in from 1 reaches 0 after 32 frames.
            if (time == TimeSpan.Zero)
                transitionDelta = 1.0f;
            else
                transitionDelta = (float)(gameTime.ElapsedGameTime.TotalMilliseconds / time.TotalMilliseconds);
            _transitionPosition += transitionDelta * direction;

            // Did we reach the end of the transition?
            if ((direction < 0 && _transitionPosition <= 0) ||
                (direction > 0 && _transitionPosition >= 1))
            {
                // Overshoot is clamped; for example, 0.02 - 0.032 becomes 0.
                _transitionPosition = MathHelper.Clamp(_transitionPosition, 0, 1);
                return false;
            }

            // Otherwise we are still busy transitioning.
            return true;
        }

        /// <summary>
        /// Walks the control tree depth first. Only visible NativeControls are attached or
        /// detached, but children are visited for every control, native or not, visible or not.
        /// </summary>
        private void HandleAsNativeControlOrNativeChildren(GameControl control, int action)
        {
            var nativeControl = control as NativeControl;
            if (nativeControl != null && nativeControl.IsVisible)
            {
                switch (action)
                {
                    case AddNativeControls:
                        {
                            // A view that already has a parent is left alone, so repeated calls do
                            // not add it twice.
                            var v = (Android.Views.View)nativeControl.ContentView;
                            // The control is already attached to a parent view
                            if (v.Parent != null)
                                break;

                            // The view nests inside its container's content view, cast to
                            // ViewGroup, when the container is native; otherwise it goes to
                            // NativeUI.RootView.
                            if (nativeControl.Container != null &&
                                nativeControl.Container is NativeControl)
                            {
                                var nativeContainer = (NativeControl)control.Container;
                                ((ViewGroup)nativeContainer.ContentView).AddView(nativeControl.ContentView as Android.Views.View);
                                break;
                            }
                            else
                            {
                                NativeUI.RootView.AddView(nativeControl.ContentView as Android.Views.View);
                                break;
                            }
                        }
                    case RemoveNativeControls:
                        {
                            // Remove from any parent view
                            var p = (nativeControl.ContentView as Android.Views.View).Parent as ViewGroup;
                            // Detaching works from whatever parent holds the view; a view without
                            // a parent needs nothing.
                            if (p != null)
                                p.RemoveView(nativeControl.ContentView as Android.Views.View);
                            break;
                        }
                }
            }

            if (control.HasChildControls)
            {
                foreach (var c in control.GetChildControls())
                {
                    HandleAsNativeControlOrNativeChildren(c, action);
                }
            }
        }

        #endregion

        #endregion

    }
}
