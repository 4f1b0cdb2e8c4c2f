/*
 * Drawing tool values; members after Brush1 = 2 count up by one, so Brush2 is 3 and Transparent is
 * 10.
 */
namespace GalveVel.Kids.Logic
{
    public enum DrawingPattern
    {
        Pen = 0,
        Marker = 1,
        Brush1 = 2,
        Brush2,
        Brush3,
        Brush4,
        Brush5,
        Brush6,
        Vertical,
        Rubber,
        Transparent
    }
}
