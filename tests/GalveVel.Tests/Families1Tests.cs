using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;

using GalveVel.Core;
using GalveVel.Core.Helpers;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using GalveVel.Kids.View;
using Microsoft.Xna.Framework;
using Xunit;

namespace GalveVel.Tests
{
    /// <summary>
    /// The levels of families 201-207 played from the main menu to their end, as a child plays them.
    /// </summary>
    [Collection("Running game")]
    public class Families1Tests
    {
        private readonly RunningGame _game;

        public Families1Tests(RunningGame game)
        {
            _game = game;
        }

        #region Helpers

        /// <summary>
        /// From the main menu: Play opens the chapters (SectionView lays out the book), then the
        /// level of the book is played through the director.
        /// </summary>
        private PlayView Play(string level)
        {
            _game.GoHome();
            var play = _game.OnGame(() => _game.View("MainView").UI.Controls.First(c => c.ID == "PlayButton"));
            _game.TapAt(Center(play));
            _game.WaitUntil(() => _game.Director.Views.Any(v => v.Name == "SectionView" && v.ViewState == ViewState.Active));
            return _game.PlayLevel(level);
        }

        private GameControl Control(PlayView view, string id)
        {
            return _game.OnGame(() => view.UI.Controls.First(c => c.ID == id));
        }

        private Vector2 Center(GameControl control)
        {
            return _game.OnGame(() => GameUI.ToAbsolute(control.Rectangle.Center));
        }

        /// <summary>
        /// The screen point of a stage's anchor (design pixels from the screen center), as the stage
        /// itself places its targets.
        /// </summary>
        private Vector2 Anchor(PlayView view, float x, float y)
        {
            var method = typeof(PlayView).GetMethod("GetAbsoluteFromAnchor", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(float), typeof(float) }, null);
            return _game.OnGame(() => (Vector2)method.Invoke(view, new object[] { x, y }));
        }

        /// <summary>
        /// Drags a control onto a point with a finger: it goes down on the control, slides to the
        /// point and lifts, and the view's drag ends there.
        /// </summary>
        private void DragTo(PlayView view, GameControl control, Vector2 to)
        {
            _game.Slide(Center(control), to);
            _game.WaitUntil(() => view.DragControl == null, 5);
        }

        /// <summary>
        /// A finger put on a point, held a moment and lifted.
        /// </summary>
        private void Touch(Vector2 at)
        {
            _game.TapAt(at, 600);
        }

        private static object Field(object owner, string name)
        {
            for (var t = owner.GetType(); t != null; t = t.BaseType)
            {
                var f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null)
                    return f.GetValue(owner);
            }
            throw new MissingFieldException(name);
        }

        /// <summary>
        /// Leaves a level the way a child does where the level has no end of its own: the pause
        /// button, then the menu's home button.
        /// </summary>
        private void LeaveThroughThePauseMenu(PlayView view)
        {
            _game.TapAt(Center(Control(view, "BackButton")));
            _game.WaitUntil(() => _game.Director.Views.Any(v => v.Name == "PauseView" && v.ViewState == ViewState.Active), 10);
            var menu = _game.OnGame(() => _game.View("PauseView").UI.Controls.First(c => c.ID == "MenuConsole"));
            var children = typeof(GameControl).GetMethod("GetChildControls", BindingFlags.Instance | BindingFlags.NonPublic);
            var home = _game.OnGame(() => ((IEnumerable<GameControl>)children.Invoke(menu, null)).OfType<Button>().First(b => b.Command == "Menu"));
            _game.TapAt(Center(home));
            _game.WaitUntil(() => _game.Director.Views.Any(v => v.Name == "MainView" && v.ViewState == ViewState.Active), 30);
        }

        /// <summary>
        /// The goal met, the level leaves: the ending cinematic (VideoView) comes on top, or the
        /// next level or the menu takes its place.
        /// </summary>
        private void AssertMovedOn(PlayView view)
        {
            _game.WaitUntil(() =>
                _game.Director.Views.Any(v => v.Name == "VideoView") ||
                !_game.Director.Views.Contains(view) ||
                view.ViewState != ViewState.Active, 40);
        }

        #endregion


        [Fact]
        public void Family207_PuzzleIsPlayedToItsEndByTappingThePiecesIntoTheirPlaces()
        {
            try
            {
                var view = Play("StageP0212");
                var cards = _game.OnGame(() => view.UI.Controls.Where(c => c.ID.EndsWith("_card")).ToList());
                var blank = cards.Single(c => c.Tag == "0_0_element");
                // The preview ends with a touch; then the pieces are shuffled and the first one hidden.
                _game.TapAt(Center(Control(view, "Control")));
                _game.WaitUntil(() => blank.Trasparency == 0, 20);

                // Where each piece stands (read inside the game).
                Func<Dictionary<GameControl, Point>> where = () =>
                {
                    float left = cards.Min(c => c.Rectangle.Left), top = cards.Min(c => c.Rectangle.Top);
                    return cards.ToDictionary(c => c, c => new Point(
                        (int)Math.Round((c.Rectangle.Left - left) / c.Rectangle.Width),
                        (int)Math.Round((c.Rectangle.Top - top) / c.Rectangle.Height)));
                };
                Func<Dictionary<GameControl, Point>> cells = () => _game.OnGame(where);
                Func<GameControl, Point> home = c => new Point(int.Parse(c.Tag.Split('_')[1]), int.Parse(c.Tag.Split('_')[0]));

                for (int move = 0; move < 60; move++)
                {
                    var now = cells();
                    var misplaced = now.Where(p => p.Key != blank && home(p.Key) != p.Value).Select(p => p.Key).ToList();
                    if (misplaced.Count == 0)
                        break;
                    // The piece that belongs where the hole is goes into it; with the hole at its
                    // own place, any piece out of place takes it.
                    var hole = now[blank];
                    var piece = misplaced.FirstOrDefault(c => home(c) == hole) ?? misplaced[0];
                    _game.TapAt(Center(piece));
                    // A touch while the last piece still turns is not taken: the next round retries.
                    try { _game.WaitUntil(() => where()[blank] != hole, 5); } catch (TimeoutException) { }
                    Thread.Sleep(400);
                }

                Assert.All(cells(), p => Assert.True(p.Key == blank || home(p.Key) == p.Value));
                AssertMovedOn(view);
            }
            finally
            {
                _game.GoHome();
            }
        }

        [Fact]
        public void Family201_EachFruitDraggedOntoItsShadowEndsTheLevel()
        {
            try
            {
                var view = Play("Stage20111");
                var elements = _game.OnGame(() => view.UI.Controls.Where(c => c.ID.EndsWith("ElementImage")).ToList());
                var shadows = _game.OnGame(() => view.UI.Controls.Where(c => c.ID.EndsWith("ShadowImage")).ToList());
                Assert.Equal(5, elements.Count);
                // The fruits pop up first; then they can be dragged.
                _game.WaitUntil(() => elements.All(e => e.Width > 0), 10);
                Thread.Sleep(2500);

                foreach (var element in elements)
                {
                    var shadow = shadows.Single(s => s.Tag == element.Tag);
                    DragTo(view, element, Center(shadow));
                    _game.WaitUntil(() => !element.IsVisible, 5);
                    Assert.Equal(_game.OnGame(() => element.Image), _game.OnGame(() => shadow.Image));
                }

                AssertMovedOn(view);
            }
            finally
            {
                _game.GoHome();
            }
        }

        [Fact]
        public void Family202_TheRoomTidiedStepByStepAndTheLightSwitchedOffEndsTheLevel()
        {
            try
            {
                var view = Play("Stage20211");
                // The steps of the stage: the object asked for and where it goes.
                var steps = new[]
                {
                    Tuple.Create("20211_zaino", 95f, -50f), Tuple.Create("20211_palla", 156f, 244f),
                    Tuple.Create("20211_fotografia", -54f, -227f), Tuple.Create("20211_scarpe", -292f, 61f),
                    Tuple.Create("20211_vaso", 328f, -228f), Tuple.Create("20211_libro", -44f, -109f),
                    Tuple.Create("20211_sediaBlu", -358f, 171f), Tuple.Create("20211_sediaVerde", -53f, 10f),
                    Tuple.Create("20211_orsacchiotto", 373f, -30f),
                };
                Thread.Sleep(2500);

                foreach (var step in steps)
                {
                    var item = _game.OnGame(() => view.UI.Controls.First(c => c.ID.EndsWith("item") && c.Tag == step.Item1));
                    var target = Anchor(view, step.Item2, step.Item3);
                    DragTo(view, item, target);
                    _game.WaitUntil(() => (GameUI.ToAbsolute(item.Rectangle.Center) - target).Length() < 4, 5);
                }

                // ...and the light goes off.
                var lamp = Control(view, "actionButton");
                _game.WaitUntil(() => lamp.IsVisible && lamp.IsEnabled, 5);
                _game.TapAt(Center(lamp));

                AssertMovedOn(view);
            }
            finally
            {
                _game.GoHome();
            }
        }
        [Fact]
        public void Family204a_TheSequencesShownOnThePieRepeatedEndTheLevel()
        {
            try
            {
                var view = Play("Stage20411");
                var pie = Control(view, "Control");
                Func<string, object> field = name => Field(view, name);
                var sequences = (string[])_game.OnGame(() => field("_sequences"));
                var point = Vector2.Zero;

                for (int k = 0; k < sequences.Length; k++)
                {
                    // The pie plays the sequence, then waits for the child.
                    _game.WaitUntil(() => (bool)pie.GetType().GetProperty("IsInputEnabled").GetValue(pie) && pie.IsEnabled && field("_gameState").ToString() == "Play", 30);
                    foreach (char note in sequences[k])
                    {
                        int slice = note - '0';
                        point = _game.OnGame(() =>
                        {
                            var angle = (slice + 0.5f) * MathHelper.PiOver4;
                            var radius = pie.Rectangle.Width * 0.3f;
                            return GameUI.ToAbsolute(pie.Rectangle.Center + new Vector2((float)Math.Cos(angle), (float)Math.Sin(angle)) * radius);
                        });
                        Touch(point);
                        Thread.Sleep(150);
                    }
                    _game.WaitUntil(() => (int)field("_currentSequence") == k + 1, 5);
                }
                // A touch on the pie while the ending shows is no answer.
                Touch(point);

                Assert.Equal(0, _game.OnGame(() => (int)field("_tryCount")));
                AssertMovedOn(view);
            }
            finally
            {
                _game.GoHome();
            }
        }

        [Fact]
        public void Family204b_TheKeysPlayAndTheChildLeavesThePianoThroughThePauseMenu()
        {
            try
            {
                var view = Play("Stage20431");
                var white = Control(view, "3white_button");
                var black = Control(view, "1black_button");
                // The keys unlock after the short tutorial.
                _game.WaitUntil(() => white.IsEnabled, 10);

                // A held key lights with its colour and goes back to white when released.
                var center = Center(white);
                var press = System.Threading.Tasks.Task.Run(() => Touch(center));
                _game.WaitUntil(() => white.ImageColor != Color.White, 5);
                press.Wait();
                _game.WaitUntil(() => white.ImageColor == Color.White, 5);
                var blackCenter = Center(black);
                press = System.Threading.Tasks.Task.Run(() => Touch(blackCenter));
                _game.WaitUntil(() => black.ImageColor == Color.LightGray, 5);
                press.Wait();
                _game.WaitUntil(() => black.ImageColor == Color.Black, 5);

                // The piano has no goal: the child ends it from the pause menu.
                LeaveThroughThePauseMenu(view);
            }
            finally
            {
                _game.GoHome();
            }
        }
        [Theory]
        [InlineData("Stage20321")]
        [InlineData("Stage20322")]
        public void Family203_EachBuildingDraggedOntoItsPlaceInTheSequenceEndsTheLevel(string level)
        {
            try
            {
                var view = Play(level);
                var pictures = _game.OnGame(() => view.UI.Controls.Where(c => c.ID.EndsWith("shuffledImage")).ToList());
                var places = _game.OnGame(() => view.UI.Controls.Where(c => c.ID.EndsWith("orderedImage")).ToList());
                // After the instruction the pictures pop up one by one; then they can be dragged.
                _game.WaitUntil(() => pictures.All(p => p.IsVisible && p.Trasparency >= 1), 20);
                Thread.Sleep(1000);

                foreach (var picture in pictures)
                {
                    var place = places.Single(p => p.Tag[0] == picture.Tag[0]);
                    DragTo(view, picture, Center(place));
                    _game.WaitUntil(() => !picture.IsVisible && place.Image == picture.Image, 5);
                }

                AssertMovedOn(view);
            }
            finally
            {
                _game.GoHome();
            }
        }
        [Fact]
        public void Family205_TheDotsJoinedInOrderOpenThePaintingAStrokeIsPaintedAndTheChildLeavesThroughThePauseMenu()
        {
            try
            {
                var view = Play("Stage205101");
                var lines = Control(view, "LinesDots");
                var palette = Control(view, "Palette");
                var canvas = _game.OnGame(() => Field(lines, "_canvas"));
                var toViewport = canvas.GetType().GetMethod("FromSurfaceToViewport");
                var dots = _game.OnGame(() => ((List<Vector2>[])Field(lines, "_points"))[0].Select(p => (Vector2)toViewport.Invoke(canvas, new object[] { p })).ToList());
                Assert.Equal(10, dots.Count);
                Assert.False(palette.IsVisible);

                // Each line goes from one dot to the next: the finger is put on a dot and lifted
                // on the next one.
                for (int i = 0; i + 1 < dots.Count; i++)
                    _game.PressAndLift(dots[i], dots[i + 1]);

                // The drawing done, the colours and tools come out for painting.
                _game.WaitUntil(() => palette.IsVisible, 10);

                // The finger goes down and slides on: the brush paints the stroke along its way
                // (choosing the colour and the brush: KidsActivitiesTests).
                var start = (dots[0] + dots[5]) / 2;
                _game.Slide(start, start + new Vector2(80, 0));
                var painted = _game.OnGame(() => GalveVel.Kids.UI.SurfaceHelper.Get4444FromColor(((GalveVel.Kids.UI.PaintBrush)lines).BrushColor));
                var middle = _game.OnGame(() => ((Vector2)canvas.GetType().GetMethod("FromViewportToSurface").Invoke(canvas, new object[] { start + new Vector2(40, 0) })).ToPoint());
                _game.WaitUntil(() => (ushort)canvas.GetType().GetMethod("GetColor").Invoke(canvas, new object[] { middle.X, middle.Y }) == painted, 10);
                LeaveThroughThePauseMenu(view);
            }
            finally
            {
                _game.GoHome();
            }
        }
        [Fact]
        public void Family206_TheBallFollowsTheFingerInTheMazeAndTheChildLeavesThroughThePauseMenu()
        {
            try
            {
                var view = Play("Stage20611");
                var toViewport = view.GetType().GetMethod("FromSimToViewport", BindingFlags.Instance | BindingFlags.NonPublic);
                Func<Vector2> ball = () => _game.OnGame(() =>
                {
                    var body = Field(Field(view, "_object"), "Body");
                    var position = (Vector2)body.GetType().GetProperty("Position").GetValue(body);
                    return (Vector2)toViewport.Invoke(view, new object[] { position });
                });
                // The ball rolls in from the side, then waits for the finger.
                _game.WaitUntil(() => Field(view, "_gameState").ToString() == "Playing", 15);
                var before = ball();

                // A finger held just ahead of the ball draws it along.
                Touch(before + new Vector2(30, 0));
                var after = ball();
                Assert.True((after - before).Length() > 3, "The ball stayed at " + before + ".");

                LeaveThroughThePauseMenu(view);
            }
            finally
            {
                _game.GoHome();
            }
        }

        #region Tilt mazes

        /// <summary>
        /// Tilts the device so that the maze stage pushes its ball with the given force (in g along
        /// the screen's x and y): the stage takes the reading's Y for x and its X for y, and
        /// inverts both when the window is in LandscapeLeft.
        /// </summary>
        private void Tilt(PlayView view, Vector2 force)
        {
            float sign = (bool)Field(view, "_invertAccelerometerValues") ? -1 : 1;
            Microsoft.Devices.Sensors.Accelerometer.CurrentAcceleration = new Vector3(force.Y * sign, force.X * sign, -1);
        }

        private static FarseerPhysics.Dynamics.Body Ball(PlayView view)
        {
            return ((MazeObject)Field(view, "_object")).Body;
        }

        private static string MazeState(PlayView view)
        {
            return Field(view, "_gameState").ToString();
        }

        /// <summary>
        /// The walls of a maze stage as the stage builds its edges: each polyline's consecutive
        /// points, in simulation units.
        /// </summary>
        private static List<Vector2[]> Walls(PlayView view)
        {
            return ((Maze)Field(view, "_maze")).lines
                .SelectMany(l => l.points.Zip(l.points.Skip(1), (a, b) => new[] { a.ToSimUnits(), b.ToSimUnits() }))
                .ToList();
        }

        private static float Distance(Vector2 p, Vector2[] wall)
        {
            Vector2 ab = wall[1] - wall[0];
            float t = ab.LengthSquared() > 0 ? MathHelper.Clamp(Vector2.Dot(p - wall[0], ab) / ab.LengthSquared(), 0, 1) : 0;
            return (p - (wall[0] + t * ab)).Length();
        }

        /// <summary>
        /// A path for the ball's centre from one point to another through the maze: the cheapest
        /// way on a fine grid over the points farther than the ball's radius from every wall and
        /// clear of the holes, where a step costs more the closer it runs to a wall (so the path
        /// keeps to the middle of the corridors).
        /// </summary>
        private static List<Vector2> MazePath(List<Vector2[]> walls, List<Vector2> holes, float radius, float holeReach, Vector2 from, Vector2 to)
        {
            const float h = 0.02f;
            var min = new Vector2(walls.Min(w => Math.Min(w[0].X, w[1].X)), walls.Min(w => Math.Min(w[0].Y, w[1].Y)));
            int nx = (int)((walls.Max(w => Math.Max(w[0].X, w[1].X)) - min.X) / h) + 2;
            int ny = (int)((walls.Max(w => Math.Max(w[0].Y, w[1].Y)) - min.Y) / h) + 2;
            Func<int, Vector2> at = c => min + new Vector2(c % nx, c / nx) * h;
            var room = new float[nx * ny];
            for (int c = 0; c < room.Length; c++)
                room[c] = holes.Any(o => (at(c) - o).Length() <= holeReach) ? 0 : walls.Min(w => Distance(at(c), w)) - radius;
            Func<Vector2, int> nearest = p => Enumerable.Range(0, room.Length).Where(c => room[c] > 0).OrderBy(c => (at(c) - p).LengthSquared()).First();
            int start = nearest(from), goal = nearest(to);
            var came = Enumerable.Repeat(-1, room.Length).ToArray();
            var cost = Enumerable.Repeat(float.MaxValue, room.Length).ToArray();
            var queue = new PriorityQueue<int, float>();
            came[start] = start;
            cost[start] = 0;
            queue.Enqueue(start, 0);
            while (queue.TryDequeue(out int c, out float known) && c != goal)
            {
                if (known > cost[c])
                    continue;
                foreach (int n in new[] { c - 1, c + 1, c - nx, c + nx })
                {
                    if (n < 0 || n >= room.Length || room[n] <= 0 || (Math.Abs(n - c) == 1 && n / nx != c / nx))
                        continue;
                    float step = cost[c] + h * (1 + 20 * Math.Max(0, 0.05f - room[n]) / 0.05f);
                    if (step >= cost[n])
                        continue;
                    cost[n] = step;
                    came[n] = c;
                    queue.Enqueue(n, step);
                }
            }
            Assert.True(came[goal] >= 0, "No way through the maze.");
            var path = new List<Vector2> { to };
            for (int c = goal; c != start; c = came[c])
                path.Insert(0, at(c));
            return path;
        }

        /// <summary>
        /// A path for the ball from where it is to a point of the maze, around the holes or not.
        /// </summary>
        private List<Vector2> MazePath(PlayView view, Vector2 to, bool aroundTheHoles)
        {
            var maze = _game.OnGame(() => Tuple.Create(Walls(view), ((List<Vector2>)Field(view, "_specialPositions")).Select(p => p.ToSimUnits()).ToList(),
                (float)Field(view, "_objectRadius"), (float)Field(view, "_goalDistanceTol"), Ball(view).Position));
            return MazePath(maze.Item1, aroundTheHoles ? maze.Item2 : new List<Vector2>(), maze.Item3, maze.Item4 + 0.05f, maze.Item5, to);
        }

        /// <summary>
        /// Each frame tilts the device so that the ball rolls along the path, towards a point a
        /// little ahead of it, slowing down near the path's end, until the maze leaves Playing.
        /// </summary>
        private void RollAlong(PlayView view, List<Vector2> path)
        {
            int next = 0;
            var end = DateTime.UtcNow.AddSeconds(120);
            while (_game.OnGame(() => MazeState(view)) == "Playing" && DateTime.UtcNow < end)
            {
                _game.OnGame(() =>
                {
                    var ball = Ball(view);
                    next = Enumerable.Range(next, Math.Min(15, path.Count - next)).OrderBy(i => (path[i] - ball.Position).LengthSquared()).First();
                    var toward = path[Math.Min(next + 6, path.Count - 1)] - ball.Position;
                    var speed = Math.Min(1.2f, 0.3f + 3 * (path[path.Count - 1] - ball.Position).Length());
                    var wanted = toward.Length() > 0.001f ? Vector2.Normalize(toward) * speed : Vector2.Zero;
                    var force = wanted + 4 * (wanted - ball.LinearVelocity);
                    if (force.Length() > 12)
                        force = Vector2.Normalize(force) * 12;
                    Tilt(view, force / 15);
                });
            }
            _game.OnGame(() => Tilt(view, Vector2.Zero));
        }

        [Fact]
        public void Family206_TiltingTheDeviceRollsTheBallUntilAMazeWallStopsIt()
        {
            var view = Play("Stage20631");
            try
            {
                _game.WaitUntil(() => MazeState(view) == "Playing", 15);
                var walls = _game.OnGame(() => Walls(view));
                var radius = _game.OnGame(() => (float)Field(view, "_objectRadius"));
                var before = _game.OnGame(() => Ball(view).Position);
                // The first wall straight below the ball.
                float wallY = walls.Where(w => Math.Min(w[0].X, w[1].X) <= before.X && Math.Max(w[0].X, w[1].X) >= before.X && w[0].Y > before.Y)
                    .Min(w => w[0].Y);

                // Tilting the device fully towards the child rolls the ball fast down the screen.
                _game.OnGame(() => Tilt(view, new Vector2(0, 1f)));
                Thread.Sleep(3000);
                var stopped = _game.OnGame(() => Ball(view).Position);
                Thread.Sleep(500);
                var after = _game.OnGame(() => Ball(view).Position);

                Assert.True(after.Y - before.Y > 1f, "The ball went from " + before + " to " + after + ".");
                Assert.True(Math.Abs(after.X - before.X) < 0.05f, "The ball left its column: " + after + ".");
                // The wall holds it: it rests on the wall's line and no longer moves.
                Assert.InRange(after.Y, wallY - radius - 0.02f, wallY - radius + 0.01f);
                Assert.True((after - stopped).Length() < 0.005f, "The ball still moves: " + stopped + " then " + after + ".");
            }
            finally
            {
                _game.OnGame(() => Microsoft.Devices.Sensors.Accelerometer.CurrentAcceleration = new Vector3(0, 0, -1));
                _game.GoHome();
            }
        }

        [Fact]
        public void Family206_TheTiltMazeIsPlayedToItsEndByTiltingTheBallToTheGoal()
        {
            var view = Play("Stage20631");
            try
            {
                _game.WaitUntil(() => MazeState(view) == "Playing", 15);
                var path = MazePath(view, _game.OnGame(() => ((Vector2)Field(view, "_endPosition")).ToSimUnits()), true);

                RollAlong(view, path);
                Assert.True(new[] { "ReachingEnd", "Ending", "Ended" }.Contains(_game.OnGame(() => MazeState(view))),
                    "The ball did not reach the goal; it is at " + _game.OnGame(() => Ball(view).Position) + ".");

                // The ball sinks into the goal and the level ends.
                AssertMovedOn(view);
            }
            finally
            {
                _game.OnGame(() => Microsoft.Devices.Sensors.Accelerometer.CurrentAcceleration = new Vector3(0, 0, -1));
                _game.GoHome();
            }
        }

        [Fact]
        public void Family206_ABallTiltedIntoAHoleRollsBackToTheStart()
        {
            var view = Play("Stage20631");
            try
            {
                _game.WaitUntil(() => MazeState(view) == "Playing", 15);
                var start = _game.OnGame(() => Ball(view).Position);
                var hole = _game.OnGame(() => ((List<Vector2>)Field(view, "_specialPositions"))[0].ToSimUnits());

                RollAlong(view, MazePath(view, hole, false));

                // The ball falls in: the maze starts again and the ball is carried back to the start.
                Assert.Contains(_game.OnGame(() => MazeState(view)), new[] { "Begin", "Starting" });
                _game.WaitUntil(() => MazeState(view) == "Playing", 15);
                Assert.True((_game.OnGame(() => Ball(view).Position) - start).Length() < 0.1f, "The ball is not back at the start.");
            }
            finally
            {
                _game.OnGame(() => Microsoft.Devices.Sensors.Accelerometer.CurrentAcceleration = new Vector3(0, 0, -1));
                _game.GoHome();
            }
        }

        #endregion
    }
}
