/*
 * 3-by-4 puzzle on RootStageP021 with the piano theme and the puzzle_C345 tiles; unlike
 * StageP0211, it sets no background colour.
 */
namespace GalveVel.Kids.View
{
    using GalveVel.Core.View;

    using Microsoft.Xna.Framework;

    public class StageP0215 : RootStageP021
    {
        public StageP0215(GameDirector director)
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

            // Three row strings of four names each match _row = 3 and _column = 4; puzzle_C345_03
            // is row 0, column 3.
            _puzzleConfig = new string[]
            {
                "puzzle_C345_00,puzzle_C345_01,puzzle_C345_02,puzzle_C345_03",
                "puzzle_C345_10,puzzle_C345_11,puzzle_C345_12,puzzle_C345_13",
                "puzzle_C345_20,puzzle_C345_21,puzzle_C345_22,puzzle_C345_23"
            };

            _puzzleFullName = "puzzle_C345";

            base.LoadControls();
        }
    }
}
