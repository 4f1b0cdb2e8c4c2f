/*
 * Two splash kinds, an image or a video; Image is zero.
 */
namespace GalveVel.Core.View
{
    public enum SplashType
    {
        Image,
        Video
    }
}
