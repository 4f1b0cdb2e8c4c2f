/*
 * Path stage on the RootStageA013 settings that sets mixed play, then picks scenario 10.
 */
namespace GalveVel.Kids.View
{
    using GalveVel.Core.View;

    using Microsoft.Xna.Framework;

    public class StageA0136 : RootStageA013
    {
        
        public StageA0136(GameDirector director)
            : base(director)
        {
            _gameType = GameType.Mixed;
            SetScenario(10);
        }
    }
}
