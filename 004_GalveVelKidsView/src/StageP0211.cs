/*
 * 3-by-4 puzzle on RootStageP021. Initialize sets a dark blue background colour and the music,
 * then RootStageP021 adds the background image before RootStage2071 runs. LoadControls sets 3 rows
 * by 4 columns.
 */
namespace GalveVel.Kids.View
{
    using GalveVel.Core.View;

    using Microsoft.Xna.Framework;

    public class StageP0211 : RootStageP021
    {
        public StageP0211(GameDirector director)
            : base(director)
        {

        }

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            BackgroundColor = Color.DarkBlue;
            BackgroundMusic = "main_theme_piano";

            base.Initialize(controllingPlayer, settings);
        }

        public override void LoadControls()
        {
            _row = 3;
            _column = 4;

            // Three row strings of four names each, with a row-then-column suffix: puzzle_C341_23
            // is row 2, column 3.
            _puzzleConfig = new string[]
            {
                "puzzle_C341_00,puzzle_C341_01,puzzle_C341_02,puzzle_C341_03",
                "puzzle_C341_10,puzzle_C341_11,puzzle_C341_12,puzzle_C341_13",
                "puzzle_C341_20,puzzle_C341_21,puzzle_C341_22,puzzle_C341_23"
            };

            _puzzleFullName = "puzzle_C341";

            base.LoadControls();
        }
    }
}
