using System.Linq;
using System.Reflection;
using System.Threading;

using GalveVel.Core;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using GalveVel.Kids.View;
using Microsoft.Xna.Framework;
using Xunit;

namespace GalveVel.Tests
{
    [Collection("Running game")]
    public class Families4Tests
    {
        private readonly RunningGame _game;

        public Families4Tests(RunningGame game)
        {
            _game = game;
        }

        /// <summary>
        /// The chapters list is built when SectionView opens: tap Play on the main menu, then play
        /// the level from there.
        /// </summary>
        private PlayView Play(string level)
        {
            _game.GoHome();
            var play = _game.OnGame(() => _game.View("MainView").UI.Controls.First(c => c.ID == "PlayButton"));
            _game.Tap(play);
            _game.WaitUntil(() => _game.IsActive("SectionView"), 40);
            return _game.PlayLevel(level);
        }

        /// <summary>
        /// Waits until the program goes on from the level: its ending (VideoView) shows over it,
        /// or the next level or the ads view replaced it.
        /// </summary>
        private void WaitMovedOn(PlayView view, double seconds = 60)
        {
            try { _game.WaitUntil(() => !_game.Director.Views.Contains(view) || _game.Director.Views.Any(v => v.Name == "VideoView"), seconds); }
            catch (System.TimeoutException e) { throw new System.Exception("The level did not end: " + _game.OnGame(() => string.Join(" ", new[] { "_gameState", "_currPair", "_finished", "_currMatches", "_goalDelay", "_prevGoalStatus" }.Select(n => { try { return n + "=" + Field(view, n); } catch { return ""; } }))), e); }
        }

        [Fact]
        public void FamilyM01MemoryEndsWhenEveryPairIsTurned()
        {
            var view = Play("StageH0121");
            var cards = _game.OnGame(() => view.UI.Controls.OfType<Button>().Where(b => b.ID.EndsWith("card")).ToList());
            Assert.Equal(20, cards.Count);
            // The cards are shown, then turned face down.
            _game.WaitUntil(() => cards.All(c => c.OverlayColor == Color.Transparent), 20);
            Thread.Sleep(500);

            // Two cards of a pair share their tag; a card the child picks goes out of play at once.
            foreach (var pair in cards.GroupBy(c => (string)_game.OnGame(() => c.Tag)))
            {
                foreach (var card in pair)
                    for (int attempt = 0; attempt < 3 && _game.OnGame(() => card.IsEnabled); attempt++)
                    {
                        _game.Tap(card);
                        Thread.Sleep(200);
                    }
            }
            WaitMovedOn(view);
            _game.GoHome();
        }

        [Fact]
        public void Family224GuessingFiveWordsEndsTheLevel()
        {
            var view = Play("Stage22411");
            var keys = _game.OnGame(() => view.UI.Controls.OfType<Button>().Where(b => b.ID.EndsWith("_keyboard")).ToList());
            var slots = _game.OnGame(() => view.UI.Controls.OfType<Button>().Where(b => b.ID.EndsWith("_word")).ToList());
            Assert.Equal(26, keys.Count);

            for (int round = 0; round < 5; round++)
            {
                // A new word: the whole keyboard is back.
                try { _game.WaitUntil(() => keys.All(k => k.IsVisible && k.IsEnabled), 30); }
                catch (System.TimeoutException) { throw new System.Exception("No new word after round " + round + " " + _game.OnGame(() => Field(view, "_gameState") + " tr=" + Field(view, "_traslationCtrl") + " cl=" + Field(view, "_clonedKeyIDX") + " g=" + Field(view, "_currGuessIDX") + " word=" + string.Join("", slots.Where(w => w.IsVisible).Select(w => w.Text)) + " hidden=" + string.Join("", keys.Where(k => !k.IsVisible || !k.IsEnabled).Select(k => k.Text)))); }
                var letters = _game.OnGame(() => slots.Where(w => w.IsVisible).Select(w => w.Text).Distinct().ToList());
                foreach (var letter in letters)
                {
                    // A key that took the tap goes out of play at once; one that did not is tapped again.
                    var key = keys.Single(k => k.Text == letter);
                    for (int attempt = 0; attempt < 3 && _game.OnGame(() => key.IsEnabled); attempt++)
                    {
                        _game.Tap(key);
                        Thread.Sleep(200);
                    }
                }
            }
            WaitMovedOn(view);
            _game.GoHome();
        }

        [Fact]
        public void FamilyS01bStickersPlacedBeforeTheClockEndTheLevel()
        {
            var view = Play("StageI0171");
            var guess = _game.OnGame(() => view.UI.Controls.OfType<ButtonFrame>().Single(b => b.ID == "GuessImage"));
            var cells = _game.OnGame(() => view.UI.Controls.OfType<ButtonFrame>().Where(b => b.ID.EndsWith("Cell")).ToList());
            Assert.Equal(20, cells.Count);

            // Ten stickers placed end the round before the clock does; the last round ends the game.
            _game.WaitUntil(() => Field(view, "_gameState").ToString() == "Guess", 30);
            int placed = 0;
            while (placed < 10 && _game.OnGame(() => Field(view, "_gameState").ToString() == "Guess"))
            {
                string sticker = _game.OnGame(() => guess.Image);
                var target = _game.OnGame(() => cells.Single(c => c.Overlay == sticker));
                _game.Slide(_game.OnGame(() => GameUI.ToAbsolute(guess.Rectangle.Center)), _game.OnGame(() => GameUI.ToAbsolute(target.Rectangle.Center)));
                try
                {
                    _game.WaitUntil(() => guess.Image != sticker, 5);
                    placed++;
                }
                catch (System.TimeoutException) { }
            }
            Assert.True(placed > 0, "No sticker was placed on its card.");
            WaitMovedOn(view, 30);
            _game.GoHome();
        }

        private static object Field(object target, string name)
        {
            for (var t = target.GetType(); t != null; t = t.BaseType)
            {
                var f = t.GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);
                if (f != null)
                    return f.GetValue(target);
            }
            throw new System.MissingFieldException(target.GetType().Name, name);
        }

        /// <summary>
        /// The drum game: the kit plays a rhythm, then the child strikes the same drums in the same
        /// order (taps inside each drum's ellipse); a right rhythm plays the jingle and ends the level.
        /// </summary>
        private void PlayTheDrumRhythmBack(string level)
        {
            var view = Play(level);
            // A wrong drum replays the rhythm (the third wrong one ends the game all the same).
            for (int attempt = 0; attempt < 3 && _game.OnGame(() => _game.Director.Views.Contains(view) && !_game.Director.Views.Any(v => v.Name == "VideoView")); attempt++)
            {
            _game.WaitUntil(() => Field(view, "_gameState").ToString() == "Play" || Field(view, "_gameState").ToString() == "Jingle" || Field(view, "_gameState").ToString() == "End" || Field(view, "_nextState").ToString() == "Jingle", 60);
            if (_game.OnGame(() => Field(view, "_gameState").ToString() != "Play"))
                break;
            var strikes = _game.OnGame(() =>
            {
                var handlers = ((System.Collections.IEnumerable)Field(view, "_controlHandlers")).Cast<object>().ToList();
                // The drums' ellipses overlap and a tap goes to the first listed drum holding it:
                // strike each drum at a point of its own ellipse that no earlier drum covers.
                System.Func<object, Vector2, bool> holds = (h, p) => GalveVel.Core.Helpers.MathCommon.IsPointInsideEllipse(
                    p, (Vector2)Field(h, "EllipseCenter"), (float)Field(h, "EllipseW"), (float)Field(h, "EllipseH"));
                System.Func<object, Vector2> strikePoint = drum =>
                {
                    var c = (Vector2)Field(drum, "EllipseCenter");
                    float w = (float)Field(drum, "EllipseW"), hgt = (float)Field(drum, "EllipseH");
                    for (float r = 0; r < 1f; r += 0.1f)
                        for (int a = 0; a < 16; a++)
                        {
                            var p = c + new Vector2((float)System.Math.Cos(a * System.Math.PI / 8) * w * r, (float)System.Math.Sin(a * System.Math.PI / 8) * hgt * r);
                            if (handlers.First(h => holds(h, p)) == drum)
                                return p;
                        }
                    throw new System.Exception("No free point on drum " + Field(drum, "Tag"));
                };
                return ((System.Array)Field(view, "_sequence")).Cast<object>()
                    .Select(sound => strikePoint(handlers.First(h => (string)Field(h, "Tag") == (string)Field(sound, "Tag"))))
                    .ToList();
            });
            foreach (var at in strikes)
                _game.TapAt(at);
            Thread.Sleep(1000);
            }
            WaitMovedOn(view, 40);
            Assert.True(_game.OnGame(() => (int)Field(view, "_tryCount")) < 3, "The rhythm was never struck right.");
            _game.GoHome();
        }

        [Fact]
        public void FamilyI01lDrumRhythmPlayedBackEndsTheLevel()
        {
            PlayTheDrumRhythmBack("StageI01C1");
        }

        [Fact]
        public void FamilyL01bDrumRhythmPlayedBackEndsTheLevel()
        {
            PlayTheDrumRhythmBack("StageL0121");
        }

        [Fact]
        public void FamilyH01aShapeBoardIsReadyAfterItsTutorialAndPausesFromItsButton()
        {
            var view = Play("StageH0111");
            // The animated tutorial goes first; then the board takes shapes from the bottom strip.
            _game.WaitUntil(() => !view.UI.Controls.Any(c => c.ID == "TutorialPanel"), 40);
            Assert.Equal(19, _game.OnGame(() => view.UI.Controls.Count(c => c.ID.StartsWith("shapes_geo"))));
            // Every shape that stands inside the strip shows.
            var insideStrip = _game.OnGame(() =>
            {
                var strip = view.UI.Controls.Single(c => c.ID == "ShapesPalette").Rectangle;
                return view.UI.Controls.Where(c => c.ID.StartsWith("shapes_geo") && c.Left >= 0 && c.Left + c.Width <= strip.Width).Select(c => c.IsVisible).ToList();
            });
            Assert.NotEmpty(insideStrip);
            Assert.All(insideStrip, Assert.True);
            // A shape dragged from the strip onto the board is placed there as a copy; dragged back
            // onto the strip, the copy is thrown away.
            var placedShapes = (System.Collections.Generic.List<ButtonFrame>)Field(view, "_elements");
            // The strip's shapes stand inside it (their place is counted from the strip's corner);
            // the finger goes down on the part of the first shown one that is on the screen.
            var from = _game.OnGame(() =>
            {
                var strip = view.UI.Controls.Single(c => c.ID == "ShapesPalette").Rectangle;
                var shape = view.UI.Controls.Where(c => c.ID.StartsWith("shapes_geo") && c.IsVisible)
                    .Select(c => new RectangleF(c.Rectangle.X + strip.X, c.Rectangle.Y + strip.Y, c.Rectangle.Width, c.Rectangle.Height))
                    .First(r => r.X < GameUI.ReferenceWidth - 20);
                return GameUI.ToAbsolute(new Vector2((System.Math.Max(shape.X, 0) + System.Math.Min(shape.X + shape.Width, GameUI.ReferenceWidth)) / 2, shape.Center.Y));
            });
            var board = _game.OnGame(() => GameUI.ToAbsolute(new Vector2(GameUI.ReferenceWidth / 2, GameUI.ReferenceHeight / 3)));
            _game.Slide(from, board);
            var placed = _game.OnGame(() => placedShapes.SingleOrDefault());
            Assert.NotNull(placed);
            // It went up with the finger onto the board.
            Assert.True(_game.OnGame(() => Vector2.Distance(GameUI.ToAbsolute(placed.Rectangle.Center), board)) < 60);
            var onBoard = _game.OnGame(() => GameUI.ToAbsolute(placed.Rectangle.Center));
            _game.Slide(onBoard, new Vector2(onBoard.X, from.Y));
            _game.WaitUntil(() => placedShapes.Count == 0 && !view.UI.Controls.Contains(placed), 5);

            // The board is free play with no goal of its own; its pause button takes the child to
            // the pause menu (the level's next button shows there only with navigation buttons on).
            _game.Tap(_game.OnGame(() => view.UI.Controls.Single(c => c.ID == "BackButton")));
            _game.WaitUntil(() => _game.IsActive("PauseView"), 20);
            _game.GoHome();
        }

        /// <summary>
        /// FamilyI01m: the child holds the catcher and carries it under the flying items while the
        /// clock runs; on the scoreboard every caught item is dragged into its place, and with the
        /// last one the party plays and the level ends. (The held finger moves by relative steps:
        /// SDL under Xvfb does not see absolute pointer warps while the button is held, which is
        /// why the catcher and the scoreboard items never moved in earlier runs.)
        /// </summary>
        [Fact]
        public void FamilyI01mCaughtItemsDraggedIntoTheScoreboardEndTheLevel()
        {
            var view = Play("StageI01Z1");
            _game.WaitUntil(() => Field(view, "_gameState").ToString() == "PlayMatch", 40);
            var body = _game.OnGame(() => (GameControl)Field(view, "_catcherBody"));
            var items = typeof(RootStageI01m).GetField("_items", BindingFlags.Instance | BindingFlags.NonPublic);
            _game.Hold(_game.OnGame(() => GameUI.ToAbsolute(body.Rectangle.Center)));
            // The catcher's catch area is carried onto a flying item not yet caught, until three are.
            while (_game.OnGame(() => Field(view, "_gameState").ToString() == "PlayMatch" && (int)Field(view, "_score") < 3))
            {
                var target = _game.OnGame(() =>
                {
                    var live = ((System.Array)items.GetValue(view)).Cast<object>().Take((int)Field(view, "_currentItems"))
                        .FirstOrDefault(i => !(bool)i.GetType().GetField("PickedUp").GetValue(i));
                    if (live == null)
                        return (Vector2?)null;
                    var item = (GameControl)live.GetType().GetField("ImageFrame").GetValue(live);
                    var area = (RectangleF)Field(view, "_catcherAreaRectangle");
                    return GameUI.ToAbsolute(body.Rectangle.Center + item.Rectangle.Center - area.Center);
                });
                if (target != null)
                    _game.MoveHeld(target.Value);
                Thread.Sleep(60);
            }
            _game.Lift();
            int caught = _game.OnGame(() => (int)Field(view, "_score"));
            Assert.True(caught >= 3, "The catcher caught " + caught + " items.");

            // The clock ends the match; the scoreboard waits for every caught item.
            _game.WaitUntil(() => Field(view, "_gameState").ToString() == "Scoreboard", 60);
            var scoreboard = _game.OnGame(() => view.UI.Controls.Where(c => c.Tag == "CollectedItem").ToList());
            // Items flying into the catcher after the finger lifted count too.
            Assert.Equal(_game.OnGame(() => (int)Field(view, "_score")), scoreboard.Count);
            var zone = _game.OnGame(() => ((RectangleF[])Field(view, "_endBonusItemDestination"))[0].Center);
            var anchor = typeof(PlayView).GetMethod("GetAbsoluteFromAnchor", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(float), typeof(float) }, null);
            var place = _game.OnGame(() => (Vector2)anchor.Invoke(view, new object[] { zone.X, zone.Y }));
            // Items may lie on one another: the one on top under the finger is the one carried.
            for (int left = scoreboard.Count; left > 0; left--)
            {
                var item = _game.OnGame(() => view.UI.Controls.First(c => c.Tag == "CollectedItem"));
                _game.Slide(_game.OnGame(() => GameUI.ToAbsolute(item.Rectangle.Center)), place);
                _game.WaitUntil(() => view.UI.Controls.Count(c => c.Tag == "CollectedItem") == left - 1, 5);
            }
            WaitMovedOn(view);
            _game.GoHome();
        }
    }
}
