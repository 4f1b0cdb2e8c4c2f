/*
 * Play view whose goal check never ends the stage, because CheckGoalStatus always returns
 * GoalStatus.ContinuePlaying.
 */
using Microsoft.Xna.Framework;
using GalveVel.Core.View;
using GalveVel.Kids.Logic;

namespace GalveVel.Kids.View
{
	public class RootStage216 : PlayView
	{
		public RootStage216(GameDirector director) : base(director)
		{
		}

		protected override GalveVel.Kids.Logic.GoalStatus CheckGoalStatus()
		{
			return GoalStatus.ContinuePlaying;
		}
	}
}
