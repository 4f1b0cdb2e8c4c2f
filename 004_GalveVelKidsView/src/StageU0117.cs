/*
 * Sets up a 3x3 grid stage on RootStageU011: the constructor picks background and marker shape,
 * and LoadControls fills the value grid, boolean layout and image names before calling the base.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GalveVel.Core.View;

namespace GalveVel.Kids.View
{
	public class StageU0117 : RootStageU011
	{
		public StageU0117(GameDirector director) : base(director)
        {
            _backgroundFileName = "Chapters/Sudoku01/Backgrounds/back_U011";
            _markerType = MarkerType.Diamond;
        }

        public override void LoadControls()
        {
            // Each row and column holds 0, 1 and 2 exactly once; column 0 reads 2, 1, 0.
            _sudokuLogic = new int[,] {
                { 2, 0, 1},
                { 1, 2, 0},
                { 0, 1, 2}
            };

            // Four of nine cells are true: one in row 0, two in row 1, one in row 2.
            _sudokuLayout = new bool[,]{
                //  X        X           X
                {  false,  true,       false },
                //  X        X           X
                {  true,   true,       false },
                //  X        X           X
                {  false,  false,       true }
            };

            _sudokuImg = "sudoku_arcobaleno;sudoku_aquilone;sudoku_albero";

            base.LoadControls();
        }
	}
}
