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
            Assert.Equal("Muto", dictionary["MuteButtonText"]);

            dictionary.SetCulture(GameLanguage.Japanese);
            Assert.Equal(dictionary.GetResource<string>(GameDictionary.DefaultContext, "HelloMessage"), dictionary["HelloMessage"]);
            Assert.NotNull(dictionary["HelloMessage"]);
        }
    }
}
