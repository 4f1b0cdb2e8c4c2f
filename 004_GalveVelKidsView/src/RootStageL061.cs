/*
 * Adds a stage pair on the maze stage RootStageL01f. RootStageL061 only forwards the director, so
 * level choice and maze setup happen in RootStageL01f. StageL0161 sets the circus theme before
 * base.Initialize.
 */
using GalveVel.Core;
using GalveVel.Core.Services;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GalveVel.Kids.View
{
	public class RootStageL061 : RootStageL01f
	{
		public RootStageL061(GameDirector director) : base(director)
		{

		}
	}

	public class StageL0161 : RootStageL061
	{
		public StageL0161(GameDirector director) : base(director) 
		{
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			this.BackgroundMusic = "main_theme_circus";

			base.Initialize(controllingPlayer, settings);
		}
	}
}
