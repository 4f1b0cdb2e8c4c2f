/*
 * Third 3-by-3 puzzle on RootStageP031, which supplies grid size, look and layout; this stage adds
 * the music and the puzzle_T333 tiles.
 */
using GalveVel.Core.View;
using Microsoft.Xna.Framework;

namespace GalveVel.Kids.View
{
    public class StageP0313 : RootStageP031
    {
        public StageP0313(GameDirector director)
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
            _puzzleFullName = "puzzle_T333";

            // Three rows of three tile names, matching the 3-by-3 size set in
            // RootStageP031.Initialize.
            _puzzleConfig = new string[]
            {
                "puzzle_T333_00,puzzle_T333_01,puzzle_T333_02",
                "puzzle_T333_10,puzzle_T333_11,puzzle_T333_12",
                "puzzle_T333_20,puzzle_T333_21,puzzle_T333_22"
            };

            base.LoadControls();
        }
    }
}
