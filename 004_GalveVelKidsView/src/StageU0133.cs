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
	public class StageU0133 : RootStageU013
	{
		public StageU0133(GameDirector director) : base(director)
        {
            _backgroundFileName = "Chapters/Sudoku01/Backgrounds/back_U013";
            _markerType = MarkerType.Circle;
        }

        public override void LoadControls()
        {
            // Each row and column holds 0 to 4 exactly once; for example, column 2 reads 2, 1, 3,
            // 0, 4.
            _sudokuLogic = new int[,] {
                { 0, 1, 2, 3, 4},
                { 3, 4, 1, 2, 0},
                { 2, 0, 3, 4, 1},
                { 4, 2, 0, 1, 3},
                { 1, 3, 4, 0, 2}
            };

            // Fourteen of twenty-five cells are true, per row 2, 2, 3, 4, 3.
            _sudokuLayout = new bool[,]{
                //  X        X           X           X                 X                 X
                {  false,     true,      false,      true,         false },
                //  X        X           X           X                 X                 X
                {  false,     true,      true,       false,        false },
                //  X        X           X           X                 X                 X
                {  false,    false,      true,       true,          true },
                //  X        X           X           X                 X                 X
                {  true,     false,      true,       true,          true },
                //  X        X           X           X                 X                 X
                {  true,     false,      false,      true,          true }
            };
           
            // Five semicolon-separated names, as many as the distinct values in the grid.
            _sudokuImg = "sudoku_lanterna;sudoku_ragazzaCinese;sudoku_edificioCinese;sudoku_dragone;sudoku_facciaCinese";
            
            base.LoadControls();
        }
	}
}
