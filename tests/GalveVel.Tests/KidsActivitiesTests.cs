using System;
using System.Linq;

using GalveVel.Core;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using GalveVel.Core.Helpers;
using GalveVel.Kids.Logic;
using GalveVel.Kids.UI;
using Microsoft.Xna.Framework;
using Xunit;

namespace GalveVel.Tests
{
    [Collection("Running game")]
    public class KidsActivitiesTests
    {
        private readonly RunningGame _game;

        public KidsActivitiesTests(RunningGame game)
        {
            _game = game;
        }

        /// <summary>
        /// Plays a level of the book; the chapters are read from the diary first, as SectionView
        /// does when it opens, in case no test has opened the chapters yet.
        /// </summary>
        private GalveVel.Kids.View.PlayView Play(string level)
        {
            _game.OnGame(() =>
            {
                var player = (GalveVel.Kids.Logic.Player)GameContext.Current.Player;
                if (player.Chapters.Length == 0)
                    player.ShuffleDiary();
            });
            return _game.PlayLevel(level);
        }

        /// <summary>
        /// Touches a button of a tool bar (by command) or of the palette's strips (by ID): their
        /// buttons stand in coordinates of the bar or strip that holds them.
        /// </summary>
        private void Touch(GameControl bar, string name)
        {
            Vector2 at = _game.OnGame(() =>
            {
                GameControl holder = bar, button = null;
                if (bar is Toolbar)
                    button = ((Toolbar)bar).ItemButtons.Cast<Button>().First(b => b.Command == name);
                else
                    foreach (var strip in new[] { "ColorPicker", "LeftColorPicker", "RightColorPicker" })
                        if ((button = (holder = bar.FindControl(strip)).FindControl(name)) != null)
                            break;
                return GameUI.ToAbsolute(new Vector2(holder.Rectangle.X, holder.Rectangle.Y) + button.Rectangle.Center);
            });
            _game.Drag(at, at);
        }

        /// <summary>
        /// Builds controls as a view's LoadControls does: while that view is the current one, so
        /// their children take its UserInterface.
        /// </summary>
        private T AsTheView<T>(GameView view, Func<T> build)
        {
            var current = typeof(GameContext).GetProperty("CurrentView", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            return _game.OnGame(() =>
            {
                object before = current.GetValue(GameContext.Current);
                current.SetValue(GameContext.Current, view);
                try { return build(); }
                finally { current.SetValue(GameContext.Current, before); }
            });
        }

        /// <summary>
        /// Touches a child control, whose rectangle stands in its holder's coordinates.
        /// </summary>
        private void TouchChild(GameControl holder, string id)
        {
            Vector2 at = _game.OnGame(() => GameUI.ToAbsolute(new Vector2(holder.Rectangle.X, holder.Rectangle.Y) + holder.FindControl(id).Rectangle.Center));
            _game.Drag(at, at);
        }

        // Stage205101's dots, in the picture's own pixels, joined in this order.
        private static readonly Vector2[] Dots =
        {
            new Vector2(485f, 247f), new Vector2(147f, 247f), new Vector2(147f, 611f), new Vector2(347f, 785f),
            new Vector2(347f, 351f), new Vector2(451f, 454f), new Vector2(635f, 451f), new Vector2(720f, 344f),
            new Vector2(718f, 543f), new Vector2(714f, 772f),
        };

        [Fact]
        public void ADrawingLevelJoinsTheDotsThenPaintsWithTheChosenBrushAndFillsInsideAnOutline()
        {
            try
            {
                var view = Play("Stage205101");
                var lines = _game.OnGame(() => (LinesDots)view.UI.Controls.First(c => c.ID == "LinesDots"));
                var palette = _game.OnGame(() => (Palette)view.UI.Controls.First(c => c.ID == "Palette"));
                var tools = _game.OnGame(() => (PaintTools)view.UI.Controls.First(c => c.ID == "PaintTools"));
                _game.WaitUntil(() => lines.Scale.X > 0);
                Func<Vector2, Vector2> onScreen = p => _game.OnGame(() =>
                {
                    var picture = GameContext.Current.Resources.GetXTexture("205101");
                    return (p - picture.Center) * lines.Scale + GameContext.Current.Viewport.Bounds.Center.ToVector2();
                });

                // Joining the dots one after the other completes the picture and brings the palette.
                for (int i = 0; i + 1 < Dots.Length; i++)
                    _game.Drag(onScreen(Dots[i]), onScreen(Dots[i + 1]));
                _game.WaitUntil(() => palette.IsVisible && tools.IsVisible);
                Assert.True(_game.OnGame(() => SurfaceHelper.IsBlack(lines.GetColor(new Vector2(300f, 247f)))));

                // A clean sheet, the thick brush and blue: a touch paints a round blue dot.
                Touch(tools, "Trash");
                Touch(tools, "BrushSize3");
                Touch(palette, "PaletteColor2");
                Vector2 dot = new Vector2(500f, 500f);
                _game.Drag(onScreen(dot), onScreen(dot));
                ushort blue = SurfaceHelper.Get4444FromColor(new Color(0x22, 0x00, 0xCC));
                Assert.True(_game.OnGame(() => SurfaceHelper.Color16Match(lines.GetColor(dot), blue)));
                Assert.True(_game.OnGame(() => SurfaceHelper.Color16Match(lines.GetColor(dot + new Vector2(6f, 0f)), blue)));
                Assert.Equal(SurfaceHelper.White, _game.OnGame(() => lines.GetColor(dot + new Vector2(14f, 0f))));

                // Red and the bucket: a touch outside the dot fills the sheet around it, then yellow
                // inside the dot fills only the dot.
                Touch(palette, "PaletteColor4");
                Touch(tools, "Bucket");
                _game.Drag(onScreen(new Vector2(700f, 300f)), onScreen(new Vector2(700f, 300f)));
                ushort red = SurfaceHelper.Get4444FromColor(Color.Red);
                Assert.True(_game.OnGame(() => SurfaceHelper.Color16Match(lines.GetColor(dot + new Vector2(14f, 0f)), red)));
                Assert.True(_game.OnGame(() => SurfaceHelper.Color16Match(lines.GetColor(new Vector2(100f, 900f)), red)));
                Assert.True(_game.OnGame(() => SurfaceHelper.Color16Match(lines.GetColor(dot), blue)));
                Touch(palette, "PaletteColor5");
                _game.Drag(onScreen(dot), onScreen(dot));
                ushort yellow = SurfaceHelper.Get4444FromColor(Color.Yellow);
                Assert.True(_game.OnGame(() => SurfaceHelper.Color16Match(lines.GetColor(dot + new Vector2(6f, 0f)), yellow)));
                Assert.True(_game.OnGame(() => SurfaceHelper.Color16Match(lines.GetColor(dot + new Vector2(14f, 0f)), red)));
            }
            finally
            {
                _game.GoHome();
            }
        }

        [Fact]
        public void ATiltedMazeRollsItsBallAlongTheTiltStopsItAtAWallAndReachesTheGoal()
        {
            // Nothing in the program builds a SimpleMazes (the 206 maze stages carry their own copy
            // of the logic), so it is driven as a stage would: PreLoad, Load
            // into a view's UI, Resume, then Update every frame, with the accelerometer's reading set.
            var view = _game.View("MainView");
            var maze = _game.OnGame(() =>
            {
                var geometry = new MazeGeometry();
                // Two walls, at x = -300 and x = +300, from y = -50 to y = +50.
                geometry.LoadFromString(1f, false, "2,-300,-50,-300,50,2,300,-50,300,50");
                var parameters = new SimpleMazeParameters
                {
                    Maze = geometry, MazeScale = 1f, ObjectRadius = 0.2f, ObjectScale = 0.2f, GoalDistanceTol = 0.2f,
                    TraceColor = Color.Red, Foot = 20f, UsingAccelerometer = true, HasGoalMarker = false,
                    Objects = new System.Collections.Generic.List<SimpleMazeSinglePathDescriptor>
                    {
                        new SimpleMazeSinglePathDescriptor { ObjectSprite = "GUI_dialog", GoalPosition = new Vector2(200f, 0f), CollisionSoundName = "", CollisionParticleName = "" },
                    },
                };
                var m = new SimpleMazes();
                m.PreLoad(parameters);
                m.Load(1f, view.UI, new GalveVel.Core.Logic.AudioHandler(view.Audio), new GalveVel.Core.Logic.ParticleHandler(view.Particles));
                m.Resume();
                return m;
            });
            bool won = false;
            _game.OnGame(() => maze.Victory += (s, e) => won = true);
            // The maze's ball, as its own list holds it.
            var ball = _game.OnGame(() => ((System.Collections.Generic.List<MazeObject>)typeof(SimpleMazes)
                .GetField("_objectList", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(maze))[0].Body);
            var frame = TimeSpan.FromSeconds(1 / 60.0);
            var total = TimeSpan.Zero;
            Action<int> run = frames => _game.OnGame(() =>
            {
                for (int i = 0; i < frames; i++)
                    maze.Update(new GameTime(total += frame, frame));
            });
            try
            {
                // The ball arrives at its start, then a tilt to the left rolls it into the left wall.
                Microsoft.Devices.Sensors.Accelerometer.CurrentAcceleration = new Vector3(0f, 0f, -1f);
                run(120);
                Assert.Equal(0f, _game.OnGame(() => ball.Position.X), 2);
                Microsoft.Devices.Sensors.Accelerometer.CurrentAcceleration = new Vector3(0f, -0.5f, -1f);
                run(300);
                float x = _game.OnGame(() => ConvertUnits.ToReferenceUnits(ball.Position).X);
                Assert.InRange(x, -300f + 20f - 2f, -300f + 20f + 2f);
                Assert.False(won);

                // A tilt to the right rolls it back across to the goal: the maze is won.
                Microsoft.Devices.Sensors.Accelerometer.CurrentAcceleration = new Vector3(0f, 0.2f, -1f);
                for (int i = 0; i < 20 && !won; i++)
                    run(60);
                Assert.True(won);
                Assert.InRange(_game.OnGame(() => ConvertUnits.ToReferenceUnits(ball.Position).X), 180f, 220f);
            }
            finally
            {
                Microsoft.Devices.Sensors.Accelerometer.CurrentAcceleration = new Vector3(0f, 0f, -1f);
                _game.OnGame(() =>
                {
                    maze.Close();
                    view.UI.Controls.Remove(view.UI.Controls.First(c => c.ID == "SimpleMazesCanvasPanel"));
                });
                _game.GoHome();
            }
        }

        [Fact]
        public void TheDialogsHandTheirCommandsToTheCaller()
        {
            // No view of the program opens these dialogs yet; a caller adds one to its UI, picks
            // the buttons by Style and listens to DoCommand, as done here on the main menu.
            var view = _game.View("MainView");
            var commands = new System.Collections.Concurrent.ConcurrentQueue<DialogCommand>();
            var alert = AsTheView(view, () =>
            {
                var d = new AlertDialog { ID = "TestAlert", Style = DialogStyle.YesNo, Message = "?" };
                d.DoCommand += (s, e) => commands.Enqueue(e.Command);
                view.UI.Controls.Add(d);
                return d;
            });
            try
            {
                TouchChild(alert, "NoButton");
                _game.WaitUntil(() => commands.Count == 1);
                TouchChild(alert, "YesButton");
                _game.WaitUntil(() => commands.Count == 2);
                AsTheView(view, () => alert.Style = DialogStyle.OkCancel);
                TouchChild(alert, "OkButton");
                _game.WaitUntil(() => commands.Count == 3);
                _game.OnGame(() => view.UI.Controls.Remove(alert));

                var simple = AsTheView(view, () =>
                {
                    var d = new SimpleDialog { ID = "TestDialog", Message = "?" };
                    d.Style = DialogStyle.OkCancel;
                    d.Center(GameUI.Location(ViewLocation.CenterMiddle, Vector2.Zero));
                    d.DoCommand += (s, e) => commands.Enqueue(e.Command);
                    view.UI.Controls.Add(d);
                    return d;
                });
                TouchChild(simple, "CancelButton");
                _game.WaitUntil(() => commands.Count == 4);
                _game.OnGame(() => view.UI.Controls.Remove(simple));

                Assert.Equal(new[] { DialogCommand.No, DialogCommand.Yes, DialogCommand.Ok, DialogCommand.Cancel }, commands.ToArray());
            }
            finally
            {
                _game.OnGame(() =>
                {
                    foreach (var c in view.UI.Controls.Where(c => c.ID == "TestAlert" || c.ID == "TestDialog").ToList())
                        view.UI.Controls.Remove(c);
                });
                _game.GoHome();
            }
        }

        [Fact]
        public void ThePenKeepsItsCalibrationInTheSettingsAndTurnsMicrophoneLevelsIntoPressure()
        {
            // Only PaintbrushWindow, which no view opens, reaches PenManager; used as it uses it.
            bool wasUsing = _game.OnGame(() => PenManager.IsUsingPen);
            try
            {
                var pen = _game.OnGame(() => { PenManager.IsUsingPen = true; PenManager.ResetCalibration(); PenManager.LoadCalibration(); return PenManager.Pen; });
                Assert.False(_game.OnGame(() => PenManager.IsCalibrated));
                Assert.Equal(41, pen.CalibrationMinValue);
                Assert.Equal(23974, pen.CalibrationMaxValue);

                // A calibration saved through the settings comes back after a reset of the pen.
                _game.OnGame(() => { pen.SetCalibration(300, 20000); PenManager.SaveCurrentCalibration(); pen.SetCalibration(1, 2); PenManager.LoadCalibration(); });
                Assert.True(_game.OnGame(() => PenManager.IsCalibrated));
                Assert.Equal(300, pen.CalibrationMinValue);
                Assert.Equal(20000, pen.CalibrationMaxValue);

                // Pressure: zero at the calibrated minimum, full at the maximum, rising between.
                var handler = new BelsaRel.Kit.AndroidBelsaRelHandler();
                Assert.Equal(0f, handler.Linearize(300, 300, 20000), 3);
                Assert.Equal(1f, handler.Linearize(20000, 300, 20000), 3);
                float soft = handler.Linearize(2000, 300, 20000), hard = handler.Linearize(12000, 300, 20000);
                Assert.InRange(soft, 0.01f, hard - 0.01f);
                Assert.InRange(hard, soft, 0.99f);
            }
            finally
            {
                _game.OnGame(() => { PenManager.ResetCalibration(); PenManager.IsUsingPen = wasUsing; });
                _game.GoHome();
            }
        }
    }
}
