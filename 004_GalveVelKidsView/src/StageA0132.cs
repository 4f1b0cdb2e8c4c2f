/*
 * Path stage on the RootStageA013 settings that picks scenario 4 and turns IsLandscape off.
 */
namespace GalveVel.Kids.View
{
    using GalveVel.Core.View;

    using Microsoft.Xna.Framework;

    public class StageA0132 : RootStageA013
    {
        public StageA0132(GameDirector director)
            : base(director)
        {
            SetScenario(4);
            IsLandscape = false;
        }
    }
}
