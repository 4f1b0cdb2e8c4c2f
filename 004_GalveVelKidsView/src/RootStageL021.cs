/*
 * Declares two stage classes that add nothing of their own. RootStageL021 passes its GameDirector
 * straight to RootStageL01b, and StageL0121 does the same to RootStageL021, so both behave exactly
 * like RootStageL01b.
 */
using Microsoft.Xna.Framework;
using GalveVel.Core.View;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Input;

namespace GalveVel.Kids.View
{
    public class RootStageL021: RootStageL01b
    {
        #region Constructors

        public RootStageL021(GameDirector director)
            : base(director)
        {
        }

        #endregion
    }

    public class StageL0121 : RootStageL021
    {
        #region Constructors

        public StageL0121(GameDirector director)
            : base(director)
        {
        }

        #endregion
    }
}
