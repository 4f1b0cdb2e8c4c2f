/*
 * Adds a stage pair on RootStageL01g. RootStageL071 sets its own background path once the base
 * constructors have run. StageL0171 sets the circus theme before the base Initialize.
 */
using GalveVel.Core;
using GalveVel.Core.Services;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GalveVel.Kids.View
{
	public class RootStageL071 : RootStageL01g
	{
		public RootStageL071(GameDirector director) : base(director) 
		{
			// Assigned after the base constructors, so it replaces any value set there.
			_backgroundFilename = "Chapters/CompilationB/Backgrounds/back_20811";
		}
	}
	
	public class StageL0171 : RootStageL071
	{
		public StageL0171(GameDirector director) : base(director) 
		{
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			this.BackgroundMusic = "main_theme_circus";

			base.Initialize(controllingPlayer, settings);
		}
	}
}
