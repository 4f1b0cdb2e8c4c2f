/*
 * Sets up a stage on RootStage2165 with a circus music track and a fixed background, both assigned
 * in Initialize before the base initialises. The constructor stores the level from Flow and sets
 * _totalStages to 1; nothing else in this class reads the stored index.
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
	public class RootStageL01q : RootStage2165
	{
		#region Static Members
		
		public static string GameName = "AcchiappaForme";

		public static string Indexes = "0,1,2,3,4,5,6,7";
		
		#endregion
		
		#region Private Members
		
		private int _levelIndex;

		#endregion
		
		#region Constructors
		
		public RootStageL01q(GameDirector director)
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
			this.BackgroundMusic = "main_theme_circus";
			this.BackgroundImage = "Chapters/CompilationB/Backgrounds/back_21651";

			base.Initialize(controllingPlayer, settings);
		}

		#endregion
		
		#region Private Methods

		private void SetLevel(int levelIndex)
		{
			_levelIndex = levelIndex;
			
			// One stage, whatever level Flow returns.
			_totalStages = 1;
		}
		
		#endregion
	}
}
