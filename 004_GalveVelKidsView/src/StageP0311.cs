/*
 * Sets up a 3-by-3 puzzle whose RootStageP031 base fixes the look and layout. Initialize applies
 * StageP0311's music, then RootStageP031's image, scale, grid size, dock position and border, then
 * RootStage2072. After base layout, LayoutControls rearranges the controls in matrix column 3 and
 * records two of their corners in _decksPosition. LoadControls supplies only tile names, because
 * the grid size comes from Initialize.
 */
using GalveVel.Core.UI;
using GalveVel.Core.View;

namespace GalveVel.Kids.View
{
    using Microsoft.Xna.Framework;

    public class RootStageP03 : RootStage2072
    {
        public RootStageP03(GameDirector director)
            : base(director)
        {

        }
    }

    public class RootStageP031 : RootStageP03
    {
        public RootStageP031(GameDirector director)
            : base(director)
        {

        }

        /// <summary>
        /// All fields are set before base.Initialize; the dock position works out to (240 - 399,
        /// 243 - 398) = (-159, -155).
        /// </summary>
        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            BackgroundImage = "Chapters/Puzzle03/Backgrounds/back_P03";
            _scale = 0.462f;

            _row = 3;
            _column = 3;

            // Decks position
            _dockPosition = new Vector2(240f - 399f, 243f - 398f);
            _borderColor = new Color(255, 255, 58);
            _borderT = 16f;

            base.Initialize(controllingPlayer, settings);
        }

        protected override void LayoutControls()
        {
            base.LayoutControls();

            // Column 3 lies past the tile columns 0 to 2. Row 1's control there is hidden and
            // moved to (-400, -400), so only rows 0 and 2 are anchored and recorded.
            _puzzleMatrix[1, 3].IsVisible = false;
            _puzzleMatrix[1, 3].Move(-400, -400);

            AnchorControl(_puzzleMatrix[0, 3], -336, 161);
            AnchorControl(_puzzleMatrix[2, 3], 336, -155);

            // Corners are read after anchoring, so the list holds the anchored positions, row 0
            // first.
            _decksPosition.Add(new Vector2(_puzzleMatrix[0, 3].Left, _puzzleMatrix[0, 3].Top));
            _decksPosition.Add(new Vector2(_puzzleMatrix[2, 3].Left, _puzzleMatrix[2, 3].Top));
        }
    }

    public class StageP0311 : RootStageP031
    {
        public StageP0311(GameDirector director)
            : base(director)
        {

        }

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            BackgroundMusic = "main_theme_piano";

            base.Initialize(controllingPlayer, settings);
        }

        /// <summary>
        /// The grid size is not set here because RootStageP031.Initialize already set it to 3 by 3.
        /// </summary>
        public override void LoadControls()
        {
            _puzzleFullName = "puzzle_T331";

            _puzzleConfig = new string[]
            {
                "puzzle_T331_00,puzzle_T331_01,puzzle_T331_02",
                "puzzle_T331_10,puzzle_T331_11,puzzle_T331_12",
                "puzzle_T331_20,puzzle_T331_21,puzzle_T331_22"
            };

            base.LoadControls();
        }
    }
}
