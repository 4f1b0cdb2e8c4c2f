/*
 * Adds nothing to RootStageL01q; the constructor forwards the director and all setup comes from
 * the parent.
 */
using GalveVel.Core.View;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalveVel.Core.UI;

namespace GalveVel.Kids.View
{
	public class RootStageL0H1 : RootStageL01q
	{
		public RootStageL0H1(GameDirector director)
			: base(director)
		{
		}
	}
}
