/*
 * Sets up a 5x5 grid stage on RootStageU013, whose _count of 5 fits this grid: the constructor
 * picks background and marker shape, and LoadControls fills the value grid, boolean layout and
 * image names before calling the base.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GalveVel.Core.View;

namespace GalveVel.Kids.View
{
	public class StageU0131 : RootStageU013
	{
		public StageU0131(GameDirector director) : base(director)
        {
            _backgroundFileName = "Chapters/Sudoku01/Backgrounds/back_U013";
            _markerType = MarkerType.Square;
        }

        public override void LoadControls()
        {
            // Each row and column holds 0 to 4 exactly once; for example, column 0 reads 4, 0, 2,
            // 1, 3.
            _sudokuLogic = new int[,] {
                { 4, 1, 2, 3, 0},
                { 0, 2, 4, 1, 3},
                { 2, 3, 0, 4, 1},
                { 1, 0, 3, 2, 4},
                { 3, 4, 1, 0, 2}
            };

            // Eleven of twenty-five cells are true, per row 3, 1, 3, 2, 2.
            _sudokuLayout = new bool[,]{
                //  X        X           X           X                 X                 X
                {  true,     false,      false,      true,          true },
                //  X        X           X           X                 X                 X
                {  false,     true,      false,      false,         false },
                //  X        X           X           X                 X                 X
                {  false,     true,      true,       true,          false },
                //  X        X           X           X                 X                 X
                {  false,    false,      false,      true,          true },
                //  X        X           X           X                 X                 X
                {  true,     false,      true,       false,         false }
            };
           
            // Five semicolon-separated names, as many as the distinct values in the grid.
            _sudokuImg = "sudoku_ghiaccio;sudoku_pinguino;sudoku_foca;sudoku_orso;sudoku_igloo";
            
            base.LoadControls();
        }
	}
}
