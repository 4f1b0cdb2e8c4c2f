/*
 * Two swipe modes, Indexed or Flowing; Indexed is the zero default.
 */
namespace GalveVel.Core.UI
{
    public enum SwipeMode
    {
        Indexed,
        Flowing
    }
}
