/*
 * Adds a stage pair on RootStageI01k. RootStageL051 only forwards the director to its base, and
 * StageL0151 sets the circus theme before letting the base chain run Initialize.
 */
using GalveVel.Core;
using GalveVel.Core.Services;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GalveVel.Kids.View
{
	public class RootStageL051 : RootStageI01k
	{
		public RootStageL051(GameDirector director) : base(director)
		{

		}
	}

	public class StageL0151 : RootStageL051
	{
		public StageL0151(GameDirector director) : base(director) 
		{
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			this.BackgroundMusic = "main_theme_circus";

			base.Initialize(controllingPlayer, settings);
		}
	}
}
