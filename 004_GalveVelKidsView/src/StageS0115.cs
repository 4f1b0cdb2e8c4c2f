/*
 * Configures a shadow-aligned stage on RootStageS011. The constructor sets the Spawn5 particle and
 * six matches, and Initialize sets only the background. LayoutControls fills three six-entry
 * arrays of sounds, positions and sprite names before the base layout runs.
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
	public class StageS0115 : RootStageS011
	{
		public StageS0115(GameDirector director) : base(director)
		{
			_spawnParticle = "Spawn5";
			// Six matches, the same count as each array assigned in LayoutControls.
			_totalMatches = 6;

		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{	
			BackgroundImage = "Chapters/Stickers01/Backgrounds/back_S0115";

			base.Initialize(controllingPlayer, settings);
		}

		protected override void LayoutControls()
		{	
			_alignment = Alignment.ShadowsAligned;
			_scale = 0.65f;

			_itemsSound = new string[6] { 
				"201_versoMucca",
				"201_versoCavallo",
				"201_versoMaiale",
				"201_versoPavone",
				"201_versoAsino",
				"201_versoGallina"
			};

			// Coordinates span x from -302 to 277 and y from -176 to 80.
			_elementsPosition = new Vector2[6] {
				new Vector2(-20, -111),
				new Vector2(277, -23),
				new Vector2(-246, 70),
				new Vector2(-193, -90),
				new Vector2(-302, -176),
				new Vector2(115, 80),
			};

			_elementsSprite = new string[6] {	
				"201_mucca",
				"201_cavallo",
				"201_maialino",
				"201_pavone",
				"201_asino",
				"201_gallina"
			};

			base.LayoutControls();
		}



	}
}
