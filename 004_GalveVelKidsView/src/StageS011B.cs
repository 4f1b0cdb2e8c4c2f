/*
 * Configures a shadow-aligned RootStageS011 stage. The constructor sets Spawn5 and six matches,
 * and Initialize sets only the background before the base call. LayoutControls assigns a 0.89
 * scale, six sounds, six positions and six sprite names, then calls the base layout.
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
	public class StageS011B : RootStageS011
	{
		public StageS011B(GameDirector director) : base(director)
		{
			_spawnParticle = "Spawn5";
			_totalMatches = 6;

		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{	
			BackgroundImage = "Chapters/Stickers01/Backgrounds/back_S011B";

			base.Initialize(controllingPlayer, settings);
		}

		protected override void LayoutControls()
		{	
			_alignment = Alignment.ShadowsAligned;
			// Same 0.89 scale as StageS0119 and StageS011A.
			_scale = 0.89f;


			_itemsSound = new string[6] {
				"201_versoMarmotta",
				"201_versoBiscia",
				"201_versoAquila",
				"201_versoLontra",
				"201_versoStambecco",
				"201_versoStambecco"
			};

			// x spans -260 to 216 and y spans -255 to 157.
			_elementsPosition = new Vector2[6] {
				new Vector2(-195, 103),
				new Vector2(34, 111),
				new Vector2(169, -173),
				new Vector2(216, 157),
				new Vector2(-260, -87),
				new Vector2(108, -255)
			};

			_elementsSprite = new string[6] {	
				"201_castoro",
				"201_serpente",
				"201_aquila",
				"201_tasso",
				"201_stambecco",
				"201_ariete"
			};

			base.LayoutControls();
		}
	
	}

}
