/*
 * Sets up a 3 by 3 RootStage2072 puzzle with this stage's background, music, card scale, dock
 * offset and border settings. After the base layout it adjusts the three blank cards in column 3:
 * the middle one is hidden and moved away, and the other two are anchored at fixed offsets. Their
 * positions are added to _decksPosition so Canvas_Render outlines their slots.
 */
using System.Xml.Serialization;
using Microsoft.Xna.Framework;
using GalveVel.Core.Helpers;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using GalveVel.Kids.Logic;

namespace GalveVel.Kids.View
{
	public class Stage20721: RootStage2072
	{
		#region Constructors...

		public Stage20721(GameDirector director)
			: base(director)
		{
		}

		#endregion

		#region Inherited methods...

		/// <summary>
		/// Called when the stage needs to be initialized.
		/// </summary>
		public override void Initialize(
            PlayerIndex? controllingPlayer,
            ViewSettings settings)
		{							
			this.BackgroundImage = "Chapters/Chapter07/Backgrounds/back_20721";
			this.BackgroundMusic = "main_theme_piano";

			base.Initialize(controllingPlayer, settings);
		}

		/// <summary>
		/// Called when the stage needs to load its graphic assets.
		/// </summary>
		public override void LoadControls()
		{	
			// Scale and dock offset used to anchor the cards; the first card's anchored size sets
			// the cell size for the whole grid.
			_scale = 0.462f;
			_dockPosition = new Vector2(-159, -155);
			
			_row = 3;
			_column = 3;

			_puzzleConfig = new string[] 
			{ 
			"20721_33_00,20721_33_01,20721_33_02",
			"20721_33_10,20721_33_11,20721_33_12",
			"20721_33_20,20721_33_21,20721_33_22"			
			};

			_puzzleFullName = "20721_full";
			_borderColor = new Color(255, 255, 58);
			_borderT = 16.0f;

			// Everything must be assigned before this call, which sizes the card matrix from _row
			// and _column.
			base.LoadControls();
		}

		protected override void LayoutControls()
		{			
			// Base layout runs first so the moves below override its placement of column 3, and
			// the Begin state records these final positions on the next Update.
			base.LayoutControls();
			
			_puzzleMatrix[1, 3].IsVisible = false;
            // Hidden and moved away from the grid; it keeps its jolly tag, so MouseDragEnd still
            // tests drops against its new position.
            _puzzleMatrix[1, 3].Move(-400, -400);
						
			AnchorControl(_puzzleMatrix[0, 3], -336, 161);
            AnchorControl(_puzzleMatrix[2, 3], 336, -155);
			
            // Read after anchoring, so Canvas_Render outlines the slots where the blanks now sit.
            _decksPosition.Add(new Vector2(_puzzleMatrix[0, 3].Left, _puzzleMatrix[0, 3].Top));
            _decksPosition.Add(new Vector2(_puzzleMatrix[2, 3].Left, _puzzleMatrix[2, 3].Top));
		}

		#endregion
	}
}
