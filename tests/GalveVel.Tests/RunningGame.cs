using System;
using System.Linq;
using System.Threading;

using GalveVel.Core;
using GalveVel.Core.View;
using Microsoft.Xna.Framework;
using Xunit;

// Each game is the one program of its process (MonoGame, GameContext and the Android stand-ins
// hold it in statics): test collections run one after another, so two games never run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GalveVel.Tests
{
    /// <summary>
    /// The program as it starts: the host's Main (Android's part) creates GameActivity, which builds
    /// Game1 and runs it on its own thread. Tests act inside the game loop through the activity's
    /// UI thread, as the native views do. Needs an X server (xvfb-run) and ALSOFT_DRIVERS=null.
    /// </summary>
    public sealed class RunningGame : IDisposable
    {
        /// <summary>
        /// The process's main thread, as on Android: every game of the test run starts on it, one
        /// after another (MonoGame takes the first thread that uses it as its UI thread for good).
        /// </summary>
        private static readonly System.Collections.Concurrent.BlockingCollection<Action> _mainThreadWork = StartMainThread();

        private static readonly System.Collections.Generic.List<Game> _endedGames = new System.Collections.Generic.List<Game>();

        private readonly ManualResetEventSlim _ended = new ManualResetEventSlim();
        private Exception _crash;

        public RunningGame()
            : this(null)
        {
        }

        /// <summary>
        /// Starts the program with its data (settings, progress) in the given folder, as a later
        /// run on the same device finds what an earlier one kept; null gives a fresh folder.
        /// </summary>
        internal RunningGame(string home)
        {
            // Settings and progress go to a folder of this run, not the user's.
            Home = home ?? System.IO.Path.Combine(System.IO.Path.GetTempPath(), "galvevel-tests-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("GALVEVEL_HOME", Home);
            _mainThreadWork.Add(() =>
            {
                try { GalveVel.Host.Program.Main(new string[0]); }
                catch (Exception e) { _crash = e; }
                finally
                {
                    // An ended game stays referenced, as its process would end instead: collected,
                    // its window and GL objects would be finalized under the next game (MonoGame's
                    // statics, the GL context of this thread).
                    if (GameContext.Current != null)
                        _endedGames.Add(GameContext.Current.Game);
                    _ended.Set();
                }
            });
            WaitUntil(() => Director != null && Director.Views.Any(v => v.Name == "MainView" && v.ViewState == ViewState.Active), 60);
        }

        /// <summary>The folder that holds this run's data (GALVEVEL_HOME).</summary>
        public string Home { get; private set; }

        /// <summary>
        /// Waits for the program to end (the host's Main returns) and tells whether it ended
        /// without a crash.
        /// </summary>
        public bool WaitForExit(double seconds = 20)
        {
            return _ended.Wait(TimeSpan.FromSeconds(seconds)) && _crash == null;
        }

        public GameDirector Director
        {
            get { return Game.Activity != null && GameContext.Current != null ? GameContext.Current.Director : null; }
        }

        /// <summary>
        /// Runs the work inside the game's update and returns its result.
        /// </summary>
        public T OnGame<T>(Func<T> work)
        {
            T result = default(T);
            Exception error = null;
            using (var done = new ManualResetEventSlim())
            {
                Game.Activity.RunOnUiThread(() =>
                {
                    try { result = work(); }
                    catch (Exception e) { error = e; }
                    finally { done.Set(); }
                });
                if (!done.Wait(TimeSpan.FromSeconds(30)))
                    throw new TimeoutException("The game loop did not run the work." + Crash());
            }
            if (error != null)
                throw new InvalidOperationException("Work inside the game failed.", error);
            return result;
        }

        public void OnGame(Action work)
        {
            OnGame(() => { work(); return true; });
        }

        /// <summary>
        /// Waits, frame after frame, until the condition holds inside the game.
        /// </summary>
        public void WaitUntil(Func<bool> condition, double seconds = 20)
        {
            var end = DateTime.UtcNow.AddSeconds(seconds);
            while (DateTime.UtcNow < end)
            {
                if (_crash != null || _ended.IsSet)
                    throw new InvalidOperationException("The game stopped." + Crash());
                if (Game.Activity != null && GameContext.Current != null && OnGame(condition))
                    return;
                Thread.Sleep(50);
            }
            throw new TimeoutException("The game did not reach the state in time. Views: " +
                OnGame(() => string.Join(", ", Director.Views.Select(v => v.Name + "/" + v.GetType().Name + ":" + v.ViewState))) + Crash());
        }

        public GameView View(string name)
        {
            return OnGame(() => Director.Views.FirstOrDefault(v => v.Name == name));
        }

        public bool IsActive(string name)
        {
            return OnGame(() => Director.Views.Any(v => v.Name == name && v.ViewState == ViewState.Active));
        }

        /// <summary>
        /// Plays a level of the book as SectionView does: the player's chapter and level are set and
        /// the active view exits to the director's PlayLevel. Returns once the level's view is active.
        /// </summary>
        public GalveVel.Kids.View.PlayView PlayLevel(string levelName)
        {
            ExitOnceLoaded(DirectorAction.PlayLevel, () =>
            {
                var player = (GalveVel.Kids.Logic.Player)GameContext.Current.Player;
                // The chapters are built from the diary when the chapters view first opens.
                if (!player.Chapters.Any())
                    player.ShuffleDiary();
                player.CurrentChapter = player.Chapters.Single(c => c.Levels.Any(l => l.Name == levelName));
                player.CurrentLevel = player.CurrentChapter.Levels.Single(l => l.Name == levelName);
            });
            WaitUntil(() => Director.Views.Any(v => v.Name == "PlayView" && v.GetType().Name.StartsWith(levelName) && v.ViewState == ViewState.Active), 40);
            return (GalveVel.Kids.View.PlayView)View("PlayView");
        }

        /// <summary>
        /// Leaves whatever is shown for the main menu, as the pause view's menu button does.
        /// </summary>
        public void GoHome()
        {
            if (IsActive("MainView") && OnGame(() => Director.Views.Count()) <= 2)
                return;
            ExitOnceLoaded(DirectorAction.BackToHome);
            WaitUntil(() => Director.Views.Any(v => v.Name == "MainView" && v.ViewState == ViewState.Active), 40);
        }

        /// <summary>
        /// Exits the active view, and every other, to the action once no view is loading: a view
        /// loader that has not run yet, taken out with them, toggles the input off for good.
        /// </summary>
        private void ExitOnceLoaded(DirectorAction action, Action beforeExit = null)
        {
            WaitUntil(() =>
            {
                if (Director.Views.Any(v => v.Name == "ViewLoader"))
                    return false;
                if (beforeExit != null)
                    beforeExit();
                Director.ActiveView.Exit(action, true, true);
                return true;
            });
        }

        /// <summary>
        /// Touches the screen where the control stands, as a finger would: the desktop mouse is the
        /// touch screen of the host stand-in, moved and pressed through the X server.
        /// </summary>
        public void Tap(GalveVel.Core.UI.GameControl control)
        {
            TapAt(OnGame(() => GalveVel.Core.UI.GameUI.ToAbsolute(control.Rectangle.Center)));
        }

        /// <summary>
        /// Touches the screen at a point of the game (back-buffer pixels).
        /// </summary>
        public void TapAt(Vector2 gamePoint)
        {
            Hold(gamePoint);
            Thread.Sleep(50);
            // The press must be seen by a frame of its own, or a slow frame takes both the press
            // and the release and no press is seen.
            OnGame(() => true);
            OnGame(() => true);
            Lift();
        }

        /// <summary>
        /// Touches a point of the game (back-buffer pixels) and holds the finger there a while.
        /// (Its moves do not wait for the pointer as --sync does: a move onto the point where the
        /// pointer already is can wait long for a motion that never comes.)
        /// </summary>
        public void TapAt(Vector2 at, int holdMilliseconds = 150)
        {
            PressAndLift(at, at, holdMilliseconds);
        }

        /// <summary>
        /// Puts a finger on one point and lifts it on another. (Under Xvfb the pointer does not
        /// follow moves while the button is held, so only the touch and the lift are seen.)
        /// </summary>
        public void PressAndLift(Vector2 from, Vector2 to, int holdMilliseconds = 150)
        {
            PointerNoWait(ScreenPoint(from), "mousedown 1");
            Thread.Sleep(holdMilliseconds);
            PointerNoWait(ScreenPoint(to), "mouseup 1");
            Thread.Sleep(150);
        }

        private static void PointerNoWait(Vector2 at, string button)
        {
            using (var xdotool = System.Diagnostics.Process.Start("xdotool", string.Format("mousemove {0} {1} {2}", (int)at.X, (int)at.Y, button)))
                xdotool.WaitForExit();
        }

        /// <summary>
        /// Drags a finger from one point of the game (back-buffer pixels) to another in small steps.
        /// </summary>
        public void Drag(Vector2 from, Vector2 to)
        {
            Hold(from);
            for (int i = 1; i <= 10; i++)
            {
                Thread.Sleep(40);
                Pointer("mousemove", ScreenPoint(Vector2.Lerp(from, to, i / 10f)), null);
            }
            // The last point is held long enough that slow frames see it before the finger lifts.
            Thread.Sleep(400);
            Lift();
        }

        /// <summary>
        /// Drags a finger as Drag does, but moves the held finger by relative steps (see MoveHeld).
        /// </summary>
        public void Slide(Vector2 from, Vector2 to, int steps = 10)
        {
            Hold(from);
            for (int i = 1; i <= steps; i++)
            {
                MoveHeld(Vector2.Lerp(from, to, i / (float)steps));
                Thread.Sleep(40);
            }
            Thread.Sleep(300);
            Lift();
        }

        private Point _held;

        /// <summary>Puts a finger on a point of the game (back-buffer pixels) and keeps it down.</summary>
        public void Hold(Vector2 gamePoint)
        {
            Vector2 at = ScreenPoint(gamePoint);
            // The finger is over the point for a frame before it presses, so the control under it
            // is the active one when the press comes; the press is held long enough that slow
            // frames see it.
            Pointer("mousemove", at, null);
            Thread.Sleep(100);
            Pointer("mousemove", at, "mousedown 1");
            Thread.Sleep(200);
            _held = new Point((int)at.X, (int)at.Y);
        }

        /// <summary>
        /// Moves the held finger to a point of the game: SDL under Xvfb sees the XTest motion of
        /// `mousemove_relative` while the button is held, not the pointer warps of `mousemove`.
        /// </summary>
        public void MoveHeld(Vector2 gamePoint)
        {
            Vector2 at = ScreenPoint(gamePoint);
            var to = new Point((int)at.X, (int)at.Y);
            using (var xdotool = System.Diagnostics.Process.Start("xdotool", string.Format("mousemove_relative -- {0} {1}", to.X - _held.X, to.Y - _held.Y)))
                xdotool.WaitForExit();
            _held = to;
        }

        /// <summary>Lifts the held finger where it is.</summary>
        public void Lift()
        {
            Pointer(null, Vector2.Zero, "mouseup 1");
            Thread.Sleep(150);
        }

        /// <summary>
        /// Presses and releases a key (an X key name, e.g. "Escape", the desktop's back key) with
        /// the pointer over the game, so the game's window takes it.
        /// </summary>
        public void Key(string key)
        {
            var size = OnGame(() => GameContext.Current.Game.GraphicsDevice.PresentationParameters);
            Pointer("mousemove", ScreenPoint(new Vector2(size.BackBufferWidth / 2, size.BackBufferHeight / 2)), null);
            using (var xdotool = System.Diagnostics.Process.Start("xdotool", "key --delay 150 " + key))
                xdotool.WaitForExit();
            Thread.Sleep(150);
        }

        private Vector2 ScreenPoint(Vector2 gamePoint)
        {
            return OnGame(() =>
            {
                var game = GameContext.Current.Game;
                var window = game.Window.ClientBounds;
                var buffer = game.GraphicsDevice.PresentationParameters;
                return new Vector2(window.X + gamePoint.X * window.Width / buffer.BackBufferWidth,
                                   window.Y + gamePoint.Y * window.Height / buffer.BackBufferHeight);
            });
        }


        private static void Pointer(string move, Vector2 at, string button)
        {
            // A release where the finger already is (move null) is sent alone; moves are not
            // synced, since a move to where the pointer stands would wait for ever.
            string args = move == null ? button : string.Format("{0} {1} {2}{3}", move, (int)at.X, (int)at.Y, button != null ? " " + button : string.Empty);
            using (var xdotool = System.Diagnostics.Process.Start("xdotool", args))
                xdotool.WaitForExit();
        }

        private static System.Collections.Concurrent.BlockingCollection<Action> StartMainThread()
        {
            var work = new System.Collections.Concurrent.BlockingCollection<Action>();
            var thread = new Thread(() =>
            {
                foreach (var run in work.GetConsumingEnumerable())
                    run();
            });
            thread.IsBackground = true;
            thread.Start();
            return work;
        }

        private string Crash()
        {
            return _crash != null ? " " + _crash : string.Empty;
        }

        public void Dispose()
        {
            if (!_ended.IsSet && Game.Activity != null)
            {
                try { OnGame(() => GameContext.Current.Game.Exit()); } catch (Exception) { }
                _ended.Wait(TimeSpan.FromSeconds(20));
            }
        }
    }

    [CollectionDefinition("Running game")]
    public class RunningGameCollection : ICollectionFixture<RunningGame>
    {
    }
}
