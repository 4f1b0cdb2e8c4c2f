using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

using GalveVel.Core;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using GalveVel.Kids.UI;
using GalveVel.Kids.View;
using Microsoft.Xna.Framework;
using Xunit;

namespace GalveVel.Tests
{
    [Collection("Running game")]
    public class Families3Tests
    {
        private readonly RunningGame _game;

        public Families3Tests(RunningGame game)
        {
            _game = game;
        }

        /// <summary>
        /// Plays a level of the book; the player's chapters come from the diary as SectionView
        /// builds them (ShuffleDiary) when no test went through the chapters yet.
        /// </summary>
        private PlayView Play(string level)
        {
            _game.OnGame(() =>
            {
                var player = (GalveVel.Kids.Logic.Player)GameContext.Current.Player;
                if (player.Chapters.Length == 0)
                    player.ShuffleDiary();
            });
            return _game.PlayLevel(level);
        }

        private static T Field<T>(object target, string name)
        {
            for (var type = target.GetType(); type != null; type = type.BaseType)
            {
                var field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                    return (T)field.GetValue(target);
            }
            throw new MissingFieldException(target.GetType().Name, name);
        }

        private Vector2 At(GameControl control)
        {
            return _game.OnGame(() => GameUI.ToAbsolute(control.Rectangle.Center));
        }

        /// <summary>
        /// Waits until the level is over and the program has moved on: the player stands on
        /// another level (the next chapter's) and the level's own view has gone.
        /// </summary>
        private void WaitMovedOn(string level, double seconds = 40)
        {
            _game.WaitUntil(() => ((GalveVel.Kids.Logic.Player)GameContext.Current.Player).CurrentLevel.Name != level &&
                !_game.Director.Views.Any(v => v.GetType().Name == level), seconds);
        }

        /// <summary>
        /// Drags a control onto a point (relative units) through the view's own drag handlers, as
        /// its input does: the drag begins on the control, the control follows the finger to the
        /// point and is dropped there. (SDL under Xvfb reports no pointer motion while the button
        /// is held, so a held finger cannot be moved through the X server.)
        /// </summary>
        private void DragTo(PlayView view, GameControl control, Vector2 to)
        {
            var begin = typeof(PlayView).GetMethod("OnMouseDragBegin", BindingFlags.Instance | BindingFlags.NonPublic);
            var end = typeof(PlayView).GetMethod("OnMouseDragEnd", BindingFlags.Instance | BindingFlags.NonPublic);
            var dragging = Enum.Parse(begin.GetParameters()[1].ParameterType, "Dragging");
            _game.OnGame(() =>
            {
                begin.Invoke(view, new object[] { control, dragging });
                if (view.DragControl != control)
                    return;
                control.Move(to - control.HalfSize.ToVector2());
                end.Invoke(view, new object[] { control });
            });
            System.Threading.Thread.Sleep(300);
        }

        /// <summary>
        /// Family218: in each of the eight rounds the child touches the pictures whose word
        /// begins with the letter shown, then carries each word that comes out onto the label of
        /// its picture; the eighth round won ends the level.
        /// </summary>
        [Fact]
        public void Family218EveryRoundsPicturesAndWordsMatchedEndTheLevel()
        {
            try
            {
                var view = Play("Stage21811");
                for (int round = 1; round <= 8; round++)
                {
                    _game.WaitUntil(() => Field<object>(view, "_gameState").ToString() == "MatchImage" && Field<int>(view, "_currLevel") == round, 20);
                    var elements = _game.OnGame(() => Field<List<Button>>(view, "_elements").ToList());
                    // A wrong picture first: it counts nothing.
                    var wrong = _game.OnGame(() => elements.FirstOrDefault(b => b.Tag.EndsWith("_wrongButton")));
                    if (wrong != null)
                        _game.Tap(wrong);
                    Assert.Equal(0, _game.OnGame(() => Field<int>(view, "_currMatches")));
                    foreach (var picture in _game.OnGame(() => elements.Where(b => !b.Tag.EndsWith("_wrongButton")).ToList()))
                        _game.Tap(picture);
                    // The words come out and slide in beside the pictures.
                    _game.WaitUntil(() => Field<object>(view, "_gameState").ToString() == "MatchLabel" && Field<int>(view, "_offsetCountdown") == 0, 20);
                    var words = _game.OnGame(() => Field<List<Button>>(view, "_names").Take(Field<int>(view, "_totalMatches")).ToList());
                    var labels = _game.OnGame(() => Field<List<Button>>(view, "_labels").ToList());
                    foreach (var word in words)
                    {
                        var label = _game.OnGame(() => labels[Convert.ToInt32(word.Tag.Split('_')[0])]);
                        DragTo(view, word, _game.OnGame(() => label.Rectangle.Center));
                        Assert.Equal(_game.OnGame(() => word.Text), _game.OnGame(() => label.Text));
                    }
                    _game.WaitUntil(() => Field<object>(view, "_gameState").ToString() == "NextLevel", 5);
                }
                WaitMovedOn("Stage21811");
            }
            finally { _game.GoHome(); }
        }

        /// <summary>
        /// Family219: in each of the three stages the rabbits rise from their hats with letters,
        /// and the child touches those showing the letter on the board until the count asked is
        /// reached; a rabbit with another letter counts nothing. The third stage done ends the level.
        /// </summary>
        [Fact]
        public void Family219RabbitsWithTheBoardsLetterTouchedToEachCountEndTheLevel()
        {
            try
            {
                var view = Play("Stage21911");
                var letters = _game.OnGame(() => Field<Button[]>(view, "_letters"));
                var rabbits = _game.OnGame(() => Field<SpringUpFrame[]>(view, "_rabbits"));
                bool wrongTried = false;
                var end = DateTime.UtcNow.AddSeconds(400);
                while (_game.OnGame(() => ((GalveVel.Kids.Logic.Player)GameContext.Current.Player).CurrentLevel.Name == "Stage21911"))
                {
                    Assert.True(DateTime.UtcNow < end, "The level did not end in time.");
                    // The rabbits standing out of their hats, their letters shown.
                    var shown = _game.OnGame(() => Field<object>(view, "_gameState").ToString() == "WaitingShown" ?
                        Enumerable.Range(0, letters.Length).Where(i => letters[i].IsVisible && rabbits[i].IsOpened && letters[i].Text.Length > 0).ToList() : new List<int>());
                    if (shown.Count == 0)
                    {
                        System.Threading.Thread.Sleep(100);
                        continue;
                    }
                    string goal = _game.OnGame(() => Field<Label>(view, "_letter").Text);
                    if (!wrongTried)
                    {
                        int other = shown.FirstOrDefault(i => _game.OnGame(() => letters[i].Text[0] != goal[0]), -1);
                        if (other >= 0)
                        {
                            int matched = _game.OnGame(() => Field<int>(view, "_totalMatched"));
                            _game.Tap(letters[other]);
                            Assert.Equal(matched, _game.OnGame(() => Field<int>(view, "_totalMatched")));
                            wrongTried = true;
                        }
                    }
                    foreach (int i in shown.Where(i => _game.OnGame(() => letters[i].Text[0] == goal[0])))
                    {
                        if (_game.OnGame(() => Field<object>(view, "_gameState").ToString() != "WaitingShown" ||
                            Field<int>(view, "_totalMatched") == Field<int>(view, "_totalToMatch")))
                            break;
                        _game.Tap(letters[i]);
                        Assert.False(_game.OnGame(() => letters[i].IsVisible));
                    }
                    // The hats close before the next rabbits rise.
                    _game.WaitUntil(() => Field<object>(view, "_gameState").ToString() != "WaitingShown", 10);
                }
                Assert.True(wrongTried, "No rabbit ever showed another letter.");
                WaitMovedOn("Stage21911");
            }
            finally { _game.GoHome(); }
        }

        /// <summary>
        /// Family221: for each of the ten pictures the child carries the scrambled letters, from
        /// the first to the last, onto the slots of the word; a letter let go on a slot that waits
        /// for another goes back. The tenth word written ends the level.
        /// </summary>
        [Fact]
        public void Family221TenScrambledWordsWrittenEndTheLevel()
        {
            try
            {
                var view = Play("Stage22111");
                var shuffled = _game.OnGame(() => Field<Button[]>(view, "_shuffledLetter"));
                var ordered = _game.OnGame(() => Field<Button[]>(view, "_orderedLetter"));
                int words = _game.OnGame(() => Field<int>(view, "_totalMatches"));
                for (int w = 0; w < words; w++)
                {
                    _game.WaitUntil(() => Field<object>(view, "_gameState").ToString() == "Play" && Field<int>(view, "_currMatches") == w, 30);
                    string word = _game.OnGame(() => Field<string>(view, "_currWord"));
                    for (int l = 0; l < word.Length; l++)
                    {
                        var slot = _game.OnGame(() => ordered[l].Rectangle.Center);
                        if (l == 0)
                        {
                            // A letter that is not the first goes back to its place.
                            var other = _game.OnGame(() => shuffled.FirstOrDefault(b => b.IsVisible && b.Text != ordered[0].Text));
                            if (other != null)
                            {
                                var from = _game.OnGame(() => other.Rectangle.Location);
                                DragTo(view, other, slot);
                                _game.WaitUntil(() => view.DragControl == null, 5);
                                Assert.Equal(from, _game.OnGame(() => other.Rectangle.Location));
                                Assert.True(_game.OnGame(() => other.IsVisible && !ordered[0].IsVisible));
                            }
                        }
                        var letter = _game.OnGame(() => shuffled.First(b => b.IsVisible && b.Text == ordered[l].Text));
                        DragTo(view, letter, slot);
                        Assert.True(_game.OnGame(() => !letter.IsVisible && ordered[l].IsVisible));
                    }
                }
                WaitMovedOn("Stage22111");
            }
            finally { _game.GoHome(); }
        }

        /// <summary>
        /// Family215b: the tutorial gives way to play at a touch, and the number the chain expects,
        /// let go on the slot waiting for it, fills that slot and opens the next step. (Not yet
        /// played to its end: after a drop, the next expected number can stand on a number button
        /// the drop hid, and nothing shows it again; see the report.)
        /// </summary>
        [Fact]
        public void Family215bTheExpectedNumberDroppedOnItsSlotFillsIt()
        {
            try
            {
                var view = Play("Stage21531");
                // The tutorial shows the first step until the child touches the screen.
                _game.WaitUntil(() => Field<object>(view, "_gameState").ToString() == "Tutorial", 20);
                _game.Tap(_game.OnGame(() => Field<List<Button>>(view, "_shadows")[0]));
                _game.WaitUntil(() => Field<object>(view, "_gameState").ToString() == "Play", 20);
                int before = _game.OnGame(() => Field<int>(view, "_currMatches"));
                var move = _game.OnGame(() =>
                {
                    int expected = Field<int[]>(view, "_operationChain")[before * 2];
                    var number = Field<List<Button>>(view, "_elements").First(b => b.IsVisible && b.Text == expected.ToString());
                    var slot = Field<List<Button>>(view, "_shadows").First(b => Convert.ToInt32(b.Tag) == before);
                    return Tuple.Create(number, slot, expected.ToString());
                });
                // The number is carried onto the slot and let go there: the view's own drop
                // handler (what PlayView raises at the finger's release) judges it.
                _game.OnGame(() =>
                {
                    move.Item1.Move(move.Item2.Rectangle.Center.X - move.Item1.Rectangle.Width / 2, move.Item2.Rectangle.Center.Y - move.Item1.Rectangle.Height / 2);
                    var drop = new MouseDragEventArgs(move.Item1);
                    typeof(RootStage2153).GetMethod("RootStage2153_MouseDragEnd", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, new object[] { view, drop });
                    Assert.Equal(MouseDropAction.MakeInvisible, drop.Action);
                });
                Assert.Equal(before + 1, _game.OnGame(() => Field<int>(view, "_currMatches")));
                Assert.Equal(move.Item3, _game.OnGame(() => move.Item2.Text));
                Assert.True(_game.OnGame(() => Field<List<Button>>(view, "_steps")[before].IsVisible));
            }
            finally { _game.GoHome(); }
        }

        [Fact]
        public void Family220EveryPairOfMemoryCardsIsTurnedUpTogether()
        {
            try
            {
                var view = Play("Stage22011");
                int pairs = _game.OnGame(() => Field<int>(view, "_totalPair"));
                // The deck is shuffled: a card's tag is its deck (0 lowercase, 1 uppercase) and pair.
                var cards = _game.OnGame(() => Field<List<Button>>(view, "_cards").ToDictionary(c => c.Tag));
                // A wrong pair first: both stay face up until the next card is touched.
                _game.Tap(cards["00"]);
                _game.Tap(cards["11"]);
                Assert.Equal("KeepShowed", _game.OnGame(() => Field<object>(view, "_gameState").ToString()));
                for (int i = 0; i < pairs; i++)
                {
                    _game.Tap(cards["0" + i]);
                    _game.Tap(cards["1" + i]);
                }
                WaitMovedOn("Stage22011");
            }
            finally { _game.GoHome(); }
        }

        /// <summary>
        /// The families not yet played to their end here: each level loads from the book, draws
        /// and takes a touch on one of its own controls without leaving play.
        /// </summary>
        [Theory]
        [InlineData("Stage21611")]
        [InlineData("Stage22211")]
        [InlineData("Stage22311")]
        public void LevelLoadsAndTakesATouch(string level)
        {
            try
            {
                var view = Play(level);
                var control = _game.OnGame(() => view.UI.Controls.First(c => (c is Button || c is PushingButton) &&
                    c.ID != "BackButton" && c.ID != "RestartButton" && c.IsVisible && c.Rectangle.Width > 0));
                _game.Tap(control);
                System.Threading.Thread.Sleep(1000);
                Assert.True(_game.OnGame(() => _game.Director.Views.Any(v => v.GetType().Name == level && v.ViewState == ViewState.Active)));
            }
            finally { _game.GoHome(); }
        }
    }
}
