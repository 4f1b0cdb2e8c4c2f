using System.Collections.Generic;
using System.Linq;

using GalveVel.Core.Localization;
using GalveVel.Kids.Localization;
using Xunit;

namespace GalveVel.Tests
{
    public class LocalizationTests
    {
        [Fact]
        public void LanguagesLoadAndUnknownCultureFallsBackToEnglish()
        {
            var dictionary = new GameDictionary();
            dictionary.LoadCulture(new LocalizationEN(dictionary));
            dictionary.LoadCulture(new LocalizationPT(dictionary));

            dictionary.SetCulture(GameLanguage.Portuguese);
            Assert.Equal("Sem som", dictionary["MuteButtonText"]);

            dictionary.SetCulture(GameLanguage.Japanese);
            Assert.Equal(dictionary.GetResource<string>(GameDictionary.DefaultContext, "HelloMessage"), dictionary["HelloMessage"]);
            Assert.NotNull(dictionary["HelloMessage"]);
        }

        [Fact]
        public void EveryLetterRoundOfEveryLanguageOffersSixPictures()
        {
            // As KidsGame loads the languages; Stage2181x sets up six buttons from a round's list.
            var dictionary = AllLanguages();
            foreach (GameLanguage language in System.Enum.GetValues(typeof(GameLanguage)))
            {
                dictionary.SetCulture(language);
                int round = 0;
                foreach (var buttons in LetterRounds(dictionary))
                    Assert.True(buttons.Length == 6, language + " " + ++round);
            }
        }

        [Fact]
        public void WordGamesSpeakEachWordWithItsOwnClip()
        {
            var dictionary = AllLanguages();
            foreach (GameLanguage language in System.Enum.GetValues(typeof(GameLanguage)))
            {
                dictionary.SetCulture(language);
                // Word scramble (221), "word, picture, clip": one clip speaks one word.
                var wordOfClip = new Dictionary<string, string>();
                var clipsOfWord = new Dictionary<string, HashSet<string>>();
                foreach (var entry in dictionary.GetResource<string[]>("WRDSCRMBL.11", "221_WordsAndImages"))
                {
                    var fields = entry.Split(',');
                    string word = fields[0].Trim().ToUpperInvariant(), clip = fields[2].Trim();
                    Assert.True(!wordOfClip.ContainsKey(clip) || wordOfClip[clip] == word, language + " " + clip);
                    wordOfClip[clip] = word;
                    if (!clipsOfWord.ContainsKey(word))
                        clipsOfWord[word] = new HashSet<string>();
                    clipsOfWord[word].Add(clip);
                }
                // The find-the-number prompt speaks no word; greeting, ordering and look-carefully prompts are three clips.
                Assert.False(wordOfClip.ContainsKey(dictionary.GetResource<string>("TrovaIlNumero")), language.ToString());
                Assert.True(new[] { "CiaoGiochiamoInsieme", "OrdinaINumeriDa0A20", "OsservaBene" }.Select(dictionary.GetResource<string>).Distinct().Count() == 3, language.ToString());

                // A word of the letter game (218, "picture, word, clip") may have a second clip.
                foreach (var entry in LetterRounds(dictionary).SelectMany(buttons => buttons))
                {
                    var fields = entry.Split(',');
                    string word = fields.Length == 3 ? fields[1].Trim().ToUpperInvariant() : "";
                    if (clipsOfWord.ContainsKey(word))
                        clipsOfWord[word].Add(fields[2].Trim());
                }

                // Guess Who (224), "WORD,clip,...": a word that it lists once is spoken with a clip
                // that the other games give that word.
                var guess = (dictionary.GetResource<string>("GUESS.11", "224_Words") ?? "").Split(',').Select(s => s.Trim()).ToArray();
                for (int i = 0; i + 1 < guess.Length; i += 2)
                {
                    string word = guess[i].ToUpperInvariant();
                    if (clipsOfWord.ContainsKey(word) && guess.Count(s => s.ToUpperInvariant() == word) == 1)
                        Assert.True(clipsOfWord[word].Contains(guess[i + 1]), language + " " + guess[i] + " " + guess[i + 1]);
                }
            }
        }

        [Fact]
        public void EachLanguageShowsItsOwnOrderingMessages()
        {
            var dictionary = AllLanguages();
            for (int level = 21; level <= 25; level++)
            {
                var seen = new Dictionary<string, GameLanguage>();
                foreach (GameLanguage language in new[] { GameLanguage.Italian, GameLanguage.English, GameLanguage.French, GameLanguage.German, GameLanguage.Spanish, GameLanguage.Portuguese })
                {
                    dictionary.SetCulture(language);
                    string message = dictionary.GetResource<string>("SEQUENCES." + level, "203_Message");
                    Assert.False(seen.ContainsKey(message), language + " " + level + " shows " + (seen.ContainsKey(message) ? seen[message].ToString() : ""));
                    seen[message] = language;
                }
            }
        }

        [Fact]
        public void MemoryCardsShowTheirWordsInTheirLanguage()
        {
            // Stage2201x gives its ten cards, in order, the first ten words of the level's list.
            const char TranslatorsMark = '\u01B8'; // 译 as the Chinese sprite map draws it
            var dictionary = AllLanguages();
            foreach (GameLanguage language in System.Enum.GetValues(typeof(GameLanguage)))
            {
                dictionary.SetCulture(language);
                for (int level = 11; level <= 14; level++)
                {
                    var words = dictionary.GetResource<string>("MEMOABC." + level, "220_Words").Split(',');
                    Assert.True(words.Length == 10, language + " " + level);
                    // Each character is one that the language's sprite map draws; the mark is left
                    // only on coral and anchor, whose words the map has no glyphs for.
                    Assert.DoesNotContain(words, word => word.Any(c => c >= '\u3000' && c <= '\u9fff'));
                    Assert.True(words.Count(word => word.Contains(TranslatorsMark)) == (language == GameLanguage.Chinese && level == 11 ? 2 : 0), language + " " + level);
                }
            }
            dictionary.SetCulture(GameLanguage.French);
            Assert.Equal("banane", dictionary.GetResource<string>("MEMOABC.14", "220_Words").Split(',')[5]);
        }

        /// <summary>The button lists of the current language's letter rounds, as Stage2181x reads them.</summary>
        private static IEnumerable<string[]> LetterRounds(GameDictionary dictionary)
        {
            int rounds = System.Convert.ToInt32(dictionary.GetResource<string>("218_LettersCount"));
            for (int round = 1; round <= rounds; round++)
                yield return dictionary.GetResource<string[]>(string.Format("APE.11.{0}", round), "218_ButtonContents");
        }

        /// <summary>Every language, as KidsGame loads them.</summary>
        private static GameDictionary AllLanguages()
        {
            var dictionary = new GameDictionary();
            dictionary.LoadCulture(new LocalizationDE(dictionary));
            dictionary.LoadCulture(new LocalizationEN(dictionary));
            dictionary.LoadCulture(new LocalizationES(dictionary));
            dictionary.LoadCulture(new LocalizationFR(dictionary));
            dictionary.LoadCulture(new LocalizationIT(dictionary));
            dictionary.LoadCulture(new LocalizationPT(dictionary));
            dictionary.LoadCulture(new LocalizationRU(dictionary));
            dictionary.LoadCulture(new LocalizationZH(dictionary));
            dictionary.LoadCulture(new LocalizationJA(dictionary));
            return dictionary;
        }

        [Fact]
        public void ListedStringsAreKeptAsOneListUnderTheirContext()
        {
            // LocalizationFR and LocalizationIT list a resource's strings one by one; a single
            // string stays a plain string.
            var dictionary = new GameDictionary();
            dictionary.InCulture(GameLanguage.French)
                .InContext("APE.11.1")
                    .AddResource("218_ButtonContents", "Ananas", "Abeille", "Arbre")
                    .AddResource("218_LetterImage", "A");

            dictionary.SetCulture(GameLanguage.French);
            Assert.Equal(new[] { "Ananas", "Abeille", "Arbre" }, dictionary.GetResource<string[]>("APE.11.1", "218_ButtonContents"));
            Assert.Equal("A", dictionary.GetResource<string>("APE.11.1", "218_LetterImage"));
        }
    }
}
