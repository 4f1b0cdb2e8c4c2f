/*
 * Adds a stage pair on RootStageL01i. RootStageL091 only forwards the director, and StageL0191's
 * Initialize adds nothing, so all setup comes from RootStageL01i.
 */
using GalveVel.Core;
using GalveVel.Core.Services;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GalveVel.Kids.View
{
	public class RootStageL091 : RootStageL01i
	{
		public RootStageL091(GameDirector director) : base(director) {
		}
	}

	public class StageL0191 : RootStageL091
	{
		public StageL0191(GameDirector director) : base(director) 
		{
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{

			base.Initialize(controllingPlayer, settings);
		}
	}
}
