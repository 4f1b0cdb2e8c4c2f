/*
 * 3-by-4 puzzle on RootStageP021 with the piano theme and the puzzle_C346 tiles; unlike
 * StageP0211, it sets no background colour.
 */
namespace GalveVel.Kids.View
{
    using GalveVel.Core.View;

    using Microsoft.Xna.Framework;

    public class StageP0216 : RootStageP021
    {
        public StageP0216(GameDirector director)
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
            _row = 3;
            _column = 4;

            // Three row strings of four names each match _row = 3 and _column = 4; puzzle_C346_21
            // is row 2, column 1.
            _puzzleConfig = new string[]
            {
                "puzzle_C346_00,puzzle_C346_01,puzzle_C346_02,puzzle_C346_03",
                "puzzle_C346_10,puzzle_C346_11,puzzle_C346_12,puzzle_C346_13",
                "puzzle_C346_20,puzzle_C346_21,puzzle_C346_22,puzzle_C346_23"
            };

            _puzzleFullName = "puzzle_C346";

            base.LoadControls();
        }
    }
}
