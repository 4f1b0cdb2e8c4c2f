/*
 * Adds nothing to RootStageL01r; the constructor only forwards the director, so all setup is
 * inherited.
 */
using GalveVel.Core.View;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalveVel.Core.UI;

namespace GalveVel.Kids.View
{
	public class RootStageL0I1 : RootStageL01r
	{
		public RootStageL0I1(GameDirector director)
			: base(director)
		{
		}
	}
}
