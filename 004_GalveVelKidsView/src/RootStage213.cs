/*
 * Base play view that reports the goal as succeeded once a subclass sets the protected
 * _youSucceded flag, and as still playing until then.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GalveVel.Core.Logic;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using GalveVel.Kids.Logic;

namespace GalveVel.Kids.View
{
    public class RootStage213 : PlayView
    {
        #region Fields (1) 

        protected bool _youSucceded;

        #endregion Fields 

        #region Constructors (1) 

        public RootStage213(GameDirector director)
            : base(director)
        {
            _youSucceded = false;
        }

        #endregion Constructors 

        #region Methods (1) 

        // Protected Methods (1) 

        protected override GoalStatus CheckGoalStatus()
        {
            // The flag starts false in the constructor and nothing here resets it, so once set the
            // goal stays succeeded.
            return _youSucceded ? GoalStatus.YouSucceeded : GoalStatus.ContinuePlaying;
        }

        #endregion Methods 
    }
}
