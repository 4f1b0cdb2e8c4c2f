using System;
using System.Linq;
using System.Threading;

using GalveVel.Core;
using GalveVel.Core.View;
using Microsoft.Xna.Framework;
using Xunit;

namespace GalveVel.Tests
{
    /// <summary>
    /// The program as it starts: the host's Main (Android's part) creates GameActivity, which builds
    /// Game1 and runs it on its own thread. Tests act inside the game loop through the activity's
    /// UI thread, as the native views do. Needs an X server (xvfb-run) and ALSOFT_DRIVERS=null.
    /// </summary>
    public sealed class RunningGame : IDisposable
    {
        private readonly Thread _thread;
        private Exception _crash;

        public RunningGame()
        {
            // Settings and progress go to a folder of this run, not the user's.
            Environment.SetEnvironmentVariable("GALVEVEL_HOME", System.IO.Path.Combine(System.IO.Path.GetTempPath(), "galvevel-tests-" + Guid.NewGuid().ToString("N")));
            _thread = new Thread(() =>
            {
                try { GalveVel.Host.Program.Main(new string[0]); }
                catch (Exception e) { _crash = e; }
            });
            _thread.Start();
            WaitUntil(() => Director != null && Director.Views.Any(v => v.Name == "MainView" && v.ViewState == ViewState.Active), 60);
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
                if (_crash != null || !_thread.IsAlive)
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
            OnGame(() =>
            {
                var player = (GalveVel.Kids.Logic.Player)GameContext.Current.Player;
                player.CurrentChapter = player.Chapters.Single(c => c.Levels.Any(l => l.Name == levelName));
                player.CurrentLevel = player.CurrentChapter.Levels.Single(l => l.Name == levelName);
                Director.ActiveView.Exit(DirectorAction.PlayLevel, true, true);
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
            OnGame(() => Director.ActiveView.Exit(DirectorAction.BackToHome, true, true));
            WaitUntil(() => Director.Views.Any(v => v.Name == "MainView" && v.ViewState == ViewState.Active), 40);
        }

        /// <summary>
        /// Touches the screen where the control stands, as a finger would: the desktop mouse is the
        /// touch screen of the host stand-in, moved and pressed through the X server.
        /// </summary>
        public void Tap(GalveVel.Core.UI.GameControl control)
        {
            Vector2 at = ScreenPoint(OnGame(() => GalveVel.Core.UI.GameUI.ToAbsolute(control.Rectangle.Center)));
            Pointer("mousemove", at, "mousedown 1");
            Thread.Sleep(150);
            Pointer("mousemove", at, "mouseup 1");
            Thread.Sleep(150);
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
            Pointer("mousemove", ScreenPoint(from), "mousedown 1");
            for (int i = 1; i <= 10; i++)
            {
                Thread.Sleep(40);
                Pointer("mousemove", ScreenPoint(Vector2.Lerp(from, to, i / 10f)), null);
            }
            Thread.Sleep(100);
            Pointer("mousemove", ScreenPoint(to), "mouseup 1");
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
            string args = string.Format("{0} --sync {1} {2}{3}", move, (int)at.X, (int)at.Y, button != null ? " " + button : string.Empty);
            using (var xdotool = System.Diagnostics.Process.Start("xdotool", args))
                xdotool.WaitForExit();
        }

        private string Crash()
        {
            return _crash != null ? " " + _crash : string.Empty;
        }

        public void Dispose()
        {
            if (_thread.IsAlive && Game.Activity != null)
            {
                try { OnGame(() => GameContext.Current.Game.Exit()); } catch (Exception) { }
                _thread.Join(TimeSpan.FromSeconds(20));
            }
        }
    }

    [CollectionDefinition("Running game")]
    public class RunningGameCollection : ICollectionFixture<RunningGame>
    {
    }
}
