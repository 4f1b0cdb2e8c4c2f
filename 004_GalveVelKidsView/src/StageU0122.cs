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
	public class StageU0122 : RootStageU012
	{
		public StageU0122(GameDirector director) : base(director)
        {
            _backgroundFileName = "Chapters/Sudoku01/Backgrounds/back_U012";
            _markerType = MarkerType.Circle;
        }

        public override void LoadControls()
        {
            // Each row, column and 2x2 quadrant holds 0 to 3 exactly once; the top-left quadrant
            // reads 0, 3, 2, 1.
            _sudokuLogic = new int[,] {
                { 0, 3, 1, 2},
                { 2, 1, 3, 0},
                { 1, 0, 2, 3},
                { 3, 2, 0, 1}
            };

            // Seven of sixteen cells are true, per row 2, 3, 1, 1.
            _sudokuLayout = new bool[,]{
                //  X        X           X              X
                {  false,  true,       true,          false },
                //  X        X           X              X
                {  true,   true,       false,         true },
                //  X        X           X              X
                {  false,  false,      true,          false },
                //  X        X           X              X
                {  true,   false,      false,         false }
            };

           _sudokuImg = "20922_a;20922_b;20922_c;20922_d";
            
            base.LoadControls();
        }
	}
}
