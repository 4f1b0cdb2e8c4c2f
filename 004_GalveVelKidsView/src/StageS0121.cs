/*
 * Declares RootStageS012 as a subclass of RootStageS01b whose constructor only forwards the
 * director, and derives StageS0121 from it. StageS0121 fills a twenty-entry _images array in its
 * constructor. Its Initialize sets background and music before the base call.
 */
using GalveVel.Core;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;

namespace GalveVel.Kids.View
{
	public class RootStageS012 : RootStageS01b
	{
		public RootStageS012(GameDirector director) : base(director)
		{
		}
	}

	public class StageS0121 : RootStageS012
	{
		public StageS0121(GameDirector director) : base(director)
		{
			// Twenty names, each with the stickers_ prefix and a trailing 2; the array is built
			// once per instance, in the constructor rather than in a layout method.
			_images = new string[20] {	"stickers_anatra2",
										"stickers_ape2",
										"stickers_asino2",
										"stickers_balena2",
										"stickers_cavalletta2",
										"stickers_coccinella2",
										"stickers_delfino2",
										"stickers_farfalla2",
										"stickers_formica2",
										"stickers_gatto2",
										"stickers_granchio2",
										"stickers_leone2",
										"stickers_pesce2",
										"stickers_polipo2",
										"stickers_puzzola2",
										"stickers_stellaMarina2",
										"stickers_tasso2",
										"stickers_uccello2",
										"stickers_volpe2",
										"stickers_gufo2" };
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{	
			BackgroundImage = "Chapters/Stickers01/Backgrounds/back_S011D";
			BackgroundMusic = "main_theme";

			base.Initialize(controllingPlayer, settings);
		}
	}

}
