// Stands in for Android.Util: the display metrics (size, density) and the units of a text size.
namespace Android.Util
{
    public enum DisplayMetricsDensity
    {
        Low = 120,
        Medium = 160,
        Default = 160,
        High = 240,
        Xhigh = 320,
    }

    public enum ComplexUnitType
    {
        Px = 0,
        Dip = 1,
        Sp = 2,
        Pt = 3,
    }

    public class DisplayMetrics
    {
        public int WidthPixels { get; set; }
        public int HeightPixels { get; set; }
        public float Density { get; set; }
        public DisplayMetricsDensity DensityDpi { get; set; }
    }
}
