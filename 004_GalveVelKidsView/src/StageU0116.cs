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
	public class StageU0116 : RootStageU011
	{
		public StageU0116(GameDirector director) : base(director)
        {
            _backgroundFileName = "Chapters/Sudoku01/Backgrounds/back_U011";
            _markerType = MarkerType.Square;
        }

        public override void LoadControls()
        {
            // Each row and column holds 0, 1 and 2 exactly once; column 0 reads 1, 0, 2.
            _sudokuLogic = new int[,] {
                { 1, 0, 2},
                { 0, 2, 1},
                { 2, 1, 0}
            };

            // Five of nine cells are true: the first cell of the diagonal in rows 0 and 1, plus
            // all of row 2.
            _sudokuLayout = new bool[,]{
                //  X        X           X
                {  true,   false,      false },
                //  X        X           X
                {  false,  true,       false },
                //  X        X           X
                {  true,   true,       true }
            };

            _sudokuImg = "sudoku_ghianda;sudoku_scoiattolo;sudoku_gufo";

            base.LoadControls();
        }
	}
}
