/*
 * Sets up a 3-by-4 puzzle whose RootStageP041 base sets the background, scale 0.55, grid size,
 * border and dock position in Initialize before RootStage2072 runs. After base layout,
 * LayoutControls anchors the extra control in column 4 of each of the three rows, alternating left
 * and right, and appends their corners to _decksPosition in row order. StageP0411 adds the music
 * and the puzzle_T341 tiles.
 */
using GalveVel.Core.UI;
using GalveVel.Core.View;

namespace GalveVel.Kids.View
{
    using Microsoft.Xna.Framework;

    public class RootStageP04 : RootStage2072
    {
        public RootStageP04(GameDirector director)
            : base(director)
        {

        }
    }

    public class RootStageP041 : RootStageP04
    {
        public RootStageP041(GameDirector director)
            : base(director)
        {

        }

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            BackgroundImage = "Chapters/Puzzle04/Backgrounds/back_P04";
            _scale = 0.55f;

            _row = 3;
            _column = 4;

            // Decks position
            _borderT = 16f;
            _borderColor = new Color(0, 157, 255);
            // Works out to (-196, -184).
            _dockPosition = new Vector2(279 - 475, 460 - 644);

            base.Initialize(controllingPlayer, settings);
        }

        protected override void LayoutControls()
        {
            base.LayoutControls();

            // Column 4 lies past tile columns 0 to 3. The x value alternates -351, 351, -351 down
            // the rows, and unlike RootStageP031, no control is hidden.
            AnchorControl(_puzzleMatrix[0, 4], -351, -185);
            AnchorControl(_puzzleMatrix[1, 4], 351, 3);
            AnchorControl(_puzzleMatrix[2, 4], -351, 190);

            // Three corners are added in row order, read after anchoring.
            _decksPosition.Add(new Vector2(_puzzleMatrix[0, 4].Left, _puzzleMatrix[0, 4].Top));
            _decksPosition.Add(new Vector2(_puzzleMatrix[1, 4].Left, _puzzleMatrix[1, 4].Top));
            _decksPosition.Add(new Vector2(_puzzleMatrix[2, 4].Left, _puzzleMatrix[2, 4].Top));
        }
    }

    public class StageP0411 : RootStageP041
    {
        public StageP0411(GameDirector director)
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
            _puzzleFullName = "puzzle_T341";

            // Three rows of four names, matching the size set in RootStageP041.Initialize.
            _puzzleConfig = new string[]
            {
                "puzzle_T341_00,puzzle_T341_01,puzzle_T341_02,puzzle_T341_03",
                "puzzle_T341_10,puzzle_T341_11,puzzle_T341_12,puzzle_T341_13",
                "puzzle_T341_20,puzzle_T341_21,puzzle_T341_22,puzzle_T341_23"
            };

            base.LoadControls();
        }
    }
}
