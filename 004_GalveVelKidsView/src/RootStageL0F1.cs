/*
 * Adds nothing to RootStageL01o; the constructor forwards the director, so every level comes from
 * the parent.
 */
using GalveVel.Core.View;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalveVel.Core.UI;

namespace GalveVel.Kids.View
{
	public class RootStageL0F1 : RootStageL01o
	{
		public RootStageL0F1(GameDirector director)
			: base(director)
		{
		}
	}
}
