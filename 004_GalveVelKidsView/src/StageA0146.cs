/*
 * Path stage on the RootStageA014 settings that sets mixed play, then picks scenario 3.
 */
namespace GalveVel.Kids.View
{
    using GalveVel.Core.View;

    using Microsoft.Xna.Framework;

    public class StageA0146 : RootStageA014
    {
        public StageA0146(GameDirector director)
            : base(director)
        {
            _gameType = GameType.Mixed;
            SetScenario(3);
        }
    }
}
