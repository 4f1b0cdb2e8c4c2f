/*
 * Second 3-by-3 puzzle on RootStageP011, with the same music and grid as StageP0111 but the
 * puzzle_C332 tile set.
 */
namespace GalveVel.Kids.View
{
    using GalveVel.Core.View;

    using Microsoft.Xna.Framework;

    public class StageP0112 : RootStageP011
    {
        public StageP0112(GameDirector director)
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
            _column = 3;

            // One string per row, with tile suffixes giving row then column. The 3 rows of 3 names
            // line up with the _row and _column values set above.
            _puzzleConfig = new string[]
            {
                "puzzle_C332_00,puzzle_C332_01,puzzle_C332_02",
                "puzzle_C332_10,puzzle_C332_11,puzzle_C332_12",
                "puzzle_C332_20,puzzle_C332_21,puzzle_C332_22"
            };

            _puzzleFullName = "puzzle_C332";

            base.LoadControls();
        }
    }
}
