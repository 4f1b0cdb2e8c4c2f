/*
 * Path stage on the RootStageA014 settings (range 500) that only picks scenario 5.
 */
namespace GalveVel.Kids.View
{
    using GalveVel.Core.View;

    using Microsoft.Xna.Framework;

    public class StageA0142 : RootStageA014
    {
        public StageA0142(GameDirector director)
            : base(director)
        {
            SetScenario(5);
        }
    }
}
