/*
 * Configures a shadow-aligned stage on RootStageS011 with six matches. The constructor picks
 * Spawn5 and the match count, and Initialize sets the background before the base call.
 * LayoutControls assigns six sounds, six positions and six sprite names.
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
	public class StageS0117 : RootStageS011
	{
		public StageS0117(GameDirector director) : base(director)
		{
			_spawnParticle = "Spawn5";
			_totalMatches = 6;
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{	
			BackgroundImage = "Chapters/Stickers01/Backgrounds/back_S0117";

			base.Initialize(controllingPlayer, settings);
		}

		protected override void LayoutControls()
		{	
			_alignment = Alignment.ShadowsAligned;
			_scale = 0.65f;

			// The three arrays list their entries in a fixed order, so reordering one without the
			// others changes which sound, position and sprite share an index.
			_itemsSound = new string[6] { 
				"201_versoZebra",
				"201_versoGazzella",
				"201_versoGiraffa",
				"201_versoIppopotamo",
				"201_versoElefante",
				"201_versoLeone"
			};

			_elementsPosition = new Vector2[6] {
				new Vector2(-304, -235),
				new Vector2(283, -163),
				new Vector2(135, -208),
				new Vector2(250, 55),
				new Vector2(-71, -107),
				new Vector2(-278, -9),
			};

			_elementsSprite = new string[6] {	
				"201_zebra",
				"201_gazzella",
				"201_giraffa",
				"201_ippopotamo",
				"201_elefante",
				"201_leone"
			};

			base.LayoutControls();
		}
	
	}
}
