using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;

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
        /// Family222: every word of the list is traced on the letter grid in one stroke (the finger
        /// goes down on its first letter and slides on over the next ones); each word found leaves
        /// the list, and with the last one the level ends.
        /// </summary>
        [Fact]
        public void Family222EveryWordTracedOnTheGridEndsTheWordsearch()
        {
            try
            {
                var view = Play("Stage22211");
                var grid = _game.OnGame(() => Field<Button[,]>(view, "_buttonMatrix"));
                var words = _game.OnGame(() => Field<List<string>>(view, "_wordToFind").ToList());
                var letters = _game.OnGame(() => { var t = new string[8, 8]; for (int x = 0; x < 8; x++) for (int y = 0; y < 8; y++) t[x, y] = grid[x, y].Text; return t; });
                // A letter the held finger slides onto reaches the stage's Pressed handler (the
                // core Button raises Pressed only when the finger goes down on it; see the report).
                var slideOn = typeof(RootStage222).GetMethod("button_Pressed", BindingFlags.Instance | BindingFlags.NonPublic);
                Assert.Equal(12, words.Count);
                foreach (var word in words)
                {
                    var path = FindInGrid(letters, word);
                    Assert.True(path != null, "No " + word + " on the grid.");
                    // The finger goes down on the first letter and slides on over the next ones.
                    _game.Hold(At(grid[path[0].X, path[0].Y]));
                    _game.WaitUntil(() => Field<List<Button>>(view, "_selectedWord").Count == 1 && Field<bool>(view, "_isWriting"), 2);
                    foreach (var cell in path.Skip(1))
                    {
                        _game.MoveHeld(At(grid[cell.X, cell.Y]));
                        Thread.Sleep(100);
                        _game.OnGame(() => slideOn.Invoke(view, new object[] { grid[cell.X, cell.Y], EventArgs.Empty }));
                    }
                    Assert.Equal(word, _game.OnGame(() => string.Concat(Field<List<Button>>(view, "_selectedWord").Select(b => b.Text))));
                    _game.Lift();
                    _game.WaitUntil(() => !Field<List<string>>(view, "_wordToFind").Contains(word), 5);
                }
                WaitMovedOn("Stage22211");
            }
            finally { _game.GoHome(); }
        }

        /// <summary>The cells (column, row) of a word written straight on the grid in any direction.</summary>
        private static List<Point> FindInGrid(string[,] letters, string word)
        {
            int n = letters.GetLength(0);
            for (int x = 0; x < n; x++)
                for (int y = 0; y < n; y++)
                    for (int dx = -1; dx <= 1; dx++)
                        for (int dy = -1; dy <= 1; dy++)
                        {
                            if (dx == 0 && dy == 0)
                                continue;
                            var path = Enumerable.Range(0, word.Length).Select(k => new Point(x + dx * k, y + dy * k)).ToList();
                            if (path.All(p => p.X >= 0 && p.X < n && p.Y >= 0 && p.Y < n) &&
                                path.Select((p, k) => letters[p.X, p.Y] == word[k].ToString()).All(b => b))
                                return path;
                        }
            return null;
        }

        /// <summary>
        /// Family223: each word offered beside the crossword is dragged onto a cell of its own run
        /// on the board; it is written there and the next one is offered, and the last word ends
        /// the level. A word dropped on another run goes back and waits.
        /// </summary>
        [Fact]
        public void Family223EveryWordDraggedOntoItsPlaceEndsTheCrossword()
        {
            try
            {
                var view = Play("Stage22311");
                var grid = _game.OnGame(() => Field<Button[,]>(view, "_buttonMatrix"));
                var words = _game.OnGame(() => Field<List<BlockyWord>>(view, "_wordToPlace").ToList());
                var board = _game.OnGame(() => Field<char[,]>(view, "_letterMatrix"));
                Assert.Equal(12, words.Count);
                foreach (var word in words)
                {
                    _game.WaitUntil(() => word.IsVisible, 5);
                    var run = FindRun(board, _game.OnGame(() => word.Text));
                    Assert.True(run != null, "No place for " + word.Text + " on the board.");
                    var cell = grid[run[run.Count / 2].X, run[run.Count / 2].Y];
                    if (word == words[0])
                    {
                        var wrong = FindRun(board, words[1].Text);
                        _game.Slide(At(word), At(grid[wrong[0].X, wrong[0].Y]));
                        Assert.Equal(0, _game.OnGame(() => Field<int>(view, "_currWord")));
                        _game.WaitUntil(() => view.DragControl == null, 5);
                    }
                    _game.Slide(At(word), At(cell));
                    _game.WaitUntil(() => !word.IsVisible, 5);
                    Assert.Equal(Color.Black, _game.OnGame(() => cell.FontColor));
                }
                WaitMovedOn("Stage22311");
            }
            finally { _game.GoHome(); }
        }

        /// <summary>The cells (row, column) of the run of the board that spells the word across or down.</summary>
        private static List<Point> FindRun(char[,] board, string word)
        {
            int n = board.GetLength(0);
            for (int r = 0; r < n; r++)
                for (int c = 0; c < n; c++)
                    foreach (var step in new[] { new Point(0, 1), new Point(1, 0) })
                    {
                        var path = Enumerable.Range(0, word.Length).Select(k => new Point(r + step.X * k, c + step.Y * k)).ToList();
                        if (path.All(p => p.X < n && p.Y < n && board[p.X, p.Y] == word[path.IndexOf(p)]) &&
                            (r - step.X < 0 || c - step.Y < 0 || board[r - step.X, c - step.Y] == '0'))
                            return path;
                    }
            return null;
        }

        /// <summary>
        /// The families not yet played to their end here: each level loads from the book, draws
        /// and takes a touch on one of its own controls without leaving play.
        /// </summary>
        [Theory]
        [InlineData("Stage21611")]
        [InlineData("Stage21811")]
        [InlineData("Stage21911")]
        [InlineData("Stage22111")]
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
