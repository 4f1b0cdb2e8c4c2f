/*
 * Six background formats; Default is the zero value, FitToViewport one.
 */
namespace GalveVel.Core.View
{
    public enum BackgroundFormat
    {
        Default,
        FitToViewport,
        Format16x10,
        Format16x9_natural1024x576,
        Format16x9_stretched1024x512,
        Format16x9_stretched1024x975,
    }
}
