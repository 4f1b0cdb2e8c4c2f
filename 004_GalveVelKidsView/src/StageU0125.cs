/*
 * Sets up a 4x4 grid stage on RootStageU012, whose _count of 4 fits this grid: the constructor
 * picks background and marker shape, and LoadControls fills the value grid, boolean layout and
 * image names before calling the base.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GalveVel.Core.View;

namespace GalveVel.Kids.View
{
	public class StageU0125 : RootStageU012
	{
		public StageU0125(GameDirector director) : base(director)
        {
            _backgroundFileName = "Chapters/Sudoku01/Backgrounds/back_U012";
            _markerType = MarkerType.Circle;
        }

        public override void LoadControls()
        {
            // Each row and column holds 0 to 3 exactly once; column 0 reads 1, 2, 0, 3.
            _sudokuLogic = new int[,] {
                { 1, 0, 3, 2},
                { 2, 3, 1, 0},
                { 0, 1, 2, 3},
                { 3, 2, 0, 1}
            };

            // Eight of sixteen cells are true, per row 2, 2, 3, 1.
            _sudokuLayout = new bool[,]{
                //  X        X           X                    X
                {  false,  true,       true,                false },
                //  X        X           X                    X
                {  true,   false,      false,               true },
                //  X        X           X                    X
                {  true,   true,       false,               true },
                //  X        X           X                    X
                {  false,  false,      true,                false }
            };
           
            // Four semicolon-separated names, as many as the distinct values in the grid.
            _sudokuImg = "sudoku_elefente;sudoku_giraffa;sudoku_leone;sudoku_baobab";
            
            base.LoadControls();
        }
	}
}
