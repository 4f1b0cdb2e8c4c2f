/*
 * Adds nothing to RootStageL01l; the constructor only forwards the director, so all level setup is
 * inherited.
 */
using GalveVel.Core.View;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalveVel.Core.UI;

namespace GalveVel.Kids.View
{
	public class RootStageL0C1 : RootStageL01l
	{
		public RootStageL0C1(GameDirector director)
			: base(director)
		{
		}
	}
}
