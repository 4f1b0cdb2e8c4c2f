/*
 * Carries an Android activity result to ResultReceived handlers; a handler sets Handled to stop
 * the base activity from processing it.
 */
using System;

using Android.App;
using Android.Content;

using GalveVel.Core.UI;
using GalveVel.Core.UI.Platform;

namespace GalveVel.Core.UI.Platform
{
    public class ActivityResultEventArgs : EventArgs
    {
        public int RequestCode
        {
            get;
            set;
        }
		
		public Result ResultCode
		{
			get;
			set;
		}
		
		public Intent Data
		{
			get;
			set;
		}
		
		public bool Handled
		{
			get;
			set;
		}
    }
}
