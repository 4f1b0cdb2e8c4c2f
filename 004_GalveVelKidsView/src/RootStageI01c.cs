/*
 * Runs one round of the RootStage2131 game: the constructor turns on single-match mode and picks
 * the match from Flow's next level, and Initialize sets music and background before the base
 * initializes.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Input;
using GalveVel.Core;
using GalveVel.Core.Helpers;
using GalveVel.Core.View;
using GalveVel.Core.UI;
using GalveVel.Kids.Logic;
using GalveVel.Kids.View;

namespace GalveVel.Kids.View
{
    public class RootStageI01c : RootStage2131
    {
		public static string GameName = "AddSub010";
		public static string Indexes = "1,3,4,6";

		public RootStageI01c(GameDirector director) : base(director)
        {
			this.GoalDelay = 2000f;
			this.HasNavigationButtons = false;
			_totalMatches = 1;
			// Flow's level is shifted down by one, so level 1 selects match 0.
			_currMatch = Flow.Current.GetNextLevel(this) - 1;
			_singleMatch = true;
		}
		
		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {					
            this.BackgroundMusic = "main_theme";
			this.BackgroundImage = "Chapters/CompilationA/Backgrounds/?";
			base.Initialize(controllingPlayer, settings);
        }			
	}
}
