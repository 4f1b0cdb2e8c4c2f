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
	public class StageU0132 : RootStageU013
	{
		public StageU0132(GameDirector director) : base(director)
        {
            _backgroundFileName = "Chapters/Sudoku01/Backgrounds/back_U013";
            _markerType = MarkerType.Diamond;
        }

        public override void LoadControls()
        {
            // Each row and column holds 0 to 4 exactly once; for example, column 0 reads 0, 1, 3,
            // 4, 2.
            _sudokuLogic = new int[,] {
                { 0, 1, 2, 3, 4},
                { 1, 0, 4, 2, 3},
                { 3, 4, 1, 0, 2},
                { 4, 2, 3, 1, 0},
                { 2, 3, 0, 4, 1}
            };

            // Fourteen of twenty-five cells are true, per row 4, 3, 2, 2, 3.
            _sudokuLayout = new bool[,]{
                //  X        X           X           X                 X                 X
                {  true,     false,      true,       true,          true },
                //  X        X           X           X                 X                 X
                {  true,     false,      true,       false,         true },
                //  X        X           X           X                 X                 X
                {  true,     false,      true,       false,         false },
                //  X        X           X           X                 X                 X
                {  true,     false,      false,      true,          false },
                //  X        X           X           X                 X                 X
                {  false,    true,       true,       true,          false }
            };
           
            // Five semicolon-separated names, as many as the distinct values in the grid.
            _sudokuImg = "sudoku_cono;sudoku_parallelepipedo;sudoku_cubo;sudoku_cilindro;sudoku_piramide";
            
            base.LoadControls();
        }
	}
}
