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
        /// Drags a control onto a point with a sliding finger, through the view's own input,
        /// and waits until the view has let it go.
        /// </summary>
        private void DragTo(PlayView view, GameControl control, Vector2 to)
        {
            _game.Slide(At(control), to);
            _game.WaitUntil(() => Field<object>(view, "_dragDropState").ToString() == "Inactive", 5);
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
                        DragTo(view, word, At(label));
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
                        // The letter touched goes, unless the hats closed under a slow finger.
                        Assert.True(_game.OnGame(() => !letters[i].IsVisible || Field<object>(view, "_gameState").ToString() != "WaitingShown"));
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
                        var slot = At(ordered[l]);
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
        /// Family215b: the tutorial gives way to play at a touch; the child drags, step after step,
        /// the number the chain expects from the shown numbers onto the slot waiting for it, each
        /// slot taking its number and opening the next step, until the chain is whole, the picture
        /// complete and the program moves on.
        /// </summary>
        [Fact]
        public void Family215bTheChainOfNumbersBuiltStepByStepEndsTheLevel()
        {
            try
            {
                var view = Play("Stage21531");
                // The tutorial shows the first step until the child touches the screen.
                _game.WaitUntil(() => Field<object>(view, "_gameState").ToString() == "Tutorial", 20);
                _game.Tap(_game.OnGame(() => Field<List<Button>>(view, "_shadows")[0]));
                _game.WaitUntil(() => Field<object>(view, "_gameState").ToString() == "Play", 20);
                int total = _game.OnGame(() => Field<int>(view, "_totalMatches"));
                for (int slot = _game.OnGame(() => Field<int>(view, "_currMatches")); slot < total; slot++)
                {
                    var move = _game.OnGame(() =>
                    {
                        string expected = Field<int[]>(view, "_operationChain")[slot * 2].ToString();
                        // The child sees the numbers on screen: the expected one must be among them.
                        var number = Field<List<Button>>(view, "_elements").Single(b => b.IsVisible && b.Text == expected);
                        var target = Field<List<Button>>(view, "_shadows").Single(b => Convert.ToInt32(b.Tag) == slot);
                        Assert.True(target.IsVisible);
                        return Tuple.Create(number, target, expected);
                    });
                    DragTo(view, move.Item1, At(move.Item2));
                    Assert.Equal(move.Item3, _game.OnGame(() => move.Item2.Text));
                    Assert.Equal(slot + 1, _game.OnGame(() => Field<int>(view, "_currMatches")));
                }
                Assert.Equal("End", _game.OnGame(() => Field<object>(view, "_gameState").ToString()));
                WaitMovedOn("Stage21531");
            }
            finally { _game.GoHome(); }
        }

        /// <summary>
        /// Family216: each parcel falls from the funnel; the child touches the button under the bin
        /// it belongs to, which sets the pipe's doors and pushes the parcel along them, and the
        /// parcel rolls down the pipes into that bin. A parcel sent to another bin counts for
        /// nothing; seven parcels in their own bins end the level and the program moves on.
        /// </summary>
        [Fact]
        public void Family216EveryParcelSentToItsOwnBinEndsTheLevel()
        {
            try
            {
                var view = Play("Stage21611");
                var parcel = _game.OnGame(() => Field<object>(view, "_object"));
                var buttons = _game.OnGame(() => Field<PushingButton[]>(view, "_buttons"));
                int toComplete = _game.OnGame(() => Field<int>(view, "_totalItemsToComplete"));
                for (int sent = 0; _game.OnGame(() => Field<int>(view, "_correctItemsCount")) < toComplete; sent++)
                {
                    Assert.True(sent < toComplete + 3, "The parcels did not reach their bins.");
                    // A new parcel stands in the funnel, waiting for its route.
                    _game.WaitUntil(() => Field<float>(view, "_waitToSpawnItem") > 1e6f && !Field<bool>(view, "_itemSelected"), 20);
                    int bin = _game.OnGame(() => Field<int>(parcel, "containerIdx"));
                    int correct = _game.OnGame(() => Field<int>(view, "_correctItemsCount"));
                    int delivered = _game.OnGame(() => Field<int>(view, "_totalItemsCount"));
                    // The first parcel goes to the wrong bin: it is delivered but not counted.
                    int route = sent == 0 ? (bin + 1) % buttons.Length : bin;
                    _game.Tap(buttons[route]);
                    _game.WaitUntil(() => Field<int>(view, "_totalItemsCount") == delivered + 1, 30);
                    Assert.Equal(route == bin ? correct + 1 : correct, _game.OnGame(() => Field<int>(view, "_correctItemsCount")));
                }
                WaitMovedOn("Stage21611");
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
    }
}
