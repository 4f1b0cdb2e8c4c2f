/*
 * Configures a six-match shadow-aligned stage on RootStageS011 that drives its own background
 * audio. Active starts a track under the background key and Deactive pauses it, each before
 * calling the base. LayoutControls sets six positions and six sprite names and assigns no
 * _itemsSound.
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
	public class StageS0118 : RootStageS011
	{
		public StageS0118(GameDirector director) : base(director)
		{
			// No _spawnParticle is set here, so whatever value the base class holds applies.
			_totalMatches = 6;
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{	
			BackgroundImage = "Chapters/Stickers01/Backgrounds/back_S0118";

			base.Initialize(controllingPlayer, settings);
		}

		public override void Active()
		{
			// Started before base.Active() so the track is already requested when the base
			// activation runs.
			Audio.Play("background", "stickers_backgroundMare");

			base.Active();
		}

		public override void Deactive()
		{
			// Pauses the track under the same background key that Active plays on.
			Audio.Pause("background");

			base.Deactive();
		}

		protected override void LayoutControls()
		{	
			_alignment = Alignment.ShadowsAligned;
			_scale = 0.65f;

			_elementsPosition = new Vector2[6] {
				new Vector2(313, 84),
				new Vector2(180, 156),
				new Vector2(-274, -28),
				new Vector2(-142, 109),
				new Vector2(81, -19),
				new Vector2(190, -176),
			};

			_elementsSprite = new string[6] {	
				"201_polipo",
				"201_cozza",
				"201_squalo",
				"201_cavalluccio",
				"201_manta",
				"201_delfino"
			};

			base.LayoutControls();
		}
	
	}
}
