/*
 * Sets up a stage on RootStage2241. Initialize selects the "GUESS.11" localisation context and
 * sets music and background before the base initialises. SetLevel, run from the constructor,
 * stores the Flow level, sets _fromCompilation and limits the stage to one match, the same for
 * every level.
 */
using GalveVel.Core.View;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GalveVel.Core.UI;
using GalveVel.Core;
using GalveVel.Core.Helpers;
using GalveVel.Core.Localization;
using GalveVel.Core.Services;

namespace GalveVel.Kids.View
{
	public class RootStageL01r : RootStage2241
	{
		#region Static Members
		
		public static string GameName = "Guess";

		public static string Indexes = "0,1,2,3,4,5,6,7";

		#endregion
		
		#region Private Members
		
		private int _levelIndex;
		
		#endregion
		
		#region Constructors
		
		public RootStageL01r(GameDirector director)
			: base(director)
		{
			this.GoalDelay = 2000f;
			this.HasNavigationButtons = false;
		
			SetLevel(Flow.Current.GetNextLevel(this));
		}
		
		#endregion
		
		#region Base Class Overrides
		
		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			// Set before base.Initialize, so anything the base reads through Localization uses
			// this context.
			this.Localization.SetContext("GUESS.11");

			this.BackgroundMusic = "main_theme_circus";
			this.BackgroundImage = "Chapters/CompilationB/Backgrounds/back_22411";
			
			base.Initialize(controllingPlayer, settings);
		}

		#endregion
		
		#region Private Methods

		private void SetLevel(int levelIndex)
		{
			_levelIndex = levelIndex;
			
			_fromCompilation = true;
			_totalMatches = 1;
		}
		
		#endregion
	}
}
