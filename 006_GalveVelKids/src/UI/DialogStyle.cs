/*
 * Three dialog styles fixed at 0 to 2, with Message as the zero default.
 */
namespace GalveVel.Kids.UI
{
    public enum DialogStyle
    {
        Message = 0,
        YesNo = 1,
        OkCancel = 2
    }
}
