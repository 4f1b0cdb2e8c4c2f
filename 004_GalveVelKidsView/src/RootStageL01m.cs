/*
 * Sets up a stage on RootStage2151 that needs one completed level. It sets music and background in
 * Initialize before the base initialises, and takes its level from Flow whenever ChoseLevel is
 * called.
 */
using GalveVel.Core.View;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalveVel.Core.UI;
using GalveVel.Core;
using GalveVel.Core.Helpers;
using GalveVel.Core.Localization;

namespace GalveVel.Kids.View
{
	public class RootStageL01m : RootStage2151
	{
		#region Static Members
		
		public static string GameName = "Somme";

		public static string Indexes = "0,1,3,7,9";
		
		#endregion
		
		#region Constructors
		
		public RootStageL01m(GameDirector director)
			: base(director)
		{
			this.GoalDelay = 2000f;
			this.HasNavigationButtons = false;

			_levelsToComplete = 1;
		}
		
		#endregion
		
		#region Base Class Overrides
		
		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			this.BackgroundMusic = "main_theme";
			this.BackgroundImage = "Chapters/CompilationB/Backgrounds/?";

			base.Initialize(controllingPlayer, settings);
		}
		
		/// <summary>
		/// Each level chosen through this hook comes from Flow.Current.GetNextLevel for this stage.
		/// </summary>
		protected override void ChoseLevel()
		{
			SetLevel(Flow.Current.GetNextLevel(this));
		}
		
		#endregion
	}
}
