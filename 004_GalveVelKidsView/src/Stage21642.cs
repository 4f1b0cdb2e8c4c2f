/*
 * Configures one tangram stage on top of RootStage2164. The constructor sets five pieces, a 0.8
 * scale and a PieceConfig array sized from that count. Initialize picks music and background
 * before the base runs, and LoadControls supplies one semicolon-separated string per piece before
 * calling the base loader.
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

namespace GalveVel.Kids.View
{
	public class Stage21642 : RootStage2164
	{
		public Stage21642(GameDirector director)
			: base(director)
		{
			_pieceCount = 5;
			_piecesConfig = new PieceConfig[_pieceCount];
			_scale = 0.8f;
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			this.BackgroundMusic = "main_theme";
			this.BackgroundImage = "Chapters/Chapter16/Backgrounds/back_21642";

			base.Initialize(controllingPlayer, settings);
		}

		public override void LoadControls()
		{
			// There are exactly five entries, matching _pieceCount, so adding or removing a piece
			// means changing both the count and this list.
			_tangramConfig = new string[]
			{
				"21642_pezzo1;  360;  60;  118.8;   -8.8;  0.00000; 255;255;0;0;2;378;42;418;2;430",
				"21642_pezzo2; -168; 169;  178.4; -114.2;  3.39867; 0;255;0;0;582;276;729;187;779;215;853;489;638;482",
				"21642_pezzo3; -350; 143;   35.4; -169.8; -3.62280; 255;31;112;0;133;2;249;373;94;344;2;253",
				"21642_pezzo4;  300; 228; -198.6; -123.8; -1.57000; 95;120;255;0;582;182;635;4;848;2;901;179",
				"21642_pezzo5;  125; 171;    -17;  -95.4; -1.35800; 104;255;255;0;314;340;254;228;264;69;577;2;365;330"
			};

			base.LoadControls();
		}
	}
}
