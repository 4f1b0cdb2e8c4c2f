/*
 * 3-by-3 puzzle on RootStageP011 whose tiles and full image use the 20711 names instead of the
 * puzzle_C33x pattern.
 */
namespace GalveVel.Kids.View
{
    using GalveVel.Core.View;

    using Microsoft.Xna.Framework;

    public class StageP0114 : RootStageP011
    {
        public StageP0114(GameDirector director)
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

            // The last two digits of each tile name give row then column, so 20711_33_21 is row 2,
            // column 1. _puzzleFullName uses the separate 20711_full name.
            _puzzleConfig = new string[]
            {
                "20711_33_00,20711_33_01,20711_33_02",
                "20711_33_10,20711_33_11,20711_33_12",
                "20711_33_20,20711_33_21,20711_33_22"
            };

            _puzzleFullName = "20711_full";

            base.LoadControls();
        }
    }
}
