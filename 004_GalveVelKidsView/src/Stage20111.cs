/*
 * Configures a portrait five-pair round. The constructor fixes the column x values and the two
 * rows, with elements at y 147 and shadows at y -144. LayoutControls gives each element and its
 * shadow the same key with matching sprites, sets the per-key offsets and hands over to
 * RootStage2011, which shuffles the slots.
 */
using GalveVel.Kids.UI;

using Microsoft.Xna.Framework;

using GalveVel.Core.Render;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using GalveVel.Core.Helpers;

namespace GalveVel.Kids.View
{
	public class Stage20111 : RootStage2011
	{
		// Initialization
		public Stage20111(GameDirector director)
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



			// RootStage2011 later re-anchors every control from du, dv and the offsets, so what
			// matters here is each control's key and sprite.
			AnchorControl(_elements[0], "0", _scale, 0, -302, +145, "20113_arancia", true);
			AnchorControl(_elements[1], "1", _scale, 0, -155, +142, "20113_ananas", true);
			AnchorControl(_elements[2], "2", _scale, 0, -1, +145, "20113_banana", true);
			AnchorControl(_elements[3], "3", _scale, 0, 142, +149, "20113_uva", true);
			AnchorControl(_elements[4], "4", _scale, 0, 295, +138, "20113_mela", true);



			AnchorControl(_shadows[0], "0", _scale, 0, 148, -143,  "20113_ombra_arancia", true);
			AnchorControl(_shadows[1], "1", _scale, 0, 293, -143, "20113_ombra_ananas", true);
			AnchorControl(_shadows[2], "2", _scale, 0, -155, -140, "20113_ombra_banana", true);
			AnchorControl(_shadows[3], "3", _scale, 0, -303, -131, "20113_ombra_uva", true);
			AnchorControl(_shadows[4], "4", _scale, 0, -3, -147,  "20113_ombra_mela", true);

		
			// These arrays are indexed by key and read by RootStage2011, so they must be set
			// before the base call: element "3" placed in slot 0 lands at x -302 - 7 = -309, y 147
			// + 2 = 149.
			_offSetX = new float[] { 0, -1, 0, -7, +2 };
			_offSetY = new float[] {-2, -5, -2, +2, -11 };
		
		

			base.LayoutControls();
		}



	}
}
