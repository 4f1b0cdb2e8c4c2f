/*
 * Enables end-of-stage particles at construction and sets the background music in Initialize,
 * ahead of the call into RootStage206.
 */
using System;
using Microsoft.Xna.Framework;
using GalveVel.Core.View;
using GalveVel.Core.UI;
using GalveVel.Kids.UI;

namespace GalveVel.Kids.View
{
    public class RootStageZ01a : RootStage206
    {
        public RootStageZ01a(GameDirector director)
            : base(director)
        {
            // This makes the stage end with particles
            _doEndParticles = true;
        }

        public override void Initialize(Nullable<PlayerIndex> controllingPlayer, ViewSettings settings)
        {
			// Assigned before base.Initialize runs, so any use of BackgroundMusic inside the base
			// initialization already sees this value.
			this.BackgroundMusic = "main_theme";

            base.Initialize(controllingPlayer, settings);
        }
    }
}
