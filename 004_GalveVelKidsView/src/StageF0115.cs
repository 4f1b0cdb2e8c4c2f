/*
 * Configures one stage on top of RootStage2162. Initialize chooses the background music and image
 * before the base setup runs. LayoutControls fills the inherited button, brush and point data,
 * then lets the base lay out the controls. Four shapes are defined. Each has a brush colour, an
 * area colour derived from it by SurfaceHelper.Get4444FromColor, and a list of points.
 */
using GalveVel.Core.View;
using GalveVel.Kids.UI;
using GalveVel.Kids.View;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;

namespace GalveVel.Kids.View
{
	public class StageF0115 : RootStage2162
	{		
		public StageF0115(GameDirector director)
			: base(director)
		{
		}
				
		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			this.BackgroundMusic = "main_theme";
			this.BackgroundImage = "Chapters/Frames01/Backgrounds/back_5";

			base.Initialize(controllingPlayer, settings);
		}

		protected override void LayoutControls()
		{
			// Both arrays hold four entries, the same count as the shapes filled below, and are
			// listed in the same order.
			_buttonImage = new string[] { "tavola_34", "tavola_33", "tavola_31", "tavola_32" };
			_buttonsPos = new Vector2[] 
			{
				new Vector2(-254,   -170), 
				new Vector2(-211,   -20), 
				new Vector2(-273,   100), 
				new Vector2(-329,   -120),
			};

			_anchor = new Vector2(138.2f, -2.3f);
			_scale = 0.987272f;

			// The brush image is loaded before any colours or points are set, and before
			// base.LayoutControls runs.
			_paintBrush.LoadImage("frames_draw5", 0, ImageRatio.Iso16x10);

			// 1
			_brushColors[0] = new Color(191, 0, 0);
			// Index 0 holds shape "1"; the comment labels run one above the array index. The area
			// colour is always computed from the brush colour just assigned, so only the brush
			// colour needs changing.
			_areaColors[0] = SurfaceHelper.Get4444FromColor(_brushColors[0]);
			// Points are appended with Add, so they join whatever _points[0] already contains
			// instead of replacing it.
			_points[0].Add(new Vector2(463, 23));
			_points[0].Add(new Vector2(400, 220));
			_points[0].Add(new Vector2(256, 416));
			
			// 3
			_brushColors[2] = new Color(255, 210, 150);
			// Shape 3 (index 2) is filled before shape 2. The block order does not matter, because
			// each block writes only its own index.
			_areaColors[2] = SurfaceHelper.Get4444FromColor(_brushColors[2]);
			_points[2].Add(new Vector2(322, 107));
			_points[2].Add(new Vector2(279, 262));
			_points[2].Add(new Vector2(68, 142));
			_points[2].Add(new Vector2(151, 353));
			_points[2].Add(new Vector2(68, 321));	
			_points[2].Add(new Vector2(42, 191));	
			_points[2].Add(new Vector2(66, 191));	
			_points[2].Add(new Vector2(97, 191));

			// 2
			_brushColors[1] = new Color(255, 10, 0);
			_areaColors[1] = SurfaceHelper.Get4444FromColor(_brushColors[1]);
			_points[1].Add(new Vector2(325, 41));
			_points[1].Add(new Vector2(72, 50));
			_points[1].Add(new Vector2(279, 223));
			_points[1].Add(new Vector2(111, 260));
			_points[1].Add(new Vector2(64, 260));

			// 4
			_brushColors[3] = new Color(255, 91, 0);
			_areaColors[3] = SurfaceHelper.Get4444FromColor(_brushColors[3]);
			_points[3].Add(new Vector2(90, 417));
			_points[3].Add(new Vector2(445, 358));
			_points[3].Add(new Vector2(205, 92));
		
			// Runs last, so the base layout sees every field set above.
			base.LayoutControls();
		}

	}
}
