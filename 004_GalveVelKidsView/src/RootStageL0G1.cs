/*
 * Adds nothing to RootStageL01p; the constructor only passes the director up, so the sudoku levels
 * are inherited.
 */
using GalveVel.Core.View;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalveVel.Core.UI;

namespace GalveVel.Kids.View
{
	public class RootStageL0G1 : RootStageL01p
	{
		public RootStageL0G1(GameDirector director)
			: base(director)
		{
		}
	}
}
