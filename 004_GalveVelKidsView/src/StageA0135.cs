/*
 * Path stage on the RootStageA013 settings using mixed play and scenario 3; here SetScenario is
 * called before the game type is assigned.
 */
namespace GalveVel.Kids.View
{
    using GalveVel.Core.View;

    using Microsoft.Xna.Framework;

    public class StageA0135 : RootStageA013
    {
        public StageA0135(GameDirector director)
            : base(director)
        {
            SetScenario(3);
            _gameType = GameType.Mixed;
        }
    }
}
