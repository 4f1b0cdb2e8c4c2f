/*
 * Third 3-by-4 puzzle on RootStageP041, which supplies grid size, look and layout; this stage adds
 * the music and the puzzle_T343 tiles.
 */
namespace GalveVel.Kids.View
{
    using GalveVel.Core.View;

    using Microsoft.Xna.Framework;

    public class StageP0413 : RootStageP041
    {
        public StageP0413(GameDirector director)
            : base(director)
        {

        }

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            BackgroundMusic = "main_theme_piano";

            base.Initialize(controllingPlayer, settings);
        }

        public override void LoadControls()
        {
            _puzzleFullName = "puzzle_T343";

            // Three rows of four tile names, matching the 3-by-4 size set in
            // RootStageP041.Initialize.
            _puzzleConfig = new string[]
            {
                "puzzle_T343_00,puzzle_T343_01,puzzle_T343_02,puzzle_T343_03",
                "puzzle_T343_10,puzzle_T343_11,puzzle_T343_12,puzzle_T343_13",
                "puzzle_T343_20,puzzle_T343_21,puzzle_T343_22,puzzle_T343_23"
            };

            base.LoadControls();
        }
    }
}
