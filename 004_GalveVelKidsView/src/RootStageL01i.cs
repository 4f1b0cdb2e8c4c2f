/*
 * Configures a one-match game on Stage21411. The constructor sets the goal delay, hides navigation
 * and sets _totalMatches to 1. Initialize assigns the circus theme and the background field before
 * calling the base.
 */
using GalveVel.Core;
using GalveVel.Core.Services;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GalveVel.Kids.View
{
	public class RootStageL01i : Stage21411
	{
		// Data members

		public static string GameName = "Mongolfiere";

		// Constructors

		public RootStageL01i(GameDirector director) : base(director)
		{
			this.GoalDelay = 2000;
			this.HasNavigationButtons = false;
			_totalMatches = 1;
		}

		// Methods

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			this.BackgroundMusic = "main_theme_circus";
			// Set before the base call; moving it after would leave the field unset while
			// base.Initialize runs.
			_backgroundFileName = "Chapters/CompilationB/Backgrounds/back_21411";

			base.Initialize(controllingPlayer, settings);

		}
	}
}
