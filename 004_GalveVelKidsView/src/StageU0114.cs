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
	public class StageU0114 : RootStageU011
	{
		public StageU0114(GameDirector director) : base(director)
        {
            _backgroundFileName = "Chapters/Sudoku01/Backgrounds/back_U011";
            _markerType = MarkerType.Diamond;
        }

        public override void LoadControls()
        {
            // Each row and column holds 0, 1 and 2 exactly once; column 0 reads 1, 0, 2.
            _sudokuLogic = new int[,] {
                { 1, 0, 2},
                { 0, 2, 1},
                { 2, 1, 0}
            };

            // Four of nine cells are true: one in row 0, two in row 1, one in row 2.
            _sudokuLayout = new bool[,]{
                //  X        X           X
                {  false,  false,      true },
                //  X        X           X
                {  true,   false,      true },
                //  X        X           X
                {  false,  true,       false }
            };

            _sudokuImg = "20914_a;20914_b;20914_c";

            base.LoadControls();
        }
	}
}
