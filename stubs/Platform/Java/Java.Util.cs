// Stands in for java.util.Date as Xamarin.Android binds it: a point in time, made from managed code
// (so its own Java side).
using System;
using Android.Runtime;

namespace Java.Util
{
	[Register ("java/util/Date", DoNotGenerateAcw=true)]
	public class Date : Java.Lang.Object
	{
		readonly DateTime time;

		/// <summary>Now.</summary>
		public Date ()
		{
			time = DateTime.UtcNow;
		}

		/// <summary>True when this date is strictly later than when.</summary>
		public bool After (Date when)
		{
			return time > when.time;
		}
	}
}
