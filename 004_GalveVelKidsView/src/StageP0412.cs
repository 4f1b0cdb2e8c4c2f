/*
 * Second 3-by-4 puzzle on RootStageP041, which supplies grid size, look and layout; this stage
 * adds the music and the puzzle_T342 tiles.
 */
namespace GalveVel.Kids.View
{
    using GalveVel.Core.View;

    using Microsoft.Xna.Framework;

    public class StageP0412 : RootStageP041
    {
        public StageP0412(GameDirector director)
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
            _puzzleFullName = "puzzle_T342";

            // Three rows of four tile names, matching the 3-by-4 size set in
            // RootStageP041.Initialize.
            _puzzleConfig = new string[]
            {
                "puzzle_T342_00,puzzle_T342_01,puzzle_T342_02,puzzle_T342_03",
                "puzzle_T342_10,puzzle_T342_11,puzzle_T342_12,puzzle_T342_13",
                "puzzle_T342_20,puzzle_T342_21,puzzle_T342_22,puzzle_T342_23"
            };

            base.LoadControls();
        }
    }
}
