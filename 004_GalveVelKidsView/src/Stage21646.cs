/*
 * Sets up a three-piece tangram stage on RootStage2164 at scale 0.665. It chooses its music and
 * background in Initialize and supplies the piece strings in LoadControls, each before the
 * matching base method runs.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;

using GalveVel.Core.Helpers;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using GalveVel.Kids.Logic;
using GalveVel.Core;
using Microsoft.Xna.Framework.Input;

namespace GalveVel.Kids.View
{
	public class Stage21646 : RootStage2164
	{
		public Stage21646(GameDirector director)
			: base(director)
		{
			_pieceCount = 3;
			_scale = 0.665f;
			_piecesConfig = new PieceConfig[_pieceCount];
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			this.BackgroundMusic = "main_theme";
			this.BackgroundImage = "Chapters/Chapter16/Backgrounds/back_21646";
			
			base.Initialize(controllingPlayer, settings);
		}

		public override void LoadControls()
		{
			// There are three entries, one per piece; their count must stay equal to _pieceCount,
			// which also sizes the PieceConfig array.
			_tangramConfig = new string[]
			{
				"21646_pezzo1;  254; 167;   20.4; -263.4; 2.7780; 255;119;255;0;442;87;951;0;948;282",
				"21646_pezzo2; -238; 153;   43.6; -115.0; 4.7049; 95;63;255;0;3;427;267;330; 524;779;3;779",
				"21646_pezzo3;   59; 188; -153.0;  -86.4; 4.0920; 246;0;0;0;124;3;552;305;544;328;4;172"
			};

			base.LoadControls();
		}
	}
}
