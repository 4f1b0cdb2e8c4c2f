/*
 * 3-by-3 puzzle on RootStageP011 whose tiles and full image use the 20713 names instead of the
 * puzzle_C33x pattern.
 */
namespace GalveVel.Kids.View
{
    using GalveVel.Core.View;

    using Microsoft.Xna.Framework;

    public class StageP0116 : RootStageP011
    {
        public StageP0116(GameDirector director)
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

            // The last two digits of each tile name give row then column, so 20713_33_02 is row 0,
            // column 2. _puzzleFullName uses the separate 20713_full name.
            _puzzleConfig = new string[]
            {
                "20713_33_00,20713_33_01,20713_33_02",
                "20713_33_10,20713_33_11,20713_33_12",
                "20713_33_20,20713_33_21,20713_33_22"
            };

            _puzzleFullName = "20713_full";

            base.LoadControls();
        }
    }
}
