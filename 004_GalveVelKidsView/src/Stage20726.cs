/*
 * Sets up one puzzle stage: background and music, then piece scale, dock position, a 4 by 4 grid
 * of piece image names, the full-picture name, and a red border with its thickness. All of these
 * are set before the base LoadControls call.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalveVel.Core;
using GalveVel.Core.View;
using GalveVel.Core.UI;
using GalveVel.Core.Logic;
using GalveVel.Kids.Logic;

namespace GalveVel.Kids.View
{
	public class Stage20726 : RootStage2072
	{
		public Stage20726(GameDirector director)
			: base (director) 
		{
				
        }

		public override void Initialize(Microsoft.Xna.Framework.PlayerIndex? controllingPlayer, ViewSettings settings)
		{
		    BackgroundImage = "Chapters/Chapter07/Backgrounds/back_20726";

		    BackgroundMusic = "main_theme_piano";

		    base.Initialize(controllingPlayer, settings);
		}
        

		public override void LoadControls()
		{
		    _scale = 0.658f;
		    _dockPosition = new Microsoft.Xna.Framework.Vector2(-173f, -220f);

		    _row = 4;
		    _column = 4;

		    // Entry c of row r names piece 20726_44_rc, so the names follow grid positions row by
		    // row.
		    _puzzleConfig = new string[]
		    {
		        "20726_44_00,20726_44_01,20726_44_02,20726_44_03",
		        "20726_44_10,20726_44_11,20726_44_12,20726_44_13",
		        "20726_44_20,20726_44_21,20726_44_22,20726_44_23",
		        "20726_44_30,20726_44_31,20726_44_32,20726_44_33",
		    };

		    _puzzleFullName = "20726_full";
		    _borderColor = new Microsoft.Xna.Framework.Color(255, 0, 0);
		    _borderT = 16f;

		    base.LoadControls();
		}

		protected override void LayoutControls()
		{
		    // Runs the base layout first. It then moves the column-4 entry of each row to
		    // alternating left and right positions (x -322 or 318) going down the screen, and
		    // records each entry's top-left corner in _decksPosition in row order.
		    base.LayoutControls();

		    AnchorControl(_puzzleMatrix[0, 4], -322f, -219f);

		    AnchorControl(_puzzleMatrix[1, 4], 318f, -73f);

		    AnchorControl(_puzzleMatrix[2, 4], -322f, 74f);

		    AnchorControl(_puzzleMatrix[3, 4], 318f, 218f);

		    _decksPosition.Add(new Vector2(_puzzleMatrix[0, 4].Left, _puzzleMatrix[0, 4].Top));
		    _decksPosition.Add(new Vector2(_puzzleMatrix[1, 4].Left, _puzzleMatrix[1, 4].Top));
		    _decksPosition.Add(new Vector2(_puzzleMatrix[2, 4].Left, _puzzleMatrix[2, 4].Top));
		    _decksPosition.Add(new Vector2(_puzzleMatrix[3, 4].Left, _puzzleMatrix[3, 4].Top));
		}
    }
}
