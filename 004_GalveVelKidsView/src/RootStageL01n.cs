/*
 * Sets up a stage on Stage21441 with a fixed background and a single mission. _totalMission is
 * assigned in Initialize, ahead of the base call.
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
	public class RootStageL01n : Stage21441
	{
		#region Static Members
		
		public static string GameName = "Paste";
		
		#endregion
		
		#region Constructors
		
		public RootStageL01n(GameDirector director)
			: base(director)
		{
			this.GoalDelay = 2000f;
			this.HasNavigationButtons = false;

			__backgroundImage = "Chapters/CompilationB/Backgrounds/back_21441";
		}
		
		#endregion
		
		#region Base Class Overrides
	
		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			// Set before base.Initialize so the value is already in place when the base runs.
			_totalMission = 1;

			base.Initialize(controllingPlayer, settings);
		}
		
		#endregion
	}
}
