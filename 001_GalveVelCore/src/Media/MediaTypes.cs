namespace GalveVel.Core.Media
{
	public enum CameraType
	{
		FrontFacing = 0,
		RearFacing = 1
	}

	public enum MediaResolution
	{
		Low = 0,
		Medium = 1,
		High = 2,
		Photo = 3
	}
}
