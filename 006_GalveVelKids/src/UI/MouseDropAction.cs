/*
 * Four drop outcomes numbered 0 to 3, with Nothing as the zero default.
 */
namespace GalveVel.Kids.UI
{
    public enum MouseDropAction
    {
        Nothing = 0,
        Reposition = 1,
        PushBack = 2,
        MakeInvisible = 3,
    }
}
