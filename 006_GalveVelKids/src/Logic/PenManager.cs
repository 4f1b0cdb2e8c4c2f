/*
 * Keeps one shared pen device object, created on first access of Pen only while IsUsingPen is
 * true, and applies calibration bounds stored in user settings. If both stored values are zero or
 * below, the pen counts as uncalibrated: LoadCalibration then falls back to a built-in default
 * range, and ResetCalibration writes zeros to return to that state. Value, IsPenConnected and
 * StartPen all go through Pen, so IsUsingPen decides whether any device is created.
 */
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Microsoft.Xna.Framework.Audio;
using BelsaRel.Kit;
using GalveVel.Core.Helpers;
using GalveVel.Core;

namespace GalveVel.Kids.Logic
{
    public class PenManager
    {
        /// <summary>
        /// Created lazily by Pen and never cleared here, so turning IsUsingPen off and on again
        /// returns the same instance.
        /// </summary>
        private static BelsaRel.Kit.BelsaRel _belsarel;

        public static BelsaRel.Kit.BelsaRel Pen
        {
            get 
            {
                if (!IsUsingPen)
                    return null;

                if (_belsarel == null)
                {
                    // _belsarel is assigned before LoadCalibration runs, so the Pen access inside it
                    // returns this instance instead of creating another.
                    _belsarel = new BelsaRel.Kit.BelsaRel();

                    SoundEffect sfx = GameContext.Current.Resources.GetXSound("monotone").SoundEffect;
                    _belsarel.Init(sfx, 200);

                    LoadCalibration();
                }

                return _belsarel; 
            }
        }

        public static float Value
        {
            // Returns -1 as a marker when pen use is off, instead of reading the device.
            get { return IsUsingPen ? Pen.Value : -1f; }
        }

        public static bool IsUsingPen
        {
            get;
            set;
        }

        public static bool IsCalibrated
        {
            get
            {
                int min = UserSettings.GetIntValue("calibMin");
                int max = UserSettings.GetIntValue("calibMax");

                // Uses the same test as LoadCalibration: min 0 with max 500 counts as calibrated,
                // while 0 with 0 does not.
                return min > 0 || max > 0;
            }
        }

        public static bool IsPenConnected
        {
            get { return Pen != null && Pen.IsPenConnected; }
        }

        public static void StartPen()
        {
            if (IsUsingPen)
            {
                // A pen that has never run is started, and one already running is resumed.
                if (!Pen.Running)
                    PenManager.Pen.Start();
                else
                    PenManager.Pen.Resume();
            }
        }

        public static void SaveCurrentCalibration()
        {
            // Reads through Pen, so pen use must be enabled; otherwise Pen is null.
            UserSettings.SetIntValue("calibMin", PenManager.Pen.CalibrationMinValue);
            UserSettings.SetIntValue("calibMax", PenManager.Pen.CalibrationMaxValue);
        }

        public static void LoadCalibration()
        {
            int min = UserSettings.GetIntValue("calibMin");
            int max = UserSettings.GetIntValue("calibMax");

            if (min <= 0 && max <= 0)
            {
                Pen.SetCalibration(41, 23974);
            }
            else
            {
                Pen.SetCalibration(min, max);
            }
        }

        public static void ResetCalibration()
        {
            // Only the stored values change, and the live pen keeps its current range until
            // LoadCalibration runs again.
            UserSettings.SetIntValue("calibMin", 0);
            UserSettings.SetIntValue("calibMax", 0);
        }
    }
}
