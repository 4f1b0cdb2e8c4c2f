/*
 * Sets up a stage on Stage21451 with five matches, no navigation buttons, a 2000 goal delay and a
 * fixed background. All of these are assigned in the constructor after the base constructor has
 * run.
 */
using GalveVel.Core.View;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalveVel.Core.UI;
using GalveVel.Core;

namespace GalveVel.Kids.View
{
	public class RootStageL01s : Stage21451
	{
		#region Static Members
		
		public static string GameName = "Castle";
		
		#endregion
		
		#region Constructors
		
		public RootStageL01s(GameDirector director)
			: base(director)
		{
			_totalMatches = 5;
			
			this.GoalDelay = 2000f;
			this.HasNavigationButtons = false;
			
			_backgroundFileName = "Chapters/CompilationB/Backgrounds/back_21451";
		}
		
		#endregion
	}
}
