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
            // Only English and Portuguese are loaded.
            dictionary.LoadCulture(new LocalizationEN(dictionary));
            dictionary.LoadCulture(new LocalizationPT(dictionary));

            dictionary.SetCulture(GameLanguage.Portuguese);
            Assert.Equal("Muto", dictionary["MuteButtonText"]);

            // Japanese is not loaded, so the lookup falls back to the default context's value.
            // NotNull rules out both sides being null.
            dictionary.SetCulture(GameLanguage.Japanese);
            Assert.Equal(dictionary.GetResource<string>(GameDictionary.DefaultContext, "HelloMessage"), dictionary["HelloMessage"]);
            Assert.NotNull(dictionary["HelloMessage"]);
        }

        [Fact]
        public void EveryLetterRoundOfEveryLanguageOffersSixPictures()
        {
            // As KidsGame loads the languages; Stage2181x sets up six buttons from a round's list.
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

            foreach (GameLanguage language in System.Enum.GetValues(typeof(GameLanguage)))
            {
                dictionary.SetCulture(language);
                // The round count is stored as text.
                int rounds = System.Convert.ToInt32(dictionary.GetResource<string>("218_LettersCount"));
                for (int round = 1; round <= rounds; round++)
                    Assert.True(dictionary.GetResource<string[]>(string.Format("APE.11.{0}", round), "218_ButtonContents").Length == 6, language + " " + round);
            }
        }

        [Fact]
        public void ListedStringsAreKeptAsOneListUnderTheirContext()
        {
            // LocalizationFR and LocalizationIT list a resource's strings one by one; a single
            // string stays a plain string.
            var dictionary = new GameDictionary();
            // AddResource with several strings stores one string[]. With a single string it stores
            // a plain string, read back as string below.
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
