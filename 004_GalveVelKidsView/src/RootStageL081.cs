/*
 * Adds a stage pair on RootStageL01h. RootStageL081 only forwards the director. StageL0181 assigns
 * its own background image and music, then hands Initialize to the RootStageL01h chain.
 */
using GalveVel.Core;
using GalveVel.Core.Services;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GalveVel.Kids.View
{
	public class RootStageL081 : RootStageL01h
	{
		public RootStageL081(GameDirector director) : base(director) 
		{
		}
	}
	
	public class StageL0181 : RootStageL081
	{
		public StageL0181(GameDirector director) : base(director) 
		{
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			this.BackgroundImage = "Chapters/CompilationB/Backgrounds/back_21321";
			this.BackgroundMusic = "main_theme";

			base.Initialize(controllingPlayer, settings);
		}
	}
}
