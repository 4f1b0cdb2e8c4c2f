/*
 * Sets up a 3-by-3 picture puzzle. Initialize runs down the chain: StageP0111 sets the music,
 * RootStageP011 sets the background image, then RootStage2071 takes over. LoadControls fills in
 * the grid size and tile table before handing off to the base LoadControls.
 */
namespace GalveVel.Kids.View
{
    using GalveVel.Core.View;

    using Microsoft.Xna.Framework;

    public class RootStageP01 : RootStage2071
    {
        public RootStageP01(GameDirector director)
            : base(director)
        {

        }
    }

    public class RootStageP011 : RootStageP01
    {
        public RootStageP011(GameDirector director)
            : base(director)
        {

        }

        /// <summary>
        /// Shared by StageP0111 to StageP0116; the image is set before base initialization runs.
        /// </summary>
        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            BackgroundImage = "Chapters/Puzzle01/Backgrounds/back_P01";

            base.Initialize(controllingPlayer, settings);
        }
    }

    public class StageP0111 : RootStageP011
    {
        public StageP0111(GameDirector director)
            : base(director)
        {

        }

        /// <summary>
        /// Music is assigned first, so it is in place when the base chain runs.
        /// </summary>
        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            BackgroundMusic = "main_theme_piano";

            base.Initialize(controllingPlayer, settings);
        }

        public override void LoadControls()
        {
            _row = 3;
            _column = 3;

            // Each string is one grid row of comma-separated tile names with a row-then-column
            // suffix, so puzzle_C331_12 is row 1, column 2. The 3 strings of 3 names match _row
            // and _column.
            _puzzleConfig = new string[]
            {
                "puzzle_C331_00,puzzle_C331_01,puzzle_C331_02",
                "puzzle_C331_10,puzzle_C331_11,puzzle_C331_12",
                "puzzle_C331_20,puzzle_C331_21,puzzle_C331_22"
            };

            _puzzleFullName = "puzzle_C331";

            base.LoadControls();
        }
    }
}
