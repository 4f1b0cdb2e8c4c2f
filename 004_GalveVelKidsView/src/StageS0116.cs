/*
 * Configures a six-item shadow-aligned stage on RootStageS011 and adds one extra image frame.
 * LayoutControls fills sounds, positions and sprite names, then anchors _extraElement with a fixed
 * sprite. Only after that does it let the base layout run.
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
	public class StageS0116 : RootStageS011
	{
		public StageS0116(GameDirector director) : base(director)
		{
			_spawnParticle = "Spawn5";
			_totalMatches = 6;

		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{	
			BackgroundImage = "Chapters/Stickers01/Backgrounds/back_S0116";

			base.Initialize(controllingPlayer, settings);
		}

		protected override void LayoutControls()
		{	
			_alignment = Alignment.ShadowsAligned;
			_scale = 0.65f;

			_itemsSound = new string[6] { 
				"201_versoVolpe",
				"201_versoOrso",
				"201_versoCervo",
				"201_versoCastoro",
				"201_versoGufo",
				"201_versoScoiattolo"
			};

			_elementsPosition = new Vector2[6] {
				new Vector2(304, 129),
				new Vector2(-160, 69),
				new Vector2(149, -20),
				new Vector2(312, -10),
				new Vector2(-134, -179),
				new Vector2(-310, -190)
			};

			_elementsSprite = new string[6] {	
				"201_volpe",
				"201_orso",
				"201_cervo",
				"201_castoro2",
				"201_gufo",
				"201_scoiattolo"};

			// The scale argument is _scale * 1.75, so 0.65 * 1.75 = 1.1375; _scale must be set
			// first, which is why it is assigned above this call.
			AnchorControl<ImageFrame>(_extraElement, "", _scale * 1.75f, 0, -291, -67, "201_fondoAlbero", true);
			_extraElement.IsEnabled = false;
			_extraElement.IsVisible = true;
			// Reads _elements[2] before base.LayoutControls(), so _elements must already hold at
			// least three entries here; the extra frame takes that element's render depth.
			_extraElement.RenderDepth = _elements[2].RenderDepth;

			base.LayoutControls();
		}
		
	}
}
