/*
 * Configures a five-pair round whose rows are swapped compared with the other stages: dv puts
 * elements at y -149 and shadows at y 143. Unlike those stages, it leaves IsLandscape unchanged.
 * LayoutControls anchors every control at the origin with its key and sprite, since RootStage2011
 * re-anchors each one at its shuffled column plus the per-key offset.
 */
using GalveVel.Kids.UI;

using Microsoft.Xna.Framework;

using GalveVel.Core.Render;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using GalveVel.Core.Helpers;

namespace GalveVel.Kids.View
{
	public class Stage20113 : RootStage2011
	{



		// Initialization
		public Stage20113(GameDirector director)
			: base(director)
		{
			du = new float[] { -305, -154,  -3, 149, 297, };
			dv = new float[] { -149, 143};

		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{			
			BackgroundImage = "Chapters/Chapter01/Backgrounds/back_20113";
			BackgroundMusic = "main_theme";
			base.Initialize(controllingPlayer, settings);

		
		}


		protected override void LayoutControls()
		{
			_scale = 0.65f;

			AnchorControl(_elements[0], "0", _scale, 0, 0, 0, "20111_palma", true);
			AnchorControl(_elements[1], "1", _scale, 0, 0, 0, "20111_abete", true);
			AnchorControl(_elements[2], "2", _scale, 0, 0, 0, "20111_quercia", true);
			AnchorControl(_elements[3], "3", _scale, 0, 0, 0, "20111_cipresso", true);
			AnchorControl(_elements[4], "4", _scale, 0, 0, 0, "20111_cactus", true);



			AnchorControl(_shadows[0], "0", _scale, 0, 0, 0, "20111_ombra_palma", true);
			AnchorControl(_shadows[1], "1", _scale, 0, 0, 0, "20111_ombra_abete", true);
			AnchorControl(_shadows[2], "2", _scale, 0, 0, 0, "20111_ombra_quercia", true);
			AnchorControl(_shadows[3], "3", _scale, 0, 0, 0, "20111_ombra_cipresso", true);
			AnchorControl(_shadows[4], "4", _scale, 0, 0, 0, "20111_ombra_cactus", true);
		
			// With these offsets, element "4" placed in slot 4 lands at x 297 - 5 = 292, y -149 +
			// 6 = -143, and shadow "0" placed in slot 1 lands at x -154 + 3 = -151, y 143 - 3 =
			// 140.
			_offSetX = new float[] {  3, 1, 1, 1, -5 };
			_offSetY = new float[] { -3, -4, +3, 2, 6 };

		

			base.LayoutControls();
		}



	}
}
