/*
 * Configures a stage built on Stage20811. It sets a goal delay of 2000 and hides the navigation
 * buttons, and all play logic stays in the base class.
 */
using GalveVel.Core;
using GalveVel.Core.Services;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GalveVel.Kids.View
{
	public class RootStageL01g : Stage20811
	{
		// Data members

		public static string GameName = "GuessWho";
		public static string Indexes = "0,1,2,3,4,5";

		// Constructors

		public RootStageL01g(GameDirector director) : base(director)
		{
			this.GoalDelay = 2000;
			this.HasNavigationButtons = false;
		}
	}
}
