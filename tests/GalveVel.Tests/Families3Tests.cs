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
        /// Drags a control onto a point through the view's own drag handlers, as its input would:
        /// the drag begins on the control, the control follows the finger to the point and is let
        /// go there. (SDL under Xvfb reports no pointer motion while the button is held.)
        /// </summary>
        private void DragTo(PlayView view, GameControl control, Vector2 to)
        {
            var begin = typeof(PlayView).GetMethod("OnMouseDragBegin", BindingFlags.Instance | BindingFlags.NonPublic);
            var end = typeof(PlayView).GetMethod("OnMouseDragEnd", BindingFlags.Instance | BindingFlags.NonPublic);
            var dragging = Enum.Parse(begin.GetParameters()[1].ParameterType, "Dragging");
            _game.OnGame(() =>
            {
                begin.Invoke(view, new object[] { control, dragging });
                Assert.Same(control, view.DragControl);
                control.Move(GameUI.ToRelative(to) - control.HalfSize.ToVector2());
                end.Invoke(view, new object[] { control });
            });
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
        /// The families not yet played to their end here: each level loads from the book, draws
        /// and takes a touch on one of its own controls without leaving play.
        /// </summary>
        [Theory]
        [InlineData("Stage21811")]
        [InlineData("Stage21911")]
        [InlineData("Stage22111")]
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
