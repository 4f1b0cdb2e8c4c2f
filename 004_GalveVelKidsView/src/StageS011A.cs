/*
 * Configures a shadow-aligned RootStageS011 stage. The constructor sets Spawn5 and six matches,
 * and Initialize sets only the background. LayoutControls sets scale 0.89 plus six sounds, six
 * positions and six sprite names before the base layout.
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
	public class StageS011A : RootStageS011
	{
		public StageS011A(GameDirector director) : base(director)
		{
			_spawnParticle = "Spawn5";
			_totalMatches = 6;

		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{	
			BackgroundImage = "Chapters/Stickers01/Backgrounds/back_S011A";

			base.Initialize(controllingPlayer, settings);
		}

		protected override void LayoutControls()
		{	
			_alignment = Alignment.ShadowsAligned;
			_scale = 0.89f;

			// Six sounds, the same count as the positions and sprite names below.
			_itemsSound = new string[6] {
				"201_versoCoccordillo",
				"201_versoGorilla",
				"201_versoPantera",
				"201_versoTigre",
				"201_versoPappagallo",
				"201_versoSerpente"
			};

			// Across the six positions, x runs from -242 to 311 and y from -203 to 112.
			_elementsPosition = new Vector2[6] {
				new Vector2(-211, 112),
				new Vector2(311, -65),
				new Vector2(279, -203),
				new Vector2(-162, -60),
				new Vector2(-242, -183),
				new Vector2(196, 62)
			};

			_elementsSprite = new string[6] {	
				"201_coccodrillo",
				"201_gorilla",
				"201_pantera",
				"201_tigre",
				"201_pappagallo",
				"201_serpenteVerde"
			};

			base.LayoutControls();
		}
	
	}

}
