/*
 * Four dialog commands fixed at 0 to 3, with Yes as the zero default.
 */
namespace GalveVel.Kids.UI
{
    public enum DialogCommand
    {
        Yes = 0,
        No = 1,
        Ok = 2,
        Cancel = 3
    }
}
