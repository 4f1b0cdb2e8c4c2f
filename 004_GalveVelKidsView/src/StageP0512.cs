/*
 * Second 4-by-4 puzzle on RootStageP051, with the same dark blue background colour and music as
 * StageP0511 but the puzzle_T442 tiles.
 */
namespace GalveVel.Kids.View
{
    using GalveVel.Core.View;

    using Microsoft.Xna.Framework;

    public class StageP0512 : RootStageP051
    {
        public StageP0512(GameDirector director)
            : base(director)
        {

        }

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            // Set before base.Initialize, where RootStageP051 adds the background image and layout
            // settings.
            BackgroundColor = Color.DarkBlue;
            BackgroundMusic = "main_theme_piano";

            base.Initialize(controllingPlayer, settings);
        }

        public override void LoadControls()
        {
            _puzzleFullName = "puzzle_T442";

            // Four row strings of four names, matching the 4-by-4 size from the base;
            // puzzle_T442_12 is row 1, column 2.
            _puzzleConfig = new string[]
            {
                "puzzle_T442_00,puzzle_T442_01,puzzle_T442_02,puzzle_T442_03",
                "puzzle_T442_10,puzzle_T442_11,puzzle_T442_12,puzzle_T442_13",
                "puzzle_T442_20,puzzle_T442_21,puzzle_T442_22,puzzle_T442_23",
                "puzzle_T442_30,puzzle_T442_31,puzzle_T442_32,puzzle_T442_33"
            };

            base.LoadControls();
        }
    }
}
