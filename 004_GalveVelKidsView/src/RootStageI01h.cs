/*
 * Sets up a RootStage2146 stage with a 2000 goal delay, no navigation buttons and _maxMission set
 * to 1.
 */
using GalveVel.Core;
using GalveVel.Core.View;
using Microsoft.Xna.Framework;
using System;

namespace GalveVel.Kids.View
{
    public class RootStageI01h : RootStage2146
    {
        #region Constants And Defaults

        public static String GameName = "Venice";

        #endregion

        #region Constructors

        public RootStageI01h(GameDirector director)
            : base(director)
        {
            this.GoalDelay = 2000f;
            this.HasNavigationButtons = false;

            this._maxMission = 1;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Adds nothing of its own; derived stages assign their background values before reaching
        /// this call.
        /// </summary>
        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            base.Initialize(controllingPlayer, settings);
        }

        #endregion
    }
}
