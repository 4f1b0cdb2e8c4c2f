/*
 * Carries the two motion events and two float values of a fling to handlers. Handlers may change
 * Handled, while the other values are fixed when the object is built.
 */
using System;

using Android.Views;

namespace GalveVel.Core.UI.Platform
{
    public class FlingEventArgs : EventArgs
    {
        public FlingEventArgs(bool handled, MotionEvent e1, MotionEvent e2, float x, float y)
        {
            this.Event1 = e1;
            this.Event2 = e2;
            this.X = x;
            this.Y = y;
            this.Handled = handled;
        }

        public MotionEvent Event1
        {
            get;
            private set;
        }

        public MotionEvent Event2
        {
            get;
            private set;
        }

        public float X
        {
            get;
            private set;
        }

        public float Y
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
