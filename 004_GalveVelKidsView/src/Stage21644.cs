/*
 * Defines a four-piece tangram stage on RootStage2164 at scale 0.67. The constructor sets the
 * count and sizes PieceConfig from it. Initialize assigns music and background before the base
 * call, and LoadControls assigns the piece strings before handing off to the base loader.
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
	public class Stage21644 : RootStage2164
	{
		public Stage21644(GameDirector director)
			: base(director)
		{
			_scale = 0.67f;
			_pieceCount = 4;
			_piecesConfig = new PieceConfig[_pieceCount];
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			this.BackgroundMusic = "main_theme";
			this.BackgroundImage = "Chapters/Chapter16/Backgrounds/back_21644";

			base.Initialize(controllingPlayer, settings);
		}

		public override void LoadControls()
		{
			// There are four entries here, one per piece, matching the _pieceCount set in the
			// constructor.
			_tangramConfig = new string[]
			{
				"21644_pezzo1; -299;154; -102.0; -194.6; -1.2000; 255;91;255;0;40;2;299;250;152;485;2;233",
				"21644_pezzo2; -133;208;   64.8;   15.4;  2.0000; 255;255;0;0;661;294;758;364;741;533;467;609;548;362",
				"21644_pezzo3;  100;221;  171.0;  163.0; -3.1746; 255;0;184;0;466;619;746;794;640;853",
				"21644_pezzo4;  331;231;  -62.4;  -23.0; -1.6878; 0;86;255;0;951;294;1022;534;764;538"
			};

			base.LoadControls();
		}
	}
}
