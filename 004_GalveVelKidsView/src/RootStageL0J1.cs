/*
 * Adds nothing to RootStageL01s; the constructor forwards the director and keeps its five matches.
 */
using GalveVel.Core.View;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalveVel.Core.UI;

namespace GalveVel.Kids.View
{
	public class RootStageL0J1 : RootStageL01s
	{
		public RootStageL0J1(GameDirector director)
			: base(director)
		{
		}
	}
}
