using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Net;
using Microsoft.Xna.Framework.Storage;

using GalveVel.Core;
using GalveVel.Core.Helpers;
using GalveVel.Core.IO;
using GalveVel.Core.View;
using GalveVel.Core.UI;

using GalveVel.Kids.Logic;
using GalveVel.Kids.UI;

namespace GalveVel.Kids.View
{
	/// <summary>
	/// Base class whose goal is never reached on its own. Any completion must come from a subclass
	/// or the state flow.
	/// </summary>
	public class RootStage215b
		: PlayView
	{
		public RootStage215b(GameDirector director)
            : base(director)
		{
		}

		#region Protected Methods

        protected override GoalStatus CheckGoalStatus()
        {
            return GoalStatus.NotReached;
        }

		#endregion
	}
}
