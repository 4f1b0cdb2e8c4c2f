/*
 * Sets up the timed stage for the S022 group. RootStageS02b gives it a 45-second clock on top of
 * RootStageS01b, and RootStageS022 adds nothing of its own. StageS0221 supplies twenty image
 * names, a background and music, then hands over to the base Initialize.
 */
using Microsoft.Xna.Framework;
using GalveVel.Core.View;

namespace GalveVel.Kids.View
{
	// ----------------------------------------------------------------------
	// S022
	public class RootStageS02b : RootStageS01b
	{
		public RootStageS02b(GameDirector director)
			: base(director)
		{
            // Assigned after the base constructor has run, so 45.0f replaces any clock duration
            // set higher up the chain.
            _clockDuration = 45.0f;
		}
	}

	// ----------------------------------------------------------------------
	// S022
	public class RootStageS022 : RootStageS02b
	{
		public RootStageS022(GameDirector director)
			: base(director)
		{
		}
	}

	// ----------------------------------------------------------------------
	// S0221
	public class StageS0221 : RootStageS022
	{
		public StageS0221(GameDirector director)
			: base(director)
		{
            // Twenty sprite names, all ending in 2; no other member shown here adds to this pool.
            _images = new string[]
            {
                "stickers_altalena2",
                "stickers_bottiglia2",
                "stickers_casa2",
                "stickers_ciotola2",
                "stickers_divano2",
                "stickers_doccia2",
                "stickers_forbice2",
                "stickers_letto2",
                "stickers_libro2",
                "stickers_orologio2",
                "stickers_palla2",
                "stickers_penna2",
                "stickers_pettine2",
                "stickers_piatto2",
                "stickers_posata2",
                "stickers_scivolo2",
                "stickers_sedia2",
                "stickers_tavolo2",
                "stickers_televisore2",
                "stickers_valigia2",
            };
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			#region Init the graphic resources.

			this.BackgroundImage = "Chapters/Stickers02/Backgrounds/back_S021F";

			#endregion

			#region Init the multi media resources.

			this.BackgroundMusic = "main_theme";

			#endregion


			// Called last, so the background and music are already set when the base setup runs.
			base.Initialize(controllingPlayer, settings);
		}
	}
}
