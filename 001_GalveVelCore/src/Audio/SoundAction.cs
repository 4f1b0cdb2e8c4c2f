/*
 * Lists the requests that can be issued for a sound's playback.
 */
namespace GalveVel.Core.Audio
{
	public enum SoundAction
	{
		None = 0,
		ToPlay = 1,
		ToPause = 2,
		ToResume = 3,
		ToStop = 4
	}
}
