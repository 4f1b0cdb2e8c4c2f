/*
 * Four presentation styles; Still, being first, is the default zero value.
 */
namespace GalveVel.Core.UI
{
    public enum PresentationStyle
    {
        Still,
        FadingOut,
        FadingInOut,
        ZoomInOut
    }
}
