/*
 * Configures a second portrait five-pair round with the same columns and rows as Stage20111 but
 * its own sprites and per-key offsets. LayoutControls keys each element and shadow pair alike,
 * assigns the offsets and defers shuffling and final placement to RootStage2011, which also starts
 * the pop-in sequence through RootStage201.
 */
using GalveVel.Kids.UI;

using Microsoft.Xna.Framework;

using GalveVel.Core.Render;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using GalveVel.Core.Helpers;

namespace GalveVel.Kids.View
{
	public class Stage20112 : RootStage2011
	{



		// Initialization
		public Stage20112(GameDirector director)
			: base(director)
		{
			du = new float[] { -302, -154,  -3, 149, 297, };
			dv = new float[] { 147, -144};			

		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			IsLandscape = false;
			BackgroundImage = "Chapters/Chapter01/Backgrounds/back_20111";
			BackgroundMusic = "main_theme";
			base.Initialize(controllingPlayer, settings);

		
		}


		protected override void LayoutControls()
		{
			_scale = 0.65f;

			// Each key string pairs an element with its shadow; the drag handlers compare the
			// first character of these keys.
			AnchorControl(_elements[0], "0", _scale, 0, -307, +145, "20114_pomodoro", true);
			AnchorControl(_elements[1], "1", _scale, 0, -150, +142, "20114_baccello", true);
			AnchorControl(_elements[2], "2", _scale, 0, -5, +145, "20114_peperone", true);
			AnchorControl(_elements[3], "3", _scale, 0, +152, +145, "20114_melanzana", true);
			AnchorControl(_elements[4], "4", _scale, 0, 291, +143, "20114_carota", true);

			AnchorControl(_shadows[0], "0", _scale, 0, 147, -143, "20114_ombra_pomodoro", true);
			AnchorControl(_shadows[1], "1", _scale, 0, -5, -144, "20114_ombra_bacello", true);
			AnchorControl(_shadows[2], "2", _scale, 0, +295, -143, "20114_ombra_peperone", true);
			AnchorControl(_shadows[3], "3", _scale, 0, -299, -140, "20114_ombra_melanzana", true);
			AnchorControl(_shadows[4], "4", _scale, 0, -153, -150, "20114_ombra_carota", true);


			// The offsets must exist before base.LayoutControls reads them: element "4" placed in
			// slot 2 lands at x -3 - 6 = -9, y 147 - 4 = 143, and its shadow in slot 2 at y -144 -
			// 4 = -148.
			_offSetX = new float[] { -5, 4, -2, +3, -6 };
			_offSetY = new float[] { -2, -5, -2, -2, -4 };

			base.LayoutControls();
		}



	}
}
