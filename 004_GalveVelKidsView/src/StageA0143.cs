/*
 * Path stage on the RootStageA014 settings, playing multiply/divide with scenario 2.
 */
namespace GalveVel.Kids.View
{
    using GalveVel.Core.View;

    public class StageA0143 : RootStageA014
    {
        public StageA0143(GameDirector director)
            : base(director)
        {
            _gameType = GameType.MultiplyDivide;
            SetScenario(2);
        }
    }
}
