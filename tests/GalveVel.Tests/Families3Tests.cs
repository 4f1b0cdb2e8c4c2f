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

        [Fact]
        public void Family215bChainOfNumbersIsRebuiltByDraggingEachResultOntoItsSlot()
        {
            try
            {
                var view = Play("Stage21531");
                Assert.True(_game.OnGame(() => _game.IsActive("PlayView")));
                int total = _game.OnGame(() => Field<int>(view, "_totalMatches"));
                // The tutorial shows the first step until the child touches the screen.
                _game.WaitUntil(() => Field<object>(view, "_gameState").ToString() == "Tutorial", 20);
                _game.Tap(_game.OnGame(() => Field<List<Button>>(view, "_shadows")[0]));
                for (int guard = 0; guard < 40; guard++)
                {
                    _game.WaitUntil(() => Field<object>(view, "_gameState").ToString() == "Play" || Field<bool>(view, "_finished") || Field<object>(view, "_gameState").ToString() == "End", 8);
                    if (_game.OnGame(() => Field<object>(view, "_gameState").ToString()) != "Play")
                        break;
                    // The number the chain expects next, and the slot waiting for it.
                    var move = _game.OnGame(() =>
                    {
                        int current = Field<int>(view, "_currMatches");
                        int expected = Field<int[]>(view, "_operationChain")[current * 2];
                        var number = Field<List<Button>>(view, "_elements").First(b => b.IsVisible && b.Text == expected.ToString());
                        var slot = Field<List<Button>>(view, "_shadows").First(b => Convert.ToInt32(b.Tag) == current);
                        return Tuple.Create((GameControl)number, (GameControl)slot);
                    });
                    _game.Drag(At(move.Item1), At(move.Item2));
                    System.Threading.Thread.Sleep(300);
                    System.IO.File.AppendAllText("/tmp/fam3/diag215.txt", _game.OnGame(() => Field<object>(view, "_gameState") + " cur=" + Field<int>(view, "_currMatches") + " " + move.Item1.ID + "->" + move.Item2.ID + " " + move.Item1.Rectangle + "\n"));
                }
                Assert.Equal(total, _game.OnGame(() => Field<int>(view, "_currMatches")));
                WaitMovedOn("Stage21531");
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

        [Theory]
        [InlineData("Stage21531")]
        [InlineData("Stage21611")]
        [InlineData("Stage21811")]
        [InlineData("Stage21911")]
        [InlineData("Stage22011")]
        [InlineData("Stage22111")]
        [InlineData("Stage22211")]
        [InlineData("Stage22311")]
        public void Loads(string level)
        {
            try
            {
                var view = Play(level);
                System.Threading.Thread.Sleep(1500);
                Assert.True(_game.IsActive("PlayView"));
                System.IO.File.WriteAllText("/tmp/fam3/" + level + ".txt", _game.OnGame(() => string.Join("\n", view.UI.Controls.Select(c => c.ID + " " + c.GetType().Name + " " + c.Rectangle))));
            }
            finally { _game.GoHome(); }
        }
    }
}
