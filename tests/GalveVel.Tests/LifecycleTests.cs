using System;
using System.IO;
using System.Linq;

using GalveVel.Core;
using GalveVel.Core.Localization;
using GalveVel.Core.View;
using Xunit;

namespace GalveVel.Tests
{
    /// <summary>
    /// The video view and the nine languages on the shared running game.
    /// </summary>
    [Collection("Running game")]
    public class LifecycleTests
    {
        private readonly RunningGame _game;

        public LifecycleTests(RunningGame game)
        {
            _game = game;
        }

        [Fact]
        public void AnEndingAnimationShowsTheVideoViewThenTheLevelMovesOn()
        {
            OpenChapters(_game);
            var play = _game.PlayLevel("StageP0212");
            var shown = new System.Collections.Concurrent.ConcurrentQueue<string>();
            EventHandler<GameViewChangeEventArgs> changed = (sender, e) => shown.Enqueue(e.CurrentView.Name);
            _game.OnGame(() => _game.Director.ChangeView += changed);
            try
            {
                // The puzzle is solved: the step its last card runs. The level has an ending
                // animation, so once won it asks for the cinematic.
                Assert.True(_game.OnGame(() => play.HasEndingAnimation));
                _game.OnGame(() => Solve(play));

                // The video view has no video to wait for: it lets the level draw again and closes,
                // and the won level goes on to the next one.
                _game.WaitUntil(() => _game.Director.Views.Any(v => v.Name == "PlayView" && v.GetType().Name == "StageP0213" && v.ViewState == ViewState.Active), 40);
                Assert.Contains("VideoView", shown);
                Assert.False(_game.OnGame(() => _game.Director.IsViewLoaded("VideoView")));
            }
            finally
            {
                _game.OnGame(() => _game.Director.ChangeView -= changed);
                _game.GoHome();
            }
        }

        [Fact]
        public void EveryLanguageHasTheMenuTextsAndALevelViewOfTheCultureIsChosen()
        {
            var keys = new[] { "CarouselDescription_ABC", "CarouselDescription_Puzzle", "CarouselDescription_BuildABear",
                               "Bravissimo", "Bravo", "OttimoLavoro", "Perfetto", "Sorprendente", "Super" };
            var cultures = new[] { "de", "en", "es", "fr", "it", "pt", "ru", "zh", "ja" };
            var dictionary = _game.OnGame(() => GameContext.Current.Dictionary);
            string context = _game.OnGame(() => dictionary.GetContext());
            try
            {
                foreach (GameLanguage language in Enum.GetValues(typeof(GameLanguage)).Cast<GameLanguage>())
                {
                    _game.OnGame(() => dictionary.SetCulture(language));
                    string culture = _game.OnGame(() => dictionary.ThreadCulture);
                    Assert.Contains(culture, cultures);
                    foreach (var key in keys)
                    {
                        // The culture's own text, not the English one it would fall back to.
                        Assert.True(_game.OnGame(() => dictionary.ContainsKey(culture + ".Common." + key)), culture + " lacks " + key);
                        Assert.False(string.IsNullOrEmpty(_game.OnGame(() => dictionary.GetResource<string>(key))));
                    }
                }

                // In Japanese, level Stage21811 is played by its Japanese view.
                OpenChapters(_game);
                _game.OnGame(() => dictionary.SetCulture(GameLanguage.Japanese));
                var play = _game.PlayLevel("Stage21811");
                Assert.Equal("Stage21811_ja", play.GetType().Name);
            }
            finally
            {
                // The Japanese view set its own context (as it does); the shared game goes on as before.
                _game.OnGame(() => { dictionary.ResetCulture(); dictionary.SetContext(context); });
                _game.GoHome();
            }
        }

        internal static void OpenChapters(RunningGame game)
        {
            // The chapters the player plays are made when the chapters view opens (SectionView).
            var play = game.OnGame(() => game.View("MainView").UI.Controls.First(c => c.ID == "PlayButton"));
            game.Tap(play);
            game.WaitUntil(() => game.Director.Views.Any(v => v.Name == "SectionView" && v.ViewState == ViewState.Active));
        }

        private static void Solve(GalveVel.Kids.View.PlayView puzzle)
        {
            typeof(GalveVel.Kids.View.RootStage2071).GetMethod("Finished", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(puzzle, new object[] { null });
        }
    }

    [CollectionDefinition("Quitting")]
    public class QuittingCollection : ICollectionFixture<RunningGame>
    {
    }

    /// <summary>
    /// Quitting: the main menu's back key ends the game. It has a game of its own, since
    /// quitting ends it.
    /// </summary>
    [Collection("Quitting")]
    public class QuitTests
    {
        private readonly RunningGame _game;

        public QuitTests(RunningGame game)
        {
            _game = game;
        }

        [Fact]
        public void BackOnTheMainMenuEndsTheGame()
        {
            Assert.True(_game.IsActive("MainView"));
            _game.Key("Escape");
            Assert.True(_game.WaitForExit(30), "The game did not end.");
        }
    }

    [CollectionDefinition("Games one after another")]
    public class GamesOneAfterAnotherCollection
    {
    }

    /// <summary>
    /// Games started one after another in the same process, as Android starts the activity again:
    /// the director's Quit action ends a game, a splash chain of videos plays, and what one
    /// run keeps, the next one finds.
    /// </summary>
    [Collection("Games one after another")]
    public class RestartTests
    {
        [Fact]
        public void TheDirectorsQuitEndsTheGame()
        {
            using (var game = new RunningGame())
            {
                game.OnGame(() => game.Director.ActiveView.Exit(DirectorAction.Quit, true, true));
                Assert.True(game.WaitForExit(30), "The game did not end.");
            }
        }

        [Fact]
        public void AVideoSplashChainPlaysEachVideoInTurnThenLoadsTheGame()
        {
            // Two videos shipped with the app (the stand-in player reads no frame of them).
            string folder = Path.Combine(AppContext.BaseDirectory, "Content", "TestVideos");
            Directory.CreateDirectory(folder);
            File.WriteAllBytes(Path.Combine(folder, "first.mp4"), new byte[0]);
            File.WriteAllBytes(Path.Combine(folder, "second.mp4"), new byte[0]);
            try
            {
                using (var game = new RunningGame())
                {
                    var shown = new System.Collections.Concurrent.ConcurrentQueue<string>();
                    game.OnGame(() =>
                    {
                        game.Director.ChangeView += (sender, e) => shown.Enqueue(e.CurrentView.Name + "/" + e.CurrentView.ViewType);
                        // The chain ends by loading the game's state, which this game has done at
                        // its start; the store's features, registered then, are left alone.
                        ((GalveVel.Kids.BaseKidsGame)game.Director.Game).IsInAppPurchaseMode = false;
                        // As BaseGame starts the splash chain, with videos.
                        ViewLoader.LoadView(game.Director,
                            new SplashView(game.Director, SplashType.Video, 0, new[] { "TestVideos/first", "TestVideos/second" }),
                            new ViewSettings { Name = "SplashView", Index = 99, ViewType = ViewType.SplashView, IsTopMost = true, IsSlowLoading = true });
                    });
                    game.WaitUntil(() => shown.Contains("LoadingView/LoadingView") && game.Director.Views.Any(v => v.Name == "MainView" && v.ViewState == ViewState.Active), 60);
                    Assert.Equal(new[] { "SplashView/SplashView", "SplashView/VideoView", "LoadingView/LoadingView" }, shown.Where(v => !v.StartsWith("ViewLoader/")).Take(3).ToArray());
                    game.OnGame(() => game.Director.ActiveView.Exit(DirectorAction.Quit, true, true));
                    Assert.True(game.WaitForExit(30), "The game did not end.");
                }
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void NoAdsBoughtInOneRunIsKeptForTheNext()
        {
            string home;
            using (var first = new RunningGame())
            {
                home = first.Home;
                Assert.True(first.OnGame(() => first.View("MainView").UI.Controls.Any(c => c.ID == "NoAdsButton" && c.IsVisible)));
                // What the store view does once the billing service confirms the purchase.
                first.OnGame(() => GameContext.Current.Store.UnlockFeature("Puzzle_NoAds"));
                first.Key("Escape");
                Assert.True(first.WaitForExit(30), "The first run did not end.");
            }

            Assert.Contains("StoreFeature[Puzzle_NoAds]", File.ReadAllText(Path.Combine(home, "shared_prefs", "user-settings.xml")));

            using (var second = new RunningGame(home))
            {
                Assert.True(second.OnGame(() => GameContext.Current.Store.IsFeatureAvailable("Puzzle_NoAds")));
                Assert.False(second.OnGame(() => second.View("MainView").UI.Controls.Any(c => c.ID == "NoAdsButton" && c.IsVisible)));
                second.OnGame(() => second.Director.ActiveView.Exit(DirectorAction.Quit, true, true));
                Assert.True(second.WaitForExit(30), "The second run did not end.");
            }
        }
    }
}
