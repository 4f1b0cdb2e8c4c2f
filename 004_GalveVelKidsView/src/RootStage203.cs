/*
 * Provides shared match counters, a state enum and an event timer to the views built on it, and
 * reports the goal. Play continues until a subclass sets _close, and then success is returned.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using GalveVel.Core;
using GalveVel.Core.Logic;
using GalveVel.Core.Render;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using GalveVel.Kids;
using GalveVel.Kids.Logic;

namespace GalveVel.Kids.View
{
    public class RootStage203 : PlayView
    {
        protected enum GameState { Tutorial, ShowImg, Play }

        /// <summary>
        /// Subclasses compare _currMatches with _totalMatches to detect a finished round;
        /// _currMatches starts at 0 here.
        /// </summary>
        protected int _totalMatches;
        protected int _currMatches;
        protected GameState _gameState;

        protected float _nextEventTime;
        protected bool _close;
        
        public RootStage203(GameDirector director)
			: base(director)
		{
            _currMatches = 0;
		}

        protected override GoalStatus CheckGoalStatus()
        {
            // Success is returned once _close is set, after the celebration in RootStage2031.
            if (_close)
                return GoalStatus.YouSucceeded;
            return GoalStatus.ContinuePlaying;
            
        }

    }
}
