/*
 * Second 3-by-3 puzzle on RootStageP031, which supplies grid size, look and layout; this stage
 * adds the music and the puzzle_T332 tiles.
 */
namespace GalveVel.Kids.View
{
    using GalveVel.Core.View;

    using Microsoft.Xna.Framework;

    public class StageP0312 : RootStageP031
    {
        public StageP0312(GameDirector director)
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
            _puzzleFullName = "puzzle_T332";

            // Three rows of three tile names, matching the 3-by-3 size set in
            // RootStageP031.Initialize.
            _puzzleConfig = new string[]
            {
                "puzzle_T332_00,puzzle_T332_01,puzzle_T332_02",
                "puzzle_T332_10,puzzle_T332_11,puzzle_T332_12",
                "puzzle_T332_20,puzzle_T332_21,puzzle_T332_22"
            };

            base.LoadControls();
        }
    }
}
