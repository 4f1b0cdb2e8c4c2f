/*
 * Two positioning choices; NoPosition, being first, is the default value.
 */
namespace GalveVel.Core.View
{
    public enum ViewPositioning
    {
        NoPosition,
        Point
    }
}
