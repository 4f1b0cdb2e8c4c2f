using Microsoft.Xna.Framework;
using GalveVel.Core.View;
using GalveVel.Core.Helpers;
using GalveVel.Core.UI;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using GalveVel.Core;
using GalveVel.Kids.Logic;

namespace GalveVel.Kids.View
{
    public class RootStage220 : PlayView
    {
        public RootStage220(GameDirector director) : base(director){}

        /// <summary>
        /// This stage never reports a win or a loss by itself.
        /// </summary>
        protected override GoalStatus CheckGoalStatus()
        {
            return GoalStatus.None;
        }
    }
}
