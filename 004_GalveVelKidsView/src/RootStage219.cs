/*
 * A stage view on the PlayView base whose goal check always answers ContinuePlaying, so this check
 * never reports the stage as finished.
 */
using GalveVel.Core;
using GalveVel.Core.View;
using GalveVel.Core.UI;
using GalveVel.Kids.Logic;
using GalveVel.Kids.UI;

using Microsoft.Xna.Framework;

namespace GalveVel.Kids.View
{
	public class RootStage219 : PlayView
	{
		public RootStage219(GameDirector director)
			: base(director)
		{
		}

		protected override GoalStatus CheckGoalStatus()
		{
			return GoalStatus.ContinuePlaying;
		}
	}
}
