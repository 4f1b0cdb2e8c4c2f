// Stands in for Android.Views input events (MotionEvent, KeyEvent and their codes), gravity flags,
// and the window manager's default display.
using System;

namespace Android.Views
{
    public enum MotionEventActions
    {
        Down = 0,
        Up = 1,
        Move = 2,
        Cancel = 3,
    }

    public class MotionEvent
    {
        /// <summary>
        /// Android's MotionEvent has no public constructor (events come from Obtain); this one is
        /// built directly and holds one pointer's action and position.
        /// </summary>
        public MotionEvent(MotionEventActions action, float x, float y)
        {
            Action = action;
            X = x;
            Y = y;
        }

        public MotionEventActions Action { get; private set; }

        public float X { get; private set; }

        public float Y { get; private set; }

    }

    public enum Keycode
    {
        Unknown = 0,
        Back = 4,
        Enter = 66,
        Menu = 82,
    }

    public enum KeyEventActions
    {
        Down = 0,
        Up = 1,
    }

    public class KeyEvent
    {
        public KeyEvent(KeyEventActions action, Keycode code)
        {
            Action = action;
            KeyCode = code;
        }

        public KeyEventActions Action { get; private set; }

        public Keycode KeyCode { get; private set; }
    }

    [Flags]
    public enum GravityFlags
    {
        NoGravity = 0,
        CenterHorizontal = 1,
        Left = 3,
        Right = 5,
        CenterVertical = 16,
        Top = 48,
        Bottom = 80,
        Center = 17,
    }

    public interface IWindowManager
    {
        Display DefaultDisplay { get; }
    }

    /// <summary>The screen: its metrics are those of a medium-density (160 dpi) landscape display of 1280×800.</summary>
    public class Display
    {
        public void GetMetrics(Android.Util.DisplayMetrics outMetrics)
        {
            outMetrics.WidthPixels = 1280;
            outMetrics.HeightPixels = 800;
            outMetrics.Density = 1f;
            outMetrics.DensityDpi = Android.Util.DisplayMetricsDensity.Medium;
        }
    }
}
