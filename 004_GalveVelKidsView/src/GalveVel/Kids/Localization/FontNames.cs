/*
 * Holds two font identifier strings as constants for callers to pass by name.
 */
namespace GalveVel.Kids.Localization
{
    public static class FontNames
    {
        public const string Default = "default";
        public const string Floraless0 = "floraless0";
    }
}
