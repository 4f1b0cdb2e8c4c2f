/*
 * Holds one position with links to a father and child trace.
 */
using Microsoft.Xna.Framework;

namespace GalveVel.Kids.Logic
{
	public class MazeTrace
	{
		public Vector2 Position;
		public MazeTrace father;
		public MazeTrace child;
	}
}
