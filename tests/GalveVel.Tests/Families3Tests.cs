using System.Linq;

using GalveVel.Core;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using GalveVel.Kids.View;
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
