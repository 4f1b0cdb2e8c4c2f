/*
 * Eight view types; Generic is zero, administrative views take one to four, main views five to
 * seven.
 */
namespace GalveVel.Core.View
{
    public enum ViewType
    {
        Generic,

        // Administrative views

        LoaderView,
        VideoView,
        SplashView,
        LoadingView,

        // Main views

        Background,
        Home,
        Play
    }
}
