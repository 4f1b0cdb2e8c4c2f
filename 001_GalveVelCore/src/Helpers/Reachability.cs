/*
 * Reports whether a host is reachable; IsHostReachable returns true for any host and never reads
 * its argument.
 */
using Android.Content;
using Android.Net;
using Android.Net.Wifi;
using Java.Net;

namespace GalveVel.Core.Helpers
{
	/// <summary>
	/// Class reachability.
	/// </summary>
	public static class Reachability
	{
		#region Internal Methods

		public static bool IsHostReachable(string host)
		{
			return true;
		}

		#endregion
	}
}
