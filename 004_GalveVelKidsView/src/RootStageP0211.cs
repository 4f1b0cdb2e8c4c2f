/*
 * Base chain for the StageP021x puzzle stages: RootStageP02 only hands the director to
 * RootStage2071, and RootStageP021 sets the shared background image during Initialize.
 */
namespace GalveVel.Kids.View
{
    using GalveVel.Core.View;

    using Microsoft.Xna.Framework;

    public class RootStageP02 : RootStage2071
    {
        public RootStageP02(GameDirector director)
            : base(director)
        {

        }
    }

    public class RootStageP021 : RootStageP02
    {
        public RootStageP021(GameDirector director)
            : base(director)
        {

        }

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            BackgroundImage = "Chapters/Puzzle01/Backgrounds/back_P01";

            // Called last so base initialization already has the image path.
            base.Initialize(controllingPlayer, settings);
        }
    }
}
