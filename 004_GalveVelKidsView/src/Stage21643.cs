/*
 * Sets up an eight-piece tangram stage derived from RootStage2164, at a smaller 0.65 scale. The
 * constructor fixes the piece count and sizes the PieceConfig array from it. Initialize picks
 * music and the back_21643 background before delegating, and LoadControls fills _tangramConfig
 * before the base loader runs.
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
	public class Stage21643: RootStage2164
	{
		public Stage21643(GameDirector director)
			: base(director)
		{
			_scale = 0.65f;
			_pieceCount = 8;
			// The array is sized from _pieceCount, so the count has to be assigned on the line
			// above first.
			_piecesConfig = new PieceConfig[_pieceCount];
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			this.BackgroundMusic = "main_theme";
			this.BackgroundImage = "Chapters/Chapter16/Backgrounds/back_21643";

			base.Initialize(controllingPlayer, settings);
		}

		public override void LoadControls()
		{
			// There are eight entries, one per piece, kept in step with _pieceCount; each string
			// starts with a piece name followed by numeric fields.
			_tangramConfig = new string[]
			{
				"21643_pezzo1;  -161; 224;  -82.66; -161.00; -3.4600; 0;244;215;0;526;733;860;759;868;1013;677;1013;484;948",
				"21643_pezzo2;  -343; 171;  145.30; -177.30;  7.8410; 255;63;227;0;100;487;179;485;257;598;198;920;0;920;0;617",
				"21643_pezzo3;   100; 218;   88.30;  -41.17; -2.9710; 0;255;0;0;459;137;709;2;889;2;889;286;466;286",
				"21643_pezzo4;   334; 150; -154.30;  -72.50; -1.2646; 37;31;255;0;245;485;474;484;436;840;246;839",
				"21643_pezzo5;   -11; 168; -148.50;   22.17;  0.0000; 255;63;227;1;679;313;800;313;800;371;679;371",
				"21643_pezzo6;    41; 147; -184.00;   47.00;  0.0000; 63;244;255;1;678;370;753;370;753;414;678;414",
				"21643_pezzo7;   252; 281; -209.67;   67.67; -1.4400; 157;0;255;0;799;311;836;311;836;376;799;376",
				"21643_pezzo8;   395; 231;  259.66; -105.67; -2.1380; 157;0;255;0;845;264;933;264;933;406;845;406"			
			};

			base.LoadControls();
		}
	}
}
