/*
 * Path stage on the RootStageA014 settings that turns IsLandscape off, plays multiply/divide and
 * picks scenario 4.
 */
using GalveVel.Core.View;

namespace GalveVel.Kids.View
{
    public class StageA0144 : RootStageA014
    {
        public StageA0144(GameDirector director)
            : base(director)
        {
            IsLandscape = false;
            _gameType = GameType.MultiplyDivide;

            SetScenario(4);
        }
    }
}
