/*
 * Path stage on the RootStageA013 settings that turns IsLandscape off, plays multiply/divide and
 * picks scenario 12.
 */
namespace GalveVel.Kids.View
{
    using GalveVel.Core.View;

    public class StageA0134 : RootStageA013
    {
        public StageA0134(GameDirector director)
            : base(director)
        {
            IsLandscape = false;
            _gameType = GameType.MultiplyDivide;

            SetScenario(12);
        }
    }
}
