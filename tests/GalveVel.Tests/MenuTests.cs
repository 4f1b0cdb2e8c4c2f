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

        [Fact]
        public void ControlsAreSizedByTheirImageKeepingItsShapeWithinTheCaps()
        {
            var play = _game.OnGame(() => _game.View("MainView").UI.Controls.First(c => c.ID == "PlayButton"));
            var image = _game.OnGame(() => GameContext.Current.Resources.GetXTexture("image_puzzle").Rectangle);
            Assert.Equal(image.Width * 1.10f, _game.OnGame(() => play.Width), 2);
            Assert.Equal(image.Height * 1.10f, _game.OnGame(() => play.Height), 2);

            var frame = _game.OnGame(() =>
            {
                var f = new ImageFrame { Image = "image_puzzle" };
                f.AdjustSizeByImage(2f, image.Width / 2f);
                return f;
            });
            Assert.Equal(image.Width / 2f, _game.OnGame(() => frame.Width), 2);
            Assert.Equal(image.Height / 2f, _game.OnGame(() => frame.Height), 2);
        }
    }
}
