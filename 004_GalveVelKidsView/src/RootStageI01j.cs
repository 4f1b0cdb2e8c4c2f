/*
 * Configures a RootStage2191 stage for a single stage without curtains, with a 2000 goal delay and
 * no navigation buttons, and sets its music and background before the base initializes.
 */
using GalveVel.Core;
using GalveVel.Core.View;
using Microsoft.Xna.Framework;
using System;

namespace GalveVel.Kids.View
{
    public class RootStageI01j : RootStage2191
    {
        #region Constants And Defaults

        public static String GameName = "AcchiappaNumeri";

        #endregion

        #region Constructors

        public RootStageI01j(GameDirector director)
            : base(director)
        {
            this.GoalDelay = 2000f;
            this.HasNavigationButtons = false;

            this._totalStages = 1;

            this._hasCurtains = false;
        }

        #endregion

        #region Public Methods

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            // Both values are assigned before base.Initialize so they are already set when it
            // runs.
            this.BackgroundMusic = "main_theme_circus";
            this.BackgroundImage = "Chapters/CompilationA/Backgrounds/back_21911";
            base.Initialize(controllingPlayer, settings);
        }

        #endregion
    }
}
