/*
 * Configures a shadow-aligned RootStageS011 stage with six matches and a larger scale of 0.89.
 * LayoutControls assigns six sounds, six positions and six sprite names, then hands over to the
 * base layout.
 */
using GalveVel.Core.UI;
using GalveVel.Core.View;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalveVel.Core;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Input.Touch;

namespace GalveVel.Kids.View
{
	public class StageS0119 : RootStageS011
	{
		public StageS0119(GameDirector director) : base(director)
		{
			_spawnParticle = "Spawn5";
			_totalMatches = 6;
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{	
			BackgroundImage = "Chapters/Stickers01/Backgrounds/back_S0119";

			base.Initialize(controllingPlayer, settings);
		}

		protected override void LayoutControls()
		{	
			_alignment = Alignment.ShadowsAligned;
			// Larger than the 0.65 used by StageS0111 through StageS0118.
			_scale = 0.89f;
			
			_itemsSound = new string[6] {
				"201_versoLupo",
				"201_versoDromedario",
				"201_versoStruzzo",
				"201_versoCanguro",
				"201_versoScorpione",
				"201_versoSerpente"
			};

			// Coordinates span x from -230 to 346 and y from -230 to 128.
			_elementsPosition = new Vector2[6] {
				new Vector2(-26, -230),
				new Vector2(-220, -150),
				new Vector2(192, -40),
				new Vector2(-230, 7),
				new Vector2(78, 128),
				new Vector2(346, 125),
			};

			_elementsSprite = new string[6] {	
				"201_lupo",
				"201_cammello",
				"201_struzzo",
				"201_canguro",
				"201_scorpione",
				"201_cobra"
			};

			base.LayoutControls();
		}
		
	}
}
