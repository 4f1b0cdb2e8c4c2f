using System;
using System.Linq;
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;

using GalveVel.Core.Input;
using GalveVel.Core.Logic;

namespace GalveVel.Core.View
{
    /// <summary>
    /// The game component that runs the loaded views: every frame it moves their transitions,
    /// gives input to the view that has the focus, updates them and draws them from the lowest
    /// Index up. Views ask it for the next step through DoAction, which raises the event of that
    /// action for the game to handle.
    /// </summary>
    public class GameDirector : DrawableGameComponent
    {

        #region Declarations

        /// <summary>
        /// The loaded views in their settings' Index order; views with the same Index keep the
        /// order in which they were added, so the later one lies on top.
        /// </summary>
        private readonly List<GameView> _views;

        /// <summary>
        /// Copy of the views taken at the start of each update, so views may add or remove views
        /// while the director walks them.
        /// </summary>
        private readonly List<GameView> _viewsToUpdate;

        /// <summary>
        /// Views whose Entered, Exiting and Active hooks have already run, and views that had the
        /// focus in the last update.
        /// </summary>
        private readonly HashSet<GameView> _enteredViews;
        private readonly HashSet<GameView> _exitingViews;
        private readonly HashSet<GameView> _activeViews;
        private readonly HashSet<GameView> _focusedViews;

        private readonly InputController _input;

        private GameView _activeView;

        private bool _traceViews;

        #endregion

        #region Events

        public event EventHandler<GameViewChangeEventArgs> ChangeView;

        public event EventHandler<GameViewAddEventArgs> BackToHome;
        public event EventHandler<GameViewAddEventArgs> ChangeChapter;
        public event EventHandler<GameViewAddEventArgs> ShowCinematic;
        public event EventHandler<GameViewAddEventArgs> PlayLevel;
        public event EventHandler<GameViewAddEventArgs> Pause;
        public event EventHandler<GameViewAddEventArgs> ShowHint;
        public event EventHandler<GameViewAddEventArgs> EndLevel;
        public event EventHandler<GameViewAddEventArgs> Quit;
        public event EventHandler<GameViewAddEventArgs> ShowLoading;
        public event EventHandler<GameViewAddEventArgs> ShowAbout;
        public event EventHandler<GameViewAddEventArgs> ShowReview;

        public event EventHandler<GameStateHandleEventArgs> LoadGameState;

        #endregion

        #region Interface

        /// <summary>
        /// The director registers its input controller as the input of the current game context;
        /// the game adds it to its components through GameContext.SetGameDirector.
        /// </summary>
        public GameDirector(Game game)
            : base(game)
        {
            _views = new List<GameView>();
            _viewsToUpdate = new List<GameView>();
            _enteredViews = new HashSet<GameView>();
            _exitingViews = new HashSet<GameView>();
            _activeViews = new HashSet<GameView>();
            _focusedViews = new HashSet<GameView>();

            _input = new InputController();
            if (GameContext.Current != null)
                GameContext.Current.Input = _input;

            // Leaving the app suspends the views and coming back resumes them, as Android pauses
            // and resumes the activity.
            game.Activated += Game_Activated;
            game.Deactivated += Game_Deactivated;
        }

        #region Public Properties

        /// <summary>
        /// When set, every view added or removed is written to the debug output.
        /// </summary>
        public bool TraceViews
        {
            get { return _traceViews; }
            set { _traceViews = value; }
        }

        /// <summary>
        /// A copy of the loaded views, from the lowest Index to the highest.
        /// </summary>
        public GameView[] Views
        {
            get
            {
                lock (_views)
                    return _views.ToArray();
            }
        }

        /// <summary>
        /// The view added last that is still loaded. When it is removed, the loaded view with the
        /// highest Index takes its place.
        /// </summary>
        public GameView ActiveView
        {
            get { return _activeView; }
        }

        #endregion

        #region Public Methods

        public bool IsViewLoaded(string name)
        {
            lock (_views)
                return _views.Any(v => v.Name == name);
        }

        /// <summary>
        /// Initializes the view with its settings and loads its content, then places it by its
        /// Index and makes it the active view. A view that comes with both update and draw
        /// suppressed is being loaded by a ViewLoader on its worker thread, so its content is not
        /// loaded here. Controls are loaded and the view prepared on the next update.
        /// </summary>
        public void AddView(GameView view, PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            if (view == null)
                throw new ArgumentNullException("view");

            lock (_views)
            {
                if (_views.Contains(view))
                    return;
            }

            var context = GameContext.Current;
            var currentView = context != null ? context.CurrentView : null;
            this.SetCurrentView(view);

            view.Initialize(controllingPlayer, settings);

            if (!(view.SuppressUpdate && view.SuppressDraw))
                view.LoadContent();

            lock (_views)
            {
                // After the last view whose Index is not greater
                int position = _views.FindLastIndex(v => v.Index <= view.Index) + 1;
                _views.Insert(position, view);
            }

            this.SetCurrentView(currentView);

            this.Trace("added", view);

            this.ChangeActiveView(view);
        }

        /// <summary>
        /// Closes the view, unloads its controls and, unless asked to keep it, its content, then
        /// takes it out of the director.
        /// </summary>
        public void RemoveView(GameView view, bool preserveContent)
        {
            if (view == null)
                return;

            lock (_views)
            {
                if (!_views.Contains(view))
                    return;
            }

            var context = GameContext.Current;
            var currentView = context != null ? context.CurrentView : null;
            this.SetCurrentView(view);

            if (_exitingViews.Add(view))
                view.Exiting();

            view.Close();
            view.UnloadControls();

            if (!preserveContent)
                view.UnloadContent();

            lock (_views)
                _views.Remove(view);

            _enteredViews.Remove(view);
            _exitingViews.Remove(view);
            _activeViews.Remove(view);
            _focusedViews.Remove(view);

            view.Exited();

            this.SetCurrentView(currentView == view ? null : currentView);

            this.Trace("removed", view);

            if (view == _activeView)
            {
                GameView top;
                lock (_views)
                    top = _views.LastOrDefault();

                this.ChangeActiveView(top);
            }
        }

        /// <summary>
        /// Raises the event of the action; an action with no event, or nobody listening, does
        /// nothing.
        /// </summary>
        public void DoAction(DirectorAction action, params object[] args)
        {
            if (args == null)
                args = new object[0];

            switch (action)
            {
                case DirectorAction.BackToHome:
                    this.RaiseViewAdd(BackToHome, args);
                    break;
                case DirectorAction.ChangeChapter:
                    this.RaiseViewAdd(ChangeChapter, args);
                    break;
                case DirectorAction.ShowCinematic:
                    this.RaiseViewAdd(ShowCinematic, args);
                    break;
                case DirectorAction.PlayLevel:
                    this.RaiseViewAdd(PlayLevel, args);
                    break;
                case DirectorAction.Pause:
                    this.RaiseViewAdd(Pause, args);
                    break;
                case DirectorAction.ShowHint:
                    this.RaiseViewAdd(ShowHint, args);
                    break;
                case DirectorAction.EndLevel:
                    this.RaiseViewAdd(EndLevel, args);
                    break;
                case DirectorAction.Quit:
                    this.RaiseViewAdd(Quit, args);
                    break;
                case DirectorAction.ShowLoading:
                    this.RaiseViewAdd(ShowLoading, args);
                    break;
                case DirectorAction.ShowAbout:
                    this.RaiseViewAdd(ShowAbout, args);
                    break;
                case DirectorAction.ShowReview:
                    this.RaiseViewAdd(ShowReview, args);
                    break;
                case DirectorAction.LoadState:
                    {
                        // The state to load may be passed as the first argument.
                        var state = args.Length > 0 ? args[0] as GameState : null;
                        var handler = LoadGameState;
                        if (handler != null)
                            handler(this, new GameStateHandleEventArgs(state ?? new GameState()));
                        break;
                    }
            }
        }

        #endregion

        #region Game Component

        public override void Initialize()
        {
            _input.SetupControllers();

            base.Initialize();
        }

        protected override void LoadContent()
        {
            // A lost device (the app sent to the background on Android) resets and reloads
            // what the views hold on it.
            if (this.GraphicsDevice != null)
            {
                this.GraphicsDevice.DeviceResetting += GraphicsDevice_DeviceResetting;
                this.GraphicsDevice.DeviceReset += GraphicsDevice_DeviceReset;
            }

            base.LoadContent();
        }

        /// <summary>
        /// Walks the views from the top down. A view with its update suppressed is skipped and
        /// neither takes the focus nor covers the views below. The first view fading in or active
        /// takes the focus (unless the game itself is in the background) and gets the input;
        /// every view below one fading in or active is covered.
        /// </summary>
        public override void Update(GameTime gameTime)
        {
            var context = GameContext.Current;
            if (context != null)
                context.GameTime = gameTime;

            _input.Update();

            // A view whose update is suppressed now waits for the next update, even if it is let
            // go during this one: its ViewLoader skips one frame before leaving.
            _viewsToUpdate.Clear();
            lock (_views)
                _viewsToUpdate.AddRange(_views.Where(v => !v.SuppressUpdate));

            bool otherViewHasFocus = !this.Game.IsActive;
            bool coveredByOtherView = false;

            for (int i = _viewsToUpdate.Count - 1; i >= 0; i--)
            {
                var view = _viewsToUpdate[i];

                // Removed by a view above during this update
                if (!this.IsLoaded(view) || view.SuppressUpdate)
                    continue;

                this.SetCurrentView(view);

                if (!view.IsPrepared)
                    this.PrepareView(view);

                bool hasFocus = !otherViewHasFocus;
                bool resetFocus = hasFocus != _focusedViews.Contains(view);
                if (hasFocus)
                {
                    _focusedViews.Add(view);
                    if (resetFocus)
                        TouchPanel.EnabledGestures = view.EnabledGestures;
                }
                else
                    _focusedViews.Remove(view);

                view.Refresh(gameTime, otherViewHasFocus, coveredByOtherView, resetFocus);

                if (!this.IsLoaded(view))
                    continue;

                this.NotifyState(view);

                if (view.ViewState == ViewState.FadeIn || view.ViewState == ViewState.Active)
                {
                    if (!otherViewHasFocus)
                    {
                        if (_input.IsInputEnabled)
                            view.HandleInput(_input);

                        otherViewHasFocus = true;
                    }

                    coveredByOtherView = true;
                }

                if (this.IsLoaded(view))
                    view.Update(gameTime);
            }

            this.SetCurrentView(_activeView);

            base.Update(gameTime);
        }

        /// <summary>
        /// Draws the prepared views from the lowest Index up, skipping those whose draw is
        /// suppressed.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            foreach (var view in this.Views)
            {
                if (!view.IsPrepared || view.SuppressDraw || view.ViewState == ViewState.Hidden)
                    continue;

                this.SetCurrentView(view);
                view.Draw(gameTime);
            }

            this.SetCurrentView(_activeView);

            base.Draw(gameTime);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Runs once, on the first update the view takes part in: its controls are loaded and laid
        /// out, then it enters and is resumed, since views start suspended.
        /// </summary>
        private void PrepareView(GameView view)
        {
            view.LoadControls();
            view.Prepare();
            view.IsPrepared = true;

            view.Entering();

            if (view.IsSuspended)
                view.Resume();
        }

        /// <summary>
        /// Calls the hooks of the state the last refresh left the view in: Entered once its
        /// transition in is over (active, or frozen under the view that has the focus), Exiting
        /// when it starts its exit, Active and Deactive when it gains and loses the focus.
        /// </summary>
        private void NotifyState(GameView view)
        {
            if ((view.ViewState == ViewState.Active || view.ViewState == ViewState.Frozen) && _enteredViews.Add(view))
                view.Entered();

            if (view.IsExiting && _exitingViews.Add(view))
                view.Exiting();

            if (view.IsActive)
            {
                if (_activeViews.Add(view))
                    view.Active();
            }
            else if (_activeViews.Remove(view))
                view.Deactive();
        }

        private void ChangeActiveView(GameView view)
        {
            var previousView = _activeView;
            if (previousView == view)
                return;

            _activeView = view;

            // With no view left there is nothing to show, so nobody is told.
            if (view == null)
                return;

            var handler = ChangeView;
            if (handler != null)
                handler(this, new GameViewChangeEventArgs(previousView, view));
        }

        private void RaiseViewAdd(EventHandler<GameViewAddEventArgs> handler, object[] args)
        {
            if (handler != null)
                handler(this, new GameViewAddEventArgs(new ViewBehaviour(), args));
        }

        private bool IsLoaded(GameView view)
        {
            lock (_views)
                return _views.Contains(view);
        }

        private void SetCurrentView(GameView view)
        {
            var context = GameContext.Current;
            if (context != null)
                context.CurrentView = view;
        }

        private void Trace(string what, GameView view)
        {
            if (!_traceViews)
                return;

            System.Diagnostics.Debug.WriteLine(string.Format(
                "GameDirector: {0} view '{1}' (index {2}); views: {3}",
                what, view.Name, view.Index, string.Join(", ", this.Views.Select(v => v.Name))));
        }

        private void Game_Activated(object sender, EventArgs e)
        {
            foreach (var view in this.Views)
            {
                if (view.IsPrepared && view.IsSuspended)
                {
                    this.SetCurrentView(view);
                    view.Resume();
                }
            }

            this.SetCurrentView(_activeView);
        }

        private void Game_Deactivated(object sender, EventArgs e)
        {
            foreach (var view in this.Views)
            {
                if (view.IsPrepared && !view.IsSuspended)
                {
                    this.SetCurrentView(view);
                    view.Suspend();
                }
            }

            this.SetCurrentView(_activeView);
        }

        private void GraphicsDevice_DeviceResetting(object sender, EventArgs e)
        {
            foreach (var view in this.Views)
                view.Resetting();
        }

        private void GraphicsDevice_DeviceReset(object sender, EventArgs e)
        {
            foreach (var view in this.Views)
                view.Reset();
        }

        #endregion

        #endregion

    }
}
