/*
 * Configures a single-stage game on RootStage2191. The constructor sets the goal delay, hides
 * navigation, limits the run to one stage and turns off curtains. Initialize then supplies the
 * circus theme and a fixed background before delegating to the base.
 */
using GalveVel.Core;
using GalveVel.Core.Services;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GalveVel.Kids.View
{
	public class RootStageL01h : RootStage2191
	{
		// Data members

		public static string GameName = "AcchiappaNumeri";

		// Constructors

		public RootStageL01h(GameDirector director) : base(director)
		{
			this.GoalDelay = 2000;
			this.HasNavigationButtons = false;
			_totalStages = 1;
			_hasCurtains = false;
		}

		// Methods

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			this.BackgroundMusic = "main_theme_circus";
			this.BackgroundImage = "Chapters/CompilationB/Backgrounds/back_21911";
			
			base.Initialize(controllingPlayer, settings);
		}
	}
}
