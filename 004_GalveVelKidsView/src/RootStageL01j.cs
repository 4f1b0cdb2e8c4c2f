/*
 * Configures a game on RootStage2152 that needs one level completed and takes its level from
 * Flow.Current. The constructor sets the goal delay, hides navigation and sets _levelsToComplete.
 * Initialize sets the music and background before the base call, and ChoseLevel passes Flow's next
 * index straight to SetLevel.
 */
using GalveVel.Core;
using GalveVel.Core.Services;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GalveVel.Kids.View
{
	public class RootStageL01j : RootStage2152
	{
		// Data members

		public static string GameName = "Sottrazioni";
		public static string Indexes = "0,1,5,6,7";

		// Constructors

		public RootStageL01j(GameDirector director) : base(director)
		{
			this.GoalDelay = 2000;
			this.HasNavigationButtons = false;
			this._levelsToComplete = 1;
		}

		// Methods

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			this.BackgroundMusic = "main_theme";
			this.BackgroundImage = "Chapters/CompilationB/Backgrounds/?";
			
			base.Initialize(controllingPlayer, settings);
		}

		/// <summary>
		/// Leaves the choice of level to Flow.Current for this stage instead of picking it here.
		/// </summary>
		protected override void ChoseLevel()
		{
			SetLevel(Flow.Current.GetNextLevel(this));
		}
	}
}
