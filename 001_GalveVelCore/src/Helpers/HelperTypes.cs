/*
 * Defines helper types for web access: how widely cookies are stored, network reachability states,
 * and MIME content-type strings for request bodies.
 */
namespace GalveVel.Core.Helpers
{
	public enum CookieStore
	{
		Local = 0,
		Shared = 1
	}

	public enum NetworkStatus
	{
		NotReachable = 0,
		ReachableViaCarrierDataNetwork = 1,
		ReachableViaWiFiNetwork = 2
	}

	public static class WebContentTypes
	{
		public const string ApplicationFormUrlEncoded = "application/x-www-form-urlencoded";
		public const string ApplicationJson = "application/json";
		public const string MultipartFormData = "multipart/form-data";
	}
}
