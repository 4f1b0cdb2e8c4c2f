/*
 * Twelve transitions: none, four in-directions, four out-directions, navigation, fade out and fade
 * in.
 */
namespace GalveVel.Core.View
{
    public enum ViewTransition
    {
        NoTransition,
        InFromLeft,
        InFromRight,
        InFromTop,
        InFromBottom,
        OutToLeft,
        OutToRight,
        OutToTop,
        OutToBottom,
        Navigation,
        FadeOut,
        FadeIn
    }
}
