/*
 * Configures the Boats stage inherited from Stage21111 to reach its goal after a single match,
 * with a 2000 goal delay and no navigation buttons.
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
    public class RootStageI01b : Stage21111
    {
		public static string GameName = "Boats";
		public static string Indexes = "0,1,2,3,4,5";

		public RootStageI01b(GameDirector director) : base(director)
        {						
			this.GoalDelay = 2000f;
			this.HasNavigationButtons = false;
			_totalMatches = 1;
		}
	}
}
