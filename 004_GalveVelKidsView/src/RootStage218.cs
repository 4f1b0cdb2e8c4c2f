/*
 * Base stage on PlayView that passes the director to its base and whose goal check always reports
 * that play continues; RootStage2181a overrides that check to report success.
 */
using GalveVel.Core;
using GalveVel.Core.Input;
using GalveVel.Core.Render;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using GalveVel.Kids.Logic;
using GalveVel.Kids.UI;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GalveVel.Kids.View
{
    public class RootStage218 : PlayView
    {
        public RootStage218(GameDirector director)
            : base(director)
        {
        }

        protected override GoalStatus CheckGoalStatus()
        {

            return GoalStatus.ContinuePlaying;
        }
    }
}
