/*
 * Extends the game activity so that results of started activities reach ResultReceived subscribers
 * first.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Graphics;
using Android.Runtime;

using Microsoft.Xna.Framework;

using GalveVel.Core.UI.Platform;

namespace GalveVel.Core.UI.Platform
{
    public class AndroidGameActivity : Microsoft.Xna.Framework.AndroidGameActivity
    {
        #region ResultReceived

        public event EventHandler<ActivityResultEventArgs> ResultReceived;
        #endregion

        #region Override members	
		/// <summary>
		/// All handlers share one args object and run before the base call; if Handled is true
		/// after the last handler, the base OnActivityResult is skipped.
		/// </summary>
		protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
		{
            var e = new ActivityResultEventArgs();
            e.RequestCode = requestCode;
			e.ResultCode = resultCode;
			e.Data = data;
			
            if (this.ResultReceived != null)
                this.ResultReceived(this, e);
			
            if(!e.Handled)
                base.OnActivityResult(requestCode, resultCode, data);
		}
        #endregion
    }
}
