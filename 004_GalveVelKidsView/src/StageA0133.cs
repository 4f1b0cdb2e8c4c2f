/*
 * Path stage on the RootStageA013 settings, playing multiply/divide with scenario 1.
 */
using GalveVel.Core.View;

namespace GalveVel.Kids.View
{
    public class StageA0133 : RootStageA013
    {
        public StageA0133(GameDirector director)
            : base(director)
        {
            _gameType = GameType.MultiplyDivide;
            SetScenario(1);
        }
    }
}
