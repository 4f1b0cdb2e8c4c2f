/*
 * 3-by-4 puzzle on RootStageP021 with the piano theme and the puzzle_C342 tiles; unlike
 * StageP0211, it sets no background colour.
 */
namespace GalveVel.Kids.View
{
    using GalveVel.Core.View;

    using Microsoft.Xna.Framework;

    public class StageP0212 : RootStageP021
    {
        public StageP0212(GameDirector director)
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

            // Three row strings of four names each match _row = 3 and _column = 4; puzzle_C342_13
            // is row 1, column 3.
            _puzzleConfig = new string[]
            {
                "puzzle_C342_00,puzzle_C342_01,puzzle_C342_02,puzzle_C342_03",
                "puzzle_C342_10,puzzle_C342_11,puzzle_C342_12,puzzle_C342_13",
                "puzzle_C342_20,puzzle_C342_21,puzzle_C342_22,puzzle_C342_23"
            };

            _puzzleFullName = "puzzle_C342";

            base.LoadControls();
        }
    }
}
