/*
 * Sets up the GuessWho stage from Stage20811 with a 2000 goal delay and no navigation buttons;
 * everything else comes from the base.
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
    public class RootStageI01d : Stage20811
    {
		public static string GameName = "GuessWho";
		public static string Indexes = "0,1,2,3,4,5";

		public RootStageI01d(GameDirector director) : base(director)
        {						
			this.GoalDelay = 2000f;
			this.HasNavigationButtons = false;
			
		}		
	}
}
