/*
 * Sets up five levels of a 3x3 sudoku stage built on RootStageU011. The constructor takes a level
 * from Flow. SetLevel stores it with one background and the diamond marker type, which every level
 * shares. LoadContent then switches on the level to set the solution grid, a boolean layout grid
 * and three semicolon-separated image names before the base loads content.
 */
using GalveVel.Core.View;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalveVel.Core.UI;
using GalveVel.Core;
using GalveVel.Core.Helpers;

namespace GalveVel.Kids.View
{
	public class RootStageL01p : RootStageU011
	{
		#region Static Members

		public static string GameName = "Sudoku3x3";

		/// <summary>
		/// Lists exactly the level numbers that LoadContent's switch handles; 1, 2 and 3 are not
		/// among them.
		/// </summary>
		public static string Indexes = "0,4,5,6,7";
		#endregion
		
		#region Private Members
		
		private int _levelIndex;
		
		#endregion
		
		#region Constructors
		
		public RootStageL01p(GameDirector director)
			: base(director)
		{
			this.GoalDelay = 2000f;
			this.HasNavigationButtons = false;

			SetLevel(Flow.Current.GetNextLevel(this));
		}
		
		#endregion

		#region Base Class Overrides
		
		public override void LoadContent()
		{
			switch (_levelIndex)
			{
				case 0:
					// In every level each row and each column of the solution grid holds 0, 1 and
					// 2 once. Here, for example, row { 0, 1, 2 } reads the same as the first
					// column read downwards.
					_sudokuLogic = new int[,] { { 0, 1, 2 }, { 1, 2, 0 }, { 2, 0, 1 } };
					_sudokuLayout = new bool[,] { { true, false, false }, { false, true, false }, { false, true, true } };
					_sudokuImg = "20911_a;20911_b;20911_c";	
					break;
		
				case 4:
					_sudokuLogic = new int[,] { { 0, 2, 1 }, { 1, 0, 2 }, { 2, 1, 0 } };
					_sudokuLayout = new bool[,] { { true, true, false }, { false, true, false }, { true, true, false } };
					_sudokuImg = "sudoku_folletto;sudoku_mago;sudoku_pentolone";	
					break;

				case 5:
					_sudokuLogic = new int[,] { { 1, 0, 2 }, { 0, 2, 1 }, { 2, 1, 0 } };
					_sudokuLayout = new bool[,] { { true, false, false }, { false, true, false }, { true, true, true } };
					_sudokuImg = "sudoku_ghianda;sudoku_scoiattolo;sudoku_gufo";
					break;

				case 6:
					_sudokuLogic = new int[,] { { 2, 0, 1 }, { 1, 2, 0 }, { 0, 1, 2 } };
					_sudokuLayout = new bool[,] { { false, true, false }, { true, true, false, }, { false, false, true } };
					_sudokuImg = "sudoku_arcobaleno;sudoku_aquilone;sudoku_albero";
					break;
				
				case 7:
					_sudokuLogic = new int[,] { { 0, 2, 1 }, { 1, 0, 2 }, { 2, 1, 0 } };
					_sudokuLayout = new bool[,] { { true, false, true }, { false, false, true }, { false, true, false } };
					_sudokuImg = "sudoku_candela;sudoku_poltrona;sudoku_libro";
					break;
			}
					 
			base.LoadContent();
		}

		#endregion
		
		#region Private Methods
		
		private void SetLevel(int levelIndex)
		{
			_levelIndex = levelIndex;

			_backgroundFileName = "Chapters/CompilationB/Backgrounds/back_U011";

			// Every level uses the diamond marker, which RootStageU01 draws at 0.9 times the
			// normal marker scale.
			_markerType = MarkerType.Diamond;
		}
		
		#endregion
	}
}
