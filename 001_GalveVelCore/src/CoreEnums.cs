/*
 * Enumerates display resolutions, referral markets and primary or secondary thread contexts used
 * across the core.
 */
namespace GalveVel.Core
{
	public enum DisplayRes
	{
		HVGA_320x480 = 0,
		WVGA_480x800 = 1,
		DVGA_640x960 = 2,
		XGA_768x1024 = 3,
		WXGA_800x1280 = 4,
		XGAP_640x1136 = 5
	}

	public enum MarketReferrals
	{
		Unknown = 0,
		Windows = 1,
		iOS = 2,
		Android = 3,
		Amazon = 4,
		SamsungAndroid = 5
	}

	public enum ThreadContext
	{
		Primary = 0,
		Secondary = 1
	}
}
