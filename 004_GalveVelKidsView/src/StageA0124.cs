/*
 * Stage built on RootStageA012 that selects multiply/divide play, then scenario 9.
 */
namespace GalveVel.Kids.View
{
    using GalveVel.Core.View;

    using Microsoft.Xna.Framework;

    public class StageA0124 : RootStageA012
    {
        public StageA0124(GameDirector director)
            : base(director)
        {
            _gameType = GameType.MultiplyDivide;

            SetScenario(9);
        }
    
    }
}
