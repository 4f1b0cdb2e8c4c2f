/*
 * Wraps one Android motion event for handlers; Handled starts at the given value and any handler
 * may change it.
 */
using System;

using Android.Views;

namespace GalveVel.Core.UI.Platform
{
    public class MotionEventArgs : EventArgs
    {
        public MotionEventArgs(bool handled, MotionEvent ev)
        {
            this.Handled = handled;
            this.Event = ev;
        }

        public MotionEvent Event
        {
            get;
            private set;
        }

        public bool Handled
        {
            get;
            set;
        }
    }
}
