/*
 * Sets up a 4-by-4 puzzle whose RootStageP051 base reuses the back_P04 background and sets grid
 * size, border, scale 0.658 and dock position (-173, -220) before RootStage2072 initializes. After
 * base layout, LayoutControls anchors the extra control in column 4 of all four rows, with x
 * alternating -322 and 318, and adds their corners to _decksPosition in row order. StageP0511 adds
 * a dark blue background colour, the music and the puzzle_T441 tiles.
 */
namespace GalveVel.Kids.View
{
    using GalveVel.Core.UI;
    using GalveVel.Core.View;

    using Microsoft.Xna.Framework;

    public class RootStageP05 : RootStage2072
    {
        public RootStageP05(GameDirector director)
            : base(director)
        {

        }
    }

    public class RootStageP051 : RootStageP05
    {
        public RootStageP051(GameDirector director)
            : base(director)
        {

        }

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            BackgroundImage = "Chapters/Puzzle04/Backgrounds/back_P04";
            
            _row = 4;
            _column = 4;

            _borderT = 16f;
            _scale = 0.658f;
            _borderColor = new Color(255, 174, 255);
            _dockPosition = new Vector2(-173f, -220f);

            base.Initialize(controllingPlayer, settings);
        }

        protected override void LayoutControls()
        {
            base.LayoutControls();

            // Column 4 lies past tile columns 0 to 3. The y value steps -219, -73, 74, 218, one
            // anchor per row from 0 to 3.
            AnchorControl(_puzzleMatrix[0, 4], -322, -219);
            AnchorControl(_puzzleMatrix[1, 4], 318, -73);
            AnchorControl(_puzzleMatrix[2, 4], -322, 74f);
            AnchorControl(_puzzleMatrix[3, 4], 318, 218);

            // Four corners are added, row 0 first, read after anchoring so they hold the anchored
            // positions.
            _decksPosition.Add(new Vector2(_puzzleMatrix[0, 4].Left, _puzzleMatrix[0, 4].Top));
            _decksPosition.Add(new Vector2(_puzzleMatrix[1, 4].Left, _puzzleMatrix[1, 4].Top));
            _decksPosition.Add(new Vector2(_puzzleMatrix[2, 4].Left, _puzzleMatrix[2, 4].Top));
            _decksPosition.Add(new Vector2(_puzzleMatrix[3, 4].Left, _puzzleMatrix[3, 4].Top));
        }
    }

    public class StageP0511 : RootStageP051
    {
        public StageP0511(GameDirector director)
            : base(director)
        {

        }

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            BackgroundColor = Color.DarkBlue;
            BackgroundMusic = "main_theme_piano";

            base.Initialize(controllingPlayer, settings);
        }

        public override void LoadControls()
        {
            _puzzleFullName = "puzzle_T441";

            // Four rows of four names, matching _row and _column from RootStageP051.Initialize;
            // puzzle_T441_30 is row 3, column 0.
            _puzzleConfig = new string[]
            {
                "puzzle_T441_00,puzzle_T441_01,puzzle_T441_02,puzzle_T441_03",
                "puzzle_T441_10,puzzle_T441_11,puzzle_T441_12,puzzle_T441_13",
                "puzzle_T441_20,puzzle_T441_21,puzzle_T441_22,puzzle_T441_23",
                "puzzle_T441_30,puzzle_T441_31,puzzle_T441_32,puzzle_T441_33"
            };

            base.LoadControls();
        }
    }
}
