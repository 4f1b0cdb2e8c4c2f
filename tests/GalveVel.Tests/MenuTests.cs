using System.Linq;

using GalveVel.Core;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using GalveVel.Kids.Logic;
using Xunit;

namespace GalveVel.Tests
{
    [Collection("Running game")]
    public class MenuTests
    {
        private readonly RunningGame _game;

        public MenuTests(RunningGame game)
        {
            _game = game;
        }

        [Fact]
        public void PlayOpensTheChaptersAndALevelOfTheBookStarts()
        {
            var play = _game.OnGame(() => _game.View("MainView").UI.Controls.First(c => c.ID == "PlayButton"));
            _game.Tap(play);
            _game.WaitUntil(() => _game.Director.Views.Any(v => v.Name == "SectionView" && v.ViewState == ViewState.Active));

            var preview = _game.OnGame(() => _game.View("SectionView").UI.Controls.First(c => c.ID == "Preview0"));
            _game.Tap(preview);
            _game.WaitUntil(() => _game.Director.Views.Any(v => v.Name == "PlayView" && v.ViewState == ViewState.Active), 40);

            var player = _game.OnGame(() => (Player)GameContext.Current.Player);
            Assert.Equal("StageP0212", _game.OnGame(() => player.CurrentLevel.Name));
            Assert.Equal("StageP0212", _game.OnGame(() => _game.View("PlayView").GetType().Name));
            _game.GoHome();
        }
    }
}
