/*
 * Runs the single-level RootStage2132 setup from RootStageI01i with its own background image and
 * music, both assigned before the base Initialize runs.
 */
using GalveVel.Core;
using GalveVel.Core.View;
using Microsoft.Xna.Framework;

namespace GalveVel.Kids.View
{
    public class StageI0191 : RootStageI091
    {
        public StageI0191(GameDirector director)
            : base(director)
        {
        }

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            this.BackgroundImage = "Chapters/CompilationA/Backgrounds/back_21321";
            BackgroundMusic = "main_theme";
            base.Initialize(controllingPlayer, settings);
        }
    }
}
