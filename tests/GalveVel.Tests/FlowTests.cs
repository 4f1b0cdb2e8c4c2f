/*
 * Drives the running game through the flow between levels: winning a level, ending a shortened
 * book, the pause menu and the help screen. Each test opens the chapters view from the main menu,
 * plays a level by name, and acts through taps or direct calls on the game thread. It then waits
 * on the director's list of views before asserting. Each test that passes ends with GoHome.
 */
using System;
using System.Linq;

using GalveVel.Core;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using GalveVel.Kids.Logic;
using GalveVel.Kids.View;
using Xunit;

namespace GalveVel.Tests
{
    /// <summary>
    /// xUnit does not run the tests of one collection in parallel, so these tests take turns with
    /// the other classes in "Running game" over the one RunningGame fixture.
    /// </summary>
    [Collection("Running game")]
    public class FlowTests
    {
        private readonly RunningGame _game;

        public FlowTests(RunningGame game)
        {
            _game = game;
        }

        [Fact]
        public void AWonLevelShowsTheAdsThenTheNextLevel()
        {
            OpenChapters();
            var view = _game.PlayLevel("StageP0212");

            // Winning the level by solving its puzzle starts the move to the next level.
            SolveSlidingPuzzle(view);

            // The no-ads product is not bought, so the ads view comes between the levels.
            _game.WaitUntil(() => _game.Director.IsViewLoaded("AdsView"), 60);
            // The ads view must have been loaded first; only after StageP0213 is active is it
            // checked to be gone again.
            _game.WaitUntil(() => _game.Director.Views.Any(v => v.Name == "PlayView" && v.GetType().Name == "StageP0213" && v.ViewState == ViewState.Active), 60);
            Assert.False(_game.OnGame(() => _game.Director.IsViewLoaded("AdsView")));
            Assert.Equal("StageP0213", _game.OnGame(() => ((Player)GameContext.Current.Player).CurrentLevel.Name));
            _game.GoHome();
        }

        [Fact]
        public void TheEndOfTheLastLevelOfTheBookAsksForAReview()
        {
            OpenChapters();
            // A book that ends with the second chapter.
            _game.OnGame(() => { var player = (Player)GameContext.Current.Player; player.UseCustomDiary(player.Chapters.Take(2).ToArray()); });
            var view = _game.PlayLevel("StageP0216");

            // What PlayView does when a level with an ending is won.
            _game.OnGame(() => view.QueryAction(DirectorAction.ShowCinematic));

            // With the book cut to two chapters, StageP0216 has no next level: the carousel shows,
            // and the current level stays StageP0216 instead of moving on.
            _game.WaitUntil(() => _game.Director.Views.Any(v => v.Name == "CarouselView" && v.ViewState == ViewState.Active), 60);
            Assert.Equal("StageP0216", _game.OnGame(() => ((Player)GameContext.Current.Player).CurrentLevel.Name));
            Assert.False(_game.OnGame(() => _game.Director.IsViewLoaded("PlayView")));
            _game.GoHome();
        }

        [Fact]
        public void PauseResumesAndGoesBackHome()
        {
            OpenChapters();
            _game.PlayLevel("StageP0212");

            Pause();
            _game.Tap(MenuButton("MenuButton2"));   // play
            _game.WaitUntil(() => !_game.Director.IsViewLoaded("PauseView") && IsPlaying("StageP0212"));

            Pause();
            _game.Tap(MenuButton("MenuButton6"));   // home
            _game.WaitUntil(() => _game.Director.Views.Any(v => v.Name == "MainView" && v.ViewState == ViewState.Active), 40);
            Assert.False(_game.OnGame(() => _game.Director.IsViewLoaded("PlayView")));
            _game.GoHome();
        }

        [Fact]
        public void TheHelpButtonShowsTheLevelsHintImage()
        {
            OpenChapters();
            var view = _game.PlayLevel("StageP0212");

            Pause();
            _game.Tap(MenuButton("MenuButton3"));   // help
            _game.WaitUntil(() => _game.Director.Views.Any(v => v.Name == "HintView" && v.ViewState == ViewState.Active));
            Assert.Equal("Chapters/Puzzle02/Help/help_212", _game.OnGame(() => view.HintImage));
            Assert.NotNull(_game.OnGame(() => GameContext.Current.Resources.GetTexture("HintContext", view.HintImage)));

            _game.Tap(_game.OnGame(() => _game.View("HintView").UI.Controls.First(c => c.ID == "PlayButton")));
            _game.WaitUntil(() => !_game.Director.IsViewLoaded("HintView") && IsPlaying("StageP0212"));
            _game.GoHome();
        }

        private void OpenChapters()
        {
            // The player's chapters are made when the chapters view loads.
            _game.GoHome();
            _game.Tap(_game.OnGame(() => _game.View("MainView").UI.Controls.First(c => c.ID == "PlayButton")));
            _game.WaitUntil(() => _game.Director.Views.Any(v => v.Name == "SectionView" && v.ViewState == ViewState.Active));
        }

        private bool IsPlaying(string levelName)
        {
            return _game.Director.Views.Any(v => v.Name == "PlayView" && v.GetType().Name == levelName && v.ViewState == ViewState.Active);
        }

        private void Pause()
        {
            _game.Tap(_game.OnGame(() => _game.View("PlayView").UI.Controls.First(c => c.ID == "BackButton")));
            _game.WaitUntil(() => _game.Director.Views.Any(v => v.Name == "PauseView" && v.ViewState == ViewState.Active));
        }

        private GameControl MenuButton(string id)
        {
            // The pause menu's buttons are children of MenuConsole, so they are found through it
            // rather than in the view's own list.
            return _game.OnGame(() => _game.View("PauseView").UI.Controls.First(c => c.ID == "MenuConsole").FindControl(id));
        }

        /// <summary>
        /// Plays the sliding puzzle of a RootStage2071 level by tapping tiles: a tapped tile jumps to
        /// the hidden tile's cell. A tile's ID names its home cell ("row_column_card"); the hidden
        /// tile is the one whose home is the first cell.
        /// </summary>
        private void SolveSlidingPuzzle(PlayView view)
        {
            var cards = _game.OnGame(() => view.UI.Controls.Where(c => c.ID != null && c.ID.EndsWith("_card")).ToArray());
            // The blank is matched by its full ID, so a card whose ID only starts with "0_0"
            // elsewhere is not taken for it.
            var blank = cards.Single(c => c.ID == "0_0_card");
            // The first touch ends the preview of the whole picture.
            _game.Tap(cards.Last());
            // Taps sent while an action still runs could be lost, so each move also waits for
            // view.Actions.Free.
            _game.WaitUntil(() => cards.Any(c => c.IsEnabled) && view.Actions.Free);
            bool tapped = false;
            // At most 40 taps are tried before the method gives up with an exception.
            for (int step = 0; step < 40; step++)
            {
                System.Threading.Thread.Sleep(100);
                _game.WaitUntil(() => view.Actions.Free);
                var cells = _game.OnGame(() =>
                {
                    // Each card's cell comes from its offset to the top-left of all cards, divided
                    // by the largest card size and rounded. For example, a card at left + 2w and
                    // top + h gets "1_2".
                    float left = cards.Min(c => c.Left), top = cards.Min(c => c.Top);
                    float w = cards.Max(c => c.Width), h = cards.Max(c => c.Height);
                    return cards.ToDictionary(c => c, c => (int)Math.Round((c.Top - top) / h) + "_" + (int)Math.Round((c.Left - left) / w));
                });
                // A tile is misplaced when its ID does not start with its current cell plus "_".
                // The blank is left out, since the hole is tracked on its own.
                var misplaced = cards.Where(c => c != blank && !c.ID.StartsWith(cells[c] + "_")).ToArray();
                // A solved board counts only after at least one tap, so a board already in order
                // is still touched once.
                if (misplaced.Length == 0 && cells[blank] == "0_0" && tapped)
                    return;
                // The tile that belongs where the hole is goes there; with the hole home, any tile
                // still out of place takes it.
                var next = cells[blank] != "0_0" ?
                    cards.Single(c => c.ID.StartsWith(cells[blank] + "_")) :
                    (misplaced.FirstOrDefault() ?? cards.First(c => c != blank));
                // The tapped tile jumps into the hole, so on the next step the hole stands in that
                // tile's old cell.
                _game.Tap(next);
                tapped = true;
            }
            // Reached when 40 tapped moves did not bring every tile home with the hole at "0_0".
            throw new InvalidOperationException("The puzzle was not solved.");
        }
    }
}
