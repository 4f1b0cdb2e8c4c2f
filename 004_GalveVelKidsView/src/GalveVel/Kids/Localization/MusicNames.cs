/*
 * Holds three music track identifier strings as constants; each value is lowercase with
 * underscores.
 */
namespace GalveVel.Kids.Localization
{
    public static class MusicNames
    {
        public const string MainTheme = "main_theme";
        public const string MainThemeCircus = "main_theme_circus";
        public const string MainThemePiano = "main_theme_piano";
    }
}
