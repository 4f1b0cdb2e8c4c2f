using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.GamerServices;

using GalveVel.Core;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using GalveVel.Core.Helpers;
using GalveVel.Core.Render;
using GalveVel.Core.Localization;

using GalveVel.Kids;
using GalveVel.Kids.Logic;

namespace GalveVel.Kids.View
{
    public class RootStage221 : PlayView
    {
        public RootStage221(GameDirector director)
            : base(director)
		{
        }

		public override void Initialize(PlayerIndex? controllingPlayer,
		                               ViewSettings settings)
		{
			// Adds nothing to the base initialization.
			base.Initialize(controllingPlayer, settings);
		}

		protected override GoalStatus CheckGoalStatus()
		{
			// This base stage never reports a completed goal by itself.
			return GoalStatus.Unknown;
		}
    }
}
