/*
 * Lists the nine languages the game can be localized to.
 */
namespace GalveVel.Core.Localization
{
	public enum GameLanguage
	{
		Chinese = 0,
		English = 1,
		French = 2,
		German = 3,
		Japanese = 4,
		Italian = 5,
		Portuguese = 6,
		Spanish = 7,
		Russian = 8
	}
}
