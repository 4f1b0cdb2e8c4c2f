/*
 * Sets up a non-landscape stage on RootStageS011. The constructor names the spawn particle, and
 * Initialize sets orientation, background and music before calling the base. LayoutControls
 * assigns alignment, scale, five du values, two dv values and five sprite names.
 */
using GalveVel.Core.UI;
using GalveVel.Core.View;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalveVel.Core;
using Microsoft.Xna.Framework.Media;

namespace GalveVel.Kids.View
{
	public class StageS0111 : RootStageS011
	{
		public StageS0111(GameDirector director) : base(director)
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

			du = new float[5] { -302.0f, -159.0f, -3.0f, 149.0f, 297.0f };
			dv = new float[2] { 147.0f, -144.0f };

			_elementsSprite = new string[5] {	"201_arancia",
												"201_ananas",
												"201_banana",
												"201_uva",
												"201_mela"  };

			// Called after every field above is assigned, so the base method runs with this
			// stage's values already in place.
			base.LayoutControls();
		}
	
	}

}
