/*
 * Checks, on the shared running game, that start-up leaves the background and main menu views in
 * the director, the main menu active, a diary with chapters, and the common click sound and main
 * theme loaded in the resource library.
 */
using System.Linq;

using GalveVel.Core;
using GalveVel.Core.View;
using Xunit;

namespace GalveVel.Tests
{
    [Collection("Running game")]
    public class StartTests
    {
        private readonly RunningGame _game;

        public StartTests(RunningGame game)
        {
            _game = game;
        }

        [Fact]
        public void StartShowsTheBackgroundAndTheMainMenu()
        {
            // Views are read inside OnGame, which runs the lambda on the game and hands back its
            // result.
            var names = _game.OnGame(() => _game.Director.Views.Select(v => v.Name).ToArray());

            Assert.Contains("BackgroundView", names);
            Assert.Contains("MainView", names);
            Assert.True(_game.IsActive("MainView"));
            Assert.NotEmpty(_game.OnGame(() => GameContext.Current.Diary.Chapters));
            // The common bank and songs that KidsGame loads at the start, through the resource library.
            Assert.NotNull(_game.OnGame(() => GameContext.Current.Resources.GetXSound("click2")));
            Assert.NotNull(_game.OnGame(() => GameContext.Current.Resources.GetXMusic("main_theme_piano")));
        }
    }
}
