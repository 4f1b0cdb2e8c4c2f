/*
 * Configures a shadow-aligned RootStageS011 stage. The constructor picks Spawn5 and six matches,
 * and Initialize sets the background before deferring to the base. LayoutControls assigns a 0.89
 * scale with six sounds, six positions and six sprite names before base.LayoutControls().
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
	public class StageS011C : RootStageS011
	{
		public StageS011C(GameDirector director) : base(director)
		{
			_spawnParticle = "Spawn5";
			_totalMatches = 6;

		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{	
			BackgroundImage = "Chapters/Stickers01/Backgrounds/back_S011C";

			base.Initialize(controllingPlayer, settings);
		}

		protected override void LayoutControls()
		{	
			_alignment = Alignment.ShadowsAligned;
			_scale = 0.89f;

			// The fourth entry uses a 215_ prefix while the other five use 201_.
			_itemsSound = new string[6] {
				"201_versoFarfalla",
				"201_versoCoccinella",
				"201_versoSerpente",
				"215_escePesce",
				"201_versoRana",
				"201_versoAnatra"
			};

			// x spans -207 to 385 and y spans -242 to 34.
			_elementsPosition = new Vector2[6] {
				new Vector2(1, -242),
				new Vector2(385, -212),
				new Vector2(252, 34),
				new Vector2(35, -51),
				new Vector2(252, -230),
				new Vector2(-207, -215)
			};

			_elementsSprite = new string[6] {	
				"201_farfalla",
				"201_coccinella",
				"201_lucertola",
				"201_pesce",
				"201_rana",
				"201_anatra"
			};

			base.LayoutControls();
		}
	
	}


}
