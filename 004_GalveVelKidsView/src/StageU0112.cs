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
	public class StageU0112 : RootStageU011
	{
		public StageU0112(GameDirector director) : base(director)
        {
            _backgroundFileName = "Chapters/Sudoku01/Backgrounds/back_U011";
            _markerType = MarkerType.Circle;
        }

        public override void LoadControls()
        {
            // Each row and column holds 0, 1 and 2 exactly once; column 0 reads 0, 2, 1.
            _sudokuLogic = new int[,] {
                { 0, 1, 2},
                { 2, 0, 1},
                { 1, 2, 0}
            };

            // Three of nine cells are true: one in row 0, two in row 1, none in row 2.
            _sudokuLayout = new bool[,]{
                //  X        X           X
                {  false,  true,       false },
                //  X        X           X
                {  true,   true,       false },
                //  X        X           X
                {  false,  false,      false }
            };

            _sudokuImg = "20912_a;20912_b;20912_c";

            base.LoadControls();
        }
	}
}
