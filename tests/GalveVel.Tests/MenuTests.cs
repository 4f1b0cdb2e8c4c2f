/*
 * Drives the running game from the main menu's play button into the chapters view and checks that
 * touching a level thumbnail starts that level, both directly and after sliding the thumbnail
 * strip. It also checks how controls size themselves from their image. Reads of views and controls
 * go through _game.OnGame, which runs them on the game's UI thread. Touches go through the X
 * pointer, and WaitUntil then polls frame after frame for the view change they cause. Each test
 * ends with GoHome, so the next test on the shared RunningGame starts from the main menu.
 */
using System.Linq;

using GalveVel.Core;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using GalveVel.Kids.Logic;
using Microsoft.Xna.Framework;
using Xunit;

namespace GalveVel.Tests
{
    /// <summary>
    /// Every class of this collection shares one RunningGame, and its tests run one after another,
    /// never in parallel.
    /// </summary>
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
            // The lookup runs inside the game loop because the views and their controls belong to
            // the game's thread.
            var play = _game.OnGame(() => _game.View("MainView").UI.Controls.First(c => c.ID == "PlayButton"));
            _game.Tap(play);
            // Tap returns once press and lift are sent, but the view only changes on later frames,
            // so the test polls for it.
            _game.WaitUntil(() => _game.Director.Views.Any(v => v.Name == "SectionView" && v.ViewState == ViewState.Active));

            var preview = _game.OnGame(() => _game.View("SectionView").UI.Controls.First(c => c.ID == "Preview0"));
            _game.Tap(preview);
            // Loading a level's view takes longer than the default 20 seconds, hence the limit of
            // 40.
            _game.WaitUntil(() => _game.Director.Views.Any(v => v.Name == "PlayView" && v.ViewState == ViewState.Active), 40);

            var player = _game.OnGame(() => (Player)GameContext.Current.Player);
            Assert.Equal("StageP0212", _game.OnGame(() => player.CurrentLevel.Name));
            // The play view's runtime type carries the level's name, so both checks expect the
            // same string.
            Assert.Equal("StageP0212", _game.OnGame(() => _game.View("PlayView").GetType().Name));
            _game.GoHome();
        }

        /// <summary>
        /// The chapters view's strip of level thumbnails: each is sized by its image, the middle one
        /// grown by the strip's Scale and whole on the screen; touching one starts its level, and so
        /// does touching one that a drag of the strip brought in.
        /// </summary>
        [Fact]
        public void ALevelIsPickedFromTheThumbnailsOfTheChaptersByTouchAndAfterDraggingTheStrip()
        {
            var carousel = OpenChaptersCarousel();
            var image = _game.OnGame(() => GameContext.Current.Resources.GetXTexture("image_level_111").Rectangle);
            // The first item is the middle one when the view opens, and it only reaches image
            // width times Scale on a later frame; the wait polls for exact equality.
            _game.WaitUntil(() => carousel.Controls[0].Width == image.Width * carousel.Scale);
            // Item rectangles are relative to the carousel, so the carousel's top is added before
            // comparing with the reference screen height.
            Assert.True(_game.OnGame(() => carousel.Rectangle.Top + carousel.Controls[0].Rectangle.Bottom <= GameUI.ReferenceHeight));
            // Item 1 is not in the middle, so it keeps its image's height, compared to two decimal
            // places.
            Assert.Equal(image.Height, _game.OnGame(() => carousel.Controls[1].Height), 2);

            PickLevel(carousel, 1);
            _game.GoHome();

            // The chapters view was left by GoHome, so the carousel is opened again from the main
            // menu.
            carousel = OpenChaptersCarousel();
            var strip = ItemPoint(carousel, 0);
            Assert.False(_game.OnGame(() => carousel.Controls[5].IsVisible));
            // Sliding left by three and a half item widths pulls later items in. ToAbsolute(x,
            // 0).X turns that reference-unit width into back-buffer pixels, which Slide expects.
            _game.Slide(strip, strip - new Vector2(_game.OnGame(() => GameUI.ToAbsolute(carousel.Controls[1].Width * 3.5f, 0).X), 0));
            // After the slide, item 3 stands in the middle (grown by Scale) and item 5 has come
            // into view.
            _game.WaitUntil(() => carousel.Controls[5].IsVisible && carousel.Controls[3].Width == image.Width * carousel.Scale);
            PickLevel(carousel, 5);
            _game.GoHome();
        }

        /// <summary>
        /// Assumes the main menu is active. It taps play, waits for the chapters view and returns
        /// its first carousel.
        /// </summary>
        private GalveVel.Kids.UI.Carousel OpenChaptersCarousel()
        {
            _game.Tap(_game.OnGame(() => _game.View("MainView").UI.Controls.First(c => c.ID == "PlayButton")));
            _game.WaitUntil(() => _game.IsActive("SectionView"));
            return (GalveVel.Kids.UI.Carousel)_game.OnGame(() => _game.View("SectionView").UI.Controls.First(c => c.ID == "Carousel0"));
        }

        private void PickLevel(GalveVel.Kids.UI.Carousel carousel, int index)
        {
            // The item is read before the tap, while the chapters view that holds it is still the
            // active one.
            var item = _game.OnGame(() => carousel.Controls[index]);
            _game.TapAt(ItemPoint(carousel, index));
            _game.WaitUntil(() => _game.IsActive("PlayView"), 40);
            // Item IDs are level names, so the started level and the play view's type must both
            // match the tapped item.
            Assert.Equal(item.ID, _game.OnGame(() => ((Player)GameContext.Current.Player).CurrentLevel.Name));
            Assert.Equal(item.ID, _game.OnGame(() => _game.View("PlayView").GetType().Name));
        }

        /// <summary>The centre of a carousel's item on the screen (back-buffer pixels).</summary>
        private Vector2 ItemPoint(GalveVel.Kids.UI.Carousel carousel, int index)
        {
            // Item centres are relative to the carousel, so its left and top are added, and
            // ToAbsolute maps reference units to the back-buffer pixels that TapAt takes.
            return _game.OnGame(() => GameUI.ToAbsolute(carousel.Rectangle.Left + carousel.Controls[index].Rectangle.Center.X,
                                                         carousel.Rectangle.Top + carousel.Controls[index].Rectangle.Center.Y));
        }

        [Fact]
        public void ControlsAreSizedByTheirImageKeepingItsShapeWithinTheCaps()
        {
            var play = _game.OnGame(() => _game.View("MainView").UI.Controls.First(c => c.ID == "PlayButton"));
            var image = _game.OnGame(() => GameContext.Current.Resources.GetXTexture("image_puzzle").Rectangle);
            // The play button is 1.10 times its image in both directions.
            Assert.Equal(image.Width * 1.10f, _game.OnGame(() => play.Width), 2);
            Assert.Equal(image.Height * 1.10f, _game.OnGame(() => play.Height), 2);

            // The frame is built on the game thread, like every other read of game objects here.
            var frame = _game.OnGame(() =>
            {
                var f = new ImageFrame { Image = "image_puzzle" };
                // With a factor of 2 and a cap of half the image's width, the cap wins. For a
                // 200×100 image, doubling gives 400×200, and the cap of 100 wide scales it to
                // 100×50, so the height follows the same ratio.
                f.AdjustSizeByImage(2f, image.Width / 2f);
                return f;
            });
            Assert.Equal(image.Width / 2f, _game.OnGame(() => frame.Width), 2);
            Assert.Equal(image.Height / 2f, _game.OnGame(() => frame.Height), 2);
        }
    }
}
