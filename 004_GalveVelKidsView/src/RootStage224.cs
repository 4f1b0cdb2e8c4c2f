/*
 * Defines a play view stage that adds no controls or state of its own beyond its base view; its
 * goal check always keeps the game running.
 */
using GalveVel.Core;
using GalveVel.Core.UI;
using GalveVel.Core.Helpers;
using GalveVel.Kids;
using GalveVel.Kids.Logic;
using GalveVel.Kids.UI;
using GalveVel.Core.Render;
using GalveVel.Core.View;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using GalveVel.Core.Input;

namespace GalveVel.Kids.View
{
	public class RootStage224 : PlayView
	{
		#region Constructor

		public RootStage224(GameDirector director) : base(director) { }

		#endregion

		protected override GoalStatus CheckGoalStatus()
		{
			// No end condition exists here, so the stage never reports success or failure by
			// itself.
			return GoalStatus.ContinuePlaying;
		}
	}
}
