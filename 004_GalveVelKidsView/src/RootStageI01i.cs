/*
 * Configures a RootStage2132 stage to play one level only, taken from Flow.Current.GetNextLevel,
 * with a 2000 goal delay and no navigation buttons.
 */
using GalveVel.Core;
using GalveVel.Core.View;
using Microsoft.Xna.Framework;
using System;

namespace GalveVel.Kids.View
{
    public class RootStageI01i : RootStage2132
    {
        #region Constants And Defaults

        public static String GameName = "Sub010";

        public static String Indexes = "1,2,5,7";

        #endregion

        #region Constructors

        public RootStageI01i(GameDirector director)
            : base(director)
        {
            this.GoalDelay = 2000f;
            this.HasNavigationButtons = false;

            this._playSingleLevel = true;

            // Stored one lower than the returned value, so a returned 5 becomes _currLevel 4.
            this._currLevel = Flow.Current.GetNextLevel(this) - 1;

        }

        #endregion
    }
}
