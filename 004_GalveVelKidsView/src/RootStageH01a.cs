/*
 * PlayView stage whose goal check never finishes play: CheckGoalStatus returns ContinuePlaying on
 * every call, and derived stages keep that unless they override it.
 */
using GalveVel.Kids.Logic;
using GalveVel.Core;
using GalveVel.Core.View;
using GalveVel.Core.Helpers;
using GalveVel.Core.Render;
using GalveVel.Core.Logic;
using GalveVel.Core.Input;
using GalveVel.Core.UI;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;
using GalveVel.Kids.UI;

namespace GalveVel.Kids.View
{
    public class RootStageH01a : PlayView
    {      
        public RootStageH01a(GameDirector director)
        : base(director)
        {
        }

        protected override GoalStatus CheckGoalStatus()
        {
            return GoalStatus.ContinuePlaying;
        }
    }
}
