/*
 * Sets up a non-landscape stage that differs from StageS0111 only in one du value and its sprite
 * names. Initialize fixes orientation, background and music, then defers to RootStageS011.
 * LayoutControls fills five du values, two dv values and five sprites.
 */
using GalveVel.Core.UI;
using GalveVel.Core.View;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalveVel.Core;
using Microsoft.Xna.Framework.Media;

namespace GalveVel.Kids.View
{
	public class StageS0112 : RootStageS011
	{
		public StageS0112(GameDirector director) : base(director)
		{
			_spawnParticle = "SpawnFlowers";
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{	
			IsLandscape = false;

			BackgroundImage = "Chapters/Stickers01/Backgrounds/back_S0111";
			BackgroundMusic = "main_theme";

			base.Initialize(controllingPlayer, settings);
		}

		protected override void LayoutControls()
		{	
			_alignment = Alignment.VerticallyAligned;
			_scale = 0.65f;

			// Five du entries, the same count as the sprite list below; only the second differs
			// from StageS0111 (-154 against -159).
			du = new float[5] { -302.0f, -154.0f, -3.0f, 149.0f, 297.0f };
			dv = new float[2] {  147.0f, -144.0f };

			_elementsSprite = new string[5] {	"201_pomodoro",
												"201_baccello",
												"201_peperone",
												"201_melanzana",
												"201_carota"  };
		
			base.LayoutControls();
		}
		
	}

}
