/*
 * Loads assets from the Content folder beside the test binary, each test through its own
 * ContentManager over an empty service container. It checks that the configuration, the puzzle
 * book, sound banks and atlases read into the project's types, that the names they carry match the
 * paths they were loaded from, and that the asset paths they name exist as .xnb files.
 */
using System;
using System.IO;
using System.Linq;

using GalveVel.Core;
using GalveVel.Core.Audio;
using GalveVel.Core.Logic;
using GalveVel.Core.Render;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;

using Xunit;

namespace GalveVel.Tests
{
    /// <summary>
    /// The generated Content folder (stubs/Content) read into the project's own types, with the
    /// same ContentManager calls that ResourceLibrary makes.
    /// </summary>
    public class ContentTests
    {
        /// <summary>
        /// Resolved against the test output directory, so the Content folder must be copied next to
        /// the test assembly.
        /// </summary>
        static readonly string Root = Path.Combine(AppContext.BaseDirectory, "Content");

        static ContentManager CreateContentManager()
        {
            // A new manager per call means no loaded asset is cached across tests.
            return new ContentManager(new GameServiceContainer(), Root);
        }

        /// <summary>
        /// Asset names carry no extension; for example "Sounds/Common/CommonBank" passes only if
        /// Content/Sounds/Common/CommonBank.xnb is on disk.
        /// </summary>
        static bool AssetExists(string asset)
        {
            return File.Exists(Path.Combine(Root, asset + ".xnb"));
        }

        [Fact]
        public void ConfigurationLoadsIntoGameConfiguration()
        {
            var content = CreateContentManager();

            var descriptor = content.Load<ConfigDescriptor>("Configuration");
            var configuration = new GameConfiguration(descriptor);

            // The configuration keeps the atlas path exactly as written, with no extension or root
            // added.
            Assert.Equal("Base/BaseAtlas", configuration.Paths.BaseAtlas);
            Assert.True(AssetExists(configuration.Paths.LoadScreenImage));
            Assert.Contains("Fonts/default", configuration.Fonts);
            Assert.Equal(new Vector2(1024, 576), configuration.BackgroundNaturalSize);
            // The splash chain is passed through as the same object, not copied.
            Assert.Same(descriptor.SplashScreenChain, configuration.SplashScreenChain);
        }

        [Fact]
        public void ZeroBackgroundSizeFallsBackToDefault()
        {
            // Only the height is zero, yet the whole size falls back: the width of 800 is dropped
            // too, giving 1024 by 576.
            var descriptor = new ConfigDescriptor { Paths = new ConfigPaths(), Fonts = new string[0], BackgroundNaturalSize = new Vector2(800, 0) };

            Assert.Equal(new Vector2(1024, 576), new GameConfiguration(descriptor).BackgroundNaturalSize);
        }

        [Fact]
        public void BookListsPuzzleChaptersWhoseContentExists()
        {
            var content = CreateContentManager();

            var book = content.Load<Episode>("Book/Puzzle/Book");

            // SectionView shows chapters 0-1 and 2-4 and starts StageP0212 and StageP0514; the
            // chapters after them hold a level of each other family, reached by playing on.
            Assert.All(book.Chapters.Take(5).SelectMany(c => c.Levels), l => Assert.StartsWith("StageP", l.Name));
            Assert.Contains(book.Chapters.Take(2).SelectMany(c => c.Levels), l => l.Name == "StageP0212");
            Assert.Contains(book.Chapters.Skip(2).SelectMany(c => c.Levels), l => l.Name == "StageP0514");
            // Every chapter, of any family, must list levels and have its items atlas and both
            // sound banks.
            foreach (var chapter in book.Chapters)
            {
                Assert.NotEmpty(chapter.Levels);

                // PlayView loads these for the chapter and checks each name against its path.
                var atlasName = string.Format("Chapters/{0}/GUI/ItemsAtlas", chapter.Name);
                // Each loaded asset's Name must equal the path it was loaded by, since that check
                // is made when the chapter is played.
                Assert.Equal(atlasName, content.Load<XTextureAtlas2D>(atlasName).Name);
                var ambientName = string.Format("Chapters/{0}/Sounds/Ambient/AmbientBank", chapter.Name);
                Assert.Equal(ambientName, content.Load<XSoundEffectBank>(ambientName).Name);
                var effectsName = string.Format("Chapters/{0}/Sounds/Effects/EffectsBank", chapter.Name);
                Assert.Equal(effectsName, content.Load<XSoundEffectBank>(effectsName).Name);
            }
        }

        [Fact]
        public void CommonBankNamesSoundsThatExist()
        {
            var content = CreateContentManager();

            var bank = content.Load<XSoundEffectBank>("Sounds/Common/CommonBank");

            Assert.Equal("Sounds/Common/CommonBank", bank.Name);
            Assert.Contains(bank.XSounds, s => s.Name == "click1");
            // The path is passed as the failure message, so a missing sound names itself.
            Assert.All(bank.XSounds, s => Assert.True(AssetExists(s.SoundEffectPath), s.SoundEffectPath));
        }

        [Fact]
        public void CommonAtlasesHaveUniqueNamesAndTheirTexturesExist()
        {
            var content = CreateContentManager();

            // KidsGame loads these three into the common context, where a texture name may be
            // registered only once.
            var atlases = new[] { "Base/BaseAtlas", "Effects/EffectsAtlas", "Book/Puzzle/GUI/GuiAtlas" }
                .Select(a => content.Load<XTextureAtlas2D>(a))
                .ToList();
            var textures = atlases.SelectMany(a => a.XTextures).ToList();

            // Names are compared lowercased, so two textures that differ only in case still count
            // as a duplicate and fail.
            Assert.Equal(textures.Count, textures.Select(t => t.Name.ToLowerInvariant()).Distinct().Count());
            Assert.Contains(textures, t => t.Name == "button_play");
            // Each texture path is checked on disk in the same way as the sounds above.
            Assert.All(textures, t => Assert.True(AssetExists(t.Texture2DPath), t.Texture2DPath));
        }
    }
}
