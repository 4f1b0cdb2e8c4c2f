/*
 * Sets up a 3 by 4 RootStage2072 puzzle with this stage's background, music, scale, dock offset
 * and border settings. After the base layout, the blank card of each row (column 4) is anchored at
 * a fixed offset. Those positions go into _decksPosition for Canvas_Render to outline.
 */
using System.Xml.Serialization;
using Microsoft.Xna.Framework;
using GalveVel.Core.Helpers;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using GalveVel.Kids.Logic;

namespace GalveVel.Kids.View
{
	public class Stage20723: RootStage2072
	{
		#region Constructors...

		public Stage20723(GameDirector director)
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
			this.BackgroundImage = "Chapters/Chapter07/Backgrounds/back_20723";
			this.BackgroundMusic = "main_theme_piano";

			base.Initialize(controllingPlayer, settings);
		}

		/// <summary>
		/// Called when the stage needs to load its graphic assets.
		/// </summary>
		public override void LoadControls()
		{	
			// Scale and dock offset for anchoring the cards; card [0,0]'s anchored size becomes
			// the cell size.
			_scale = 0.55f;			
			_dockPosition = new Vector2(-196, -184);

			_row = 3;
			_column = 4;

			_puzzleConfig = new string[] 
			{ 
			"20723_34_00,20723_34_01,20723_34_02,20723_34_03",
			"20723_34_10,20723_34_11,20723_34_12,20723_34_13",
			"20723_34_20,20723_34_21,20723_34_22,20723_34_23"
			};

			_puzzleFullName = "20723_full";
			_borderColor = new Color(0, 199, 0);
			
			_borderT = 16.0f;

			// The fields above must be assigned before this call, which sizes the card matrix from
			// them.
			base.LoadControls();
		}

		protected override void LayoutControls()
		{						
			// Base layout first, so the anchors below override where it put column 4; these are
			// the positions the Begin state records.
			base.LayoutControls();

			AnchorControl(_puzzleMatrix[0, 4], -351, -185);
            AnchorControl(_puzzleMatrix[1, 4], 353, 3);
            AnchorControl(_puzzleMatrix[2, 4], -351, 190);
			
            // Taken after anchoring so each outline matches a blank's final slot.
            _decksPosition.Add(new Vector2(_puzzleMatrix[0, 4].Left, _puzzleMatrix[0, 4].Top));
            _decksPosition.Add(new Vector2(_puzzleMatrix[1, 4].Left, _puzzleMatrix[1, 4].Top));
            _decksPosition.Add(new Vector2(_puzzleMatrix[2, 4].Left, _puzzleMatrix[2, 4].Top));
		}

		#endregion
	}
}
