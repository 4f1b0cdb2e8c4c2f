/*
 * Concrete stage that inherits everything from RootStageL0I1 and RootStageL01r, adding no
 * overrides.
 */
using GalveVel.Core.View;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalveVel.Core.UI;

namespace GalveVel.Kids.View
{
	public class StageL01I1 : RootStageL0I1
	{
		public StageL01I1(GameDirector director)
			: base(director)
		{
		}
	}
}
