/*
 * Adds nothing to RootStageL01n; the constructor only forwards the director to the base stage.
 */
using GalveVel.Core.View;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalveVel.Core.UI;

namespace GalveVel.Kids.View
{
	public class RootStageL0E1 : RootStageL01n
	{
		public RootStageL0E1(GameDirector director)
			: base(director)
		{
		}
	}
}
