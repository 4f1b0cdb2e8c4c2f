/*
 * Identifies the three mouse buttons by zero-based value.
 */
namespace GalveVel.Core.Input
{
	public enum MouseButton
	{
		LeftButton = 0,
		RightButton = 1,
		MiddleButton = 2
	}
}
