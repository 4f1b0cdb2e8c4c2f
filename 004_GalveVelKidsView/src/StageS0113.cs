/*
 * Configures a RootStageS011 stage that, unlike StageS0111 and StageS0112, leaves IsLandscape
 * untouched, so orientation is whatever the base holds. LayoutControls supplies vertical
 * alignment, a 0.65 scale, five du values, two dv values and five sprite names.
 */
using GalveVel.Core.UI;
using GalveVel.Core.View;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalveVel.Core;
using Microsoft.Xna.Framework.Media;

namespace GalveVel.Kids.View
{
	public class StageS0113 : RootStageS011
	{
		public StageS0113(GameDirector director) : base(director)
		{
			_spawnParticle = "SpawnFlowers";
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{	
			BackgroundImage = "Chapters/Stickers01/Backgrounds/back_S0113";
			BackgroundMusic = "main_theme";

			base.Initialize(controllingPlayer, settings);
		}

		protected override void LayoutControls()
		{	
			_alignment = Alignment.VerticallyAligned;
			_scale = 0.65f;

			du = new float[5] {-305f, -154f, -3f, 149f, 297f};
			// This dv pair starts with the negative value, the reverse of StageS0111's order.
			dv = new float[2] { -149f, 143f };

			_elementsSprite = new string[5] {
				"201_palma",
				"201_abete",
				"201_quercia",
				"201_cipresso",
				"201_cactus"
			};

			base.LayoutControls();
		}

	}

}
