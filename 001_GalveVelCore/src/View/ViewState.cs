/*
 * Five view states; FadeIn is zero, so it is the default.
 */
namespace GalveVel.Core.View
{
    public enum ViewState
    {
        FadeIn,
        Active,
        Frozen,
        FadeOut,
        Hidden
    }
}
