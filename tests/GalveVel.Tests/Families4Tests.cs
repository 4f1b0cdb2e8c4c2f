using System.Linq;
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
            _game.WaitUntil(() => _game.IsActive("SectionView"));
            return _game.PlayLevel(level);
        }

        [Theory]
        [InlineData("Stage22411")]
        [InlineData("StageH0111")]
        [InlineData("StageI01C1")]
        [InlineData("StageI01Z1")]
        [InlineData("StageL0121")]
        [InlineData("StageH0121")]
        [InlineData("StageI0171")]
        public void Loads(string level)
        {
            var view = Play(level);
            Thread.Sleep(8000);
            Assert.True(_game.IsActive("PlayView"));
            _game.GoHome();
        }
    }
}
