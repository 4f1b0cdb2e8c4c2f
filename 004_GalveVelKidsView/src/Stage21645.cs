/*
 * Builds a four-piece tangram stage on RootStage2164 using the same flow as its sibling stages.
 * The count and PieceConfig array are set in the constructor, music and background before
 * base.Initialize, and piece strings before base.LoadControls.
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
	public class Stage21645: RootStage2164
	{
		public Stage21645(GameDirector director)
			: base(director)
		{
			_pieceCount = 4;
			_piecesConfig = new PieceConfig[_pieceCount];
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			this.BackgroundMusic = "main_theme";
			this.BackgroundImage = "Chapters/Chapter16/Backgrounds/back_21645";

			base.Initialize(controllingPlayer, settings);

			// Unlike the sibling stages, _scale is set here after base.Initialize returns rather
			// than in the constructor. Any use of _scale inside the base Initialize therefore sees
			// the value held before this line.
			_scale = 0.67f;
		}

		public override void LoadControls()
		{
			_tangramConfig = new string[]
			{
				"21645_pezzo1; -314;  87;  19.6;   -1.0; -1.4900; 255;255;0;0;174;3;437;312; 218;654",
				"21645_pezzo2; -148; 197; 140.0;  -55.0; -1.7470; 246;63;255;0;300;667;430;690;371;1012;8;941",
				"21645_pezzo3;  347;  99;  15.8; -232.2;  1.5683; 255;104;0;0;0;330;164;3;161;659",
				"21645_pezzo4;  156; 182; -97.6;  -65.2; -3.2459; 45;63;255;0;456;486;811;282;755;657;442;619"			
			};

			base.LoadControls();
		}
	}
}
