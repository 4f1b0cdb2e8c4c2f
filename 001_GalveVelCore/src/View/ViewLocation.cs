/*
 * Nine grid locations grouped by column, so value is column times three plus row, e.g.
 * CenterBottom is 1*3+2 = 5.
 */
namespace GalveVel.Core.View
{
    public enum ViewLocation
    {
        LeftTop,
        LeftMiddle,
        LeftBottom,
        CenterTop,
        CenterMiddle,
        CenterBottom,
        RightTop,
        RightMiddle,
        RightBottom,
    }
}
