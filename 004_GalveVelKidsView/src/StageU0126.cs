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
	public class StageU0126 : RootStageU012
	{
		public StageU0126(GameDirector director) : base(director)
        {
            _backgroundFileName = "Chapters/Sudoku01/Backgrounds/back_U012";
            _markerType = MarkerType.Square;
        }

        public override void LoadControls()
        {
            // Each row and column holds 0 to 3 exactly once; column 0 reads 0, 1, 3, 2.
            _sudokuLogic = new int[,] {
                { 0, 1, 2, 3},
                { 1, 3, 0, 2},
                { 3, 2, 1, 0},
                { 2, 0, 3, 1}
            };

            // Seven of sixteen cells are true, per row 2, 1, 2, 2.
            _sudokuLayout = new bool[,]{
                //  X        X           X           X
                {  true,  false,        false,      true },
                //  X        X           X           X
                {  false,  false,      true,        false },
                //  X        X           X           X
                {  true,  false,       true,        false },
                //  X        X           X           X
                {  false,  true,        true,       false }
            };

            
            _sudokuImg = "sudoku_astronave;sudoku_atronauta;sudoku_razzo;sudoku_robot";


            base.LoadControls();
        }
	}
}
