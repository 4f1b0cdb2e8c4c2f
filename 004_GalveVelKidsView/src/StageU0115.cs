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
	public class StageU0115 : RootStageU011
	{
		public StageU0115(GameDirector director) : base(director)
        {
            _backgroundFileName = "Chapters/Sudoku01/Backgrounds/back_U011";
            _markerType = MarkerType.Circle;
        }

        public override void LoadControls()
        {
            // Each row and column holds 0, 1 and 2 exactly once; column 0 reads 0, 1, 2.
            _sudokuLogic = new int[,] {
                { 0, 2, 1},
                { 1, 0, 2},
                { 2, 1, 0}
            };

            // Five of nine cells are true, all in columns 0 and 1; column 2 is entirely false.
            _sudokuLayout = new bool[,]{
                //  X        X           X
                {  true,   true,       false },
                //  X        X           X
                {  false,  true,       false },
                //  X        X           X
                {  true,   true,       false }
            };

            _sudokuImg = "sudoku_folletto;sudoku_mago;sudoku_pentolone";

            base.LoadControls();
        }
	}
}
