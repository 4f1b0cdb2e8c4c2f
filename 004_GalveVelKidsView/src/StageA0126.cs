/*
 * Stage built on RootStageA012 that selects mixed play, then scenario 6.
 */
namespace GalveVel.Kids.View
{
    using GalveVel.Core.View;

    using Microsoft.Xna.Framework;

    public class StageA0126 : RootStageA012
    {
        public StageA0126(GameDirector director)
            : base(director)
        {
            _gameType = GameType.Mixed;

            SetScenario(6);
        } 
    }
}
