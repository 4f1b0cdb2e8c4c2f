/*
 * Checks the book's navigation through the running game's Player: next and previous levels across
 * chapter borders, the first level with no previous one, and unlocked levels with start tags. A
 * separate fresh Player checks shuffle rules. The game's player gets its chapters only when the
 * chapters view loads, so the first three tests open that view before PlayLevel or reading
 * Chapters.
 */
using System.Linq;

using GalveVel.Core;
using GalveVel.Core.View;
using GalveVel.Kids.Logic;
using Xunit;

namespace GalveVel.Tests
{
    [Collection("Running game")]
    public class PlayerTests
    {
        private readonly RunningGame _game;

        public PlayerTests(RunningGame game)
        {
            _game = game;
        }

        private Player Player
        {
            // The player is fetched on the game thread at each read.
            get { return _game.OnGame(() => (Player)GameContext.Current.Player); }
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
            // The play view's runtime type carries the level's name, so the type tells which level
            // plays.
            return _game.Director.Views.Any(v => v.Name == "PlayView" && v.GetType().Name == levelName && v.ViewState == ViewState.Active);
        }

        [Fact]
        public void NextAndPreviousLevelCrossTheChapters()
        {
            OpenChapters();
            _game.PlayLevel("StageP0216");
            var player = Player;

            // The pause view's next and back buttons make these calls.
            _game.OnGame(() => player.GoToNextLevel());
            // StageP0216 ends its chapter, so the next level is the first of chapter "Puzzle03".
            _game.WaitUntil(() => IsPlaying("StageP0311"), 40);
            Assert.Equal("Puzzle03", _game.OnGame(() => player.CurrentChapter.Name));

            _game.OnGame(() => player.GoToPreviousLevel());
            _game.WaitUntil(() => IsPlaying("StageP0216"), 40);
            Assert.Equal("Puzzle02", _game.OnGame(() => player.CurrentChapter.Name));
            _game.GoHome();
        }

        [Fact]
        public void TheFirstLevelOfTheBookHasNoPrevious()
        {
            OpenChapters();
            _game.PlayLevel("StageP0111");
            var player = Player;

            _game.OnGame(() => player.GoToPreviousLevel());
            // On the book's first level, the previous-level call leaves level and view as they
            // were.
            Assert.Equal("StageP0111", _game.OnGame(() => player.CurrentLevel.Name));
            Assert.True(_game.IsActive("PlayView"));
            _game.GoHome();
        }

        [Fact]
        public void EveryLevelIsUnlockedAndEachGroupStartsWithItsFirstLevel()
        {
            OpenChapters();
            var player = Player;
            // All the levels of all chapters, flattened in chapter order.
            var levels = _game.OnGame(() => player.Chapters.SelectMany(c => c.Levels).ToArray());

            Assert.All(levels, l => Assert.True(l.IsUnlocked, l.Name));
            // The first level of a group carries the "StartLevel" tag; the levels after it carry
            // none.
            Assert.Equal("StartLevel", levels.Single(l => l.Name == "StageP0211").Tag);
            Assert.Null(levels.Single(l => l.Name == "StageP0212").Tag);
            _game.GoHome();
        }

        [Fact]
        public void AGroupRuleKeepsItsFirstLevelsWhereTheGroupStood()
        {
            var chapters = _game.OnGame(() =>
            {
                // A new Player, apart from the game's own, so the rule does not change the running
                // game.
                var player = new Player();
                player.Shuffling.AddRule("Puzzle02.Level01", false, 3, false, false, true);
                player.ShuffleDiary();
                return player.Chapters;
            });

            // Shuffling keeps one chapter per chapter of the diary.
            Assert.Equal(_game.OnGame(() => GameContext.Current.Diary.Chapters.Length), chapters.Length);
            // With the rule, chapter 2's first three levels stay in their order and the first
            // keeps its start tag.
            Assert.Equal(new[] { "StageP0211", "StageP0212", "StageP0213" }, chapters[1].Levels.Select(l => l.Name));
            Assert.Equal("StartLevel", chapters[1].Levels[0].Tag);
            Assert.Equal(6, chapters[0].Levels.Length);
            // ShuffleRules built from null rejects this rule with InvalidOperationException.
            Assert.Throws<System.InvalidOperationException>(() => new ShuffleRules(null).AddRule("Puzzle02", false, 0, false, false, false));
        }
    }
}
