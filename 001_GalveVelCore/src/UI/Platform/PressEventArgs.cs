/*
 * Wraps the Android motion event of a press, which cannot be replaced after construction.
 */
using System;

using Android.Views;

namespace GalveVel.Core.UI.Platform
{
    public class PressEventArgs : EventArgs
    {

        public PressEventArgs(MotionEvent ev)
        {
            this.Event = ev;
        }

        public MotionEvent Event
        {
            get;
            private set;
        }
    }
}
