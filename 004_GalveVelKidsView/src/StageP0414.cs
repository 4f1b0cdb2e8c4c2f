/*
 * Fourth 3-by-4 puzzle on RootStageP041, which supplies grid size, look and layout; this stage
 * adds the music and the puzzle_T344 tiles.
 */
namespace GalveVel.Kids.View
{
    using GalveVel.Core.View;

    using Microsoft.Xna.Framework;

    public class StageP0414 : RootStageP041
    {
        public StageP0414(GameDirector director)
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
            _puzzleFullName = "puzzle_T344";

            // Three rows of four tile names, matching the 3-by-4 size set in
            // RootStageP041.Initialize.
            _puzzleConfig = new string[]
            {
                "puzzle_T344_00,puzzle_T344_01,puzzle_T344_02,puzzle_T344_03",
                "puzzle_T344_10,puzzle_T344_11,puzzle_T344_12,puzzle_T344_13",
                "puzzle_T344_20,puzzle_T344_21,puzzle_T344_22,puzzle_T344_23"
            };

            base.LoadControls();
        }
    }
}
