/*
 * Lists six maze game states; declaration order fixes their integers, Begin = 0 through Ended = 5,
 * so Begin is the default and reordering changes every value after the move.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using GalveVel.Kids.Localization;
using GalveVel.Kids.UI;


namespace GalveVel.Kids.View
{
	public enum MazeGameState
	{
		Begin,
		Starting,
		Playing,
		ReachingEnd,
		Ending,
		Ended
	}
}
