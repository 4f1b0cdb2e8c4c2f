/*
 * Adds nothing to RootStageL01m; the constructor just passes the director up, so behaviour is
 * inherited.
 */
using GalveVel.Core.View;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalveVel.Core.UI;

namespace GalveVel.Kids.View
{
	public class RootStageL0D1 : RootStageL01m
	{
		public RootStageL0D1(GameDirector director)
			: base(director)
		{
		}
	}
}
