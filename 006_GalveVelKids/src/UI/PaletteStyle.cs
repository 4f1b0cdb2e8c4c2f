/*
 * Palette layouts with one or two lines; SingleLine is the zero default.
 */
namespace GalveVel.Kids.UI
{
    public enum PaletteStyle
    {
        SingleLine = 0,
        DoubleLine = 1
    }
}
