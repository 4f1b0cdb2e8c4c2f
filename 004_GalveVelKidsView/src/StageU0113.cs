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
	public class StageU0113 : RootStageU011
	{
		public StageU0113(GameDirector director) : base(director)
        {
            _backgroundFileName = "Chapters/Sudoku01/Backgrounds/back_U011";
            _markerType = MarkerType.Square;
        }

        public override void LoadControls()
        {
            // Each row and column holds 0, 1 and 2 exactly once; column 0 reads 2, 1, 0.
            _sudokuLogic = new int[,] {
                { 2, 1, 0},
                { 1, 0, 2},
                { 0, 2, 1}
            };

            // Only the four corner cells are true; the whole middle row is false.
            _sudokuLayout = new bool[,]{
                //  X        X           X
                {  true,   false,      true },
                //  X        X           X
                {  false,  false,      false },
                //  X        X           X
                {  true,   false,      true }
            };

            _sudokuImg = "20913_a;20913_b;20913_c";

            base.LoadControls();
        }
	}
}
