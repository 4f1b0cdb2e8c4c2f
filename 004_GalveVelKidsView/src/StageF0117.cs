/*
 * Configures a five-shape stage on top of RootStage2162. Initialize sets the music and the back_7
 * background before the base setup. LayoutControls raises the shape count to five and supplies
 * five button images and positions. It then fills brush colours, derived area colours and points
 * for indices 0 to 4 before calling the base layout.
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
	public class StageF0117 : RootStage2162
	{		
		public StageF0117(GameDirector director)
			: base(director)
		{
		}
				
		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			this.BackgroundMusic = "main_theme";
			this.BackgroundImage = "Chapters/Frames01/Backgrounds/back_7";

			base.Initialize(controllingPlayer, settings);
		}

		protected override void LayoutControls()
		{
			// Five entries in each array, matching the _shapesCount of 5 set below. The other
			// stages shown in this family define four.
			_buttonImage = new string[] { "tavola_54", "tavola_53", "tavola_51", "tavola_52", "tavola_55" };
			_buttonsPos = new Vector2[] 
			{
				new Vector2(-254,   -80), 
				new Vector2(-300,   -200), 
				new Vector2(-330,   -70), 
				new Vector2(-250,   50),
				new Vector2(-273,   140),
			};

			_anchor = new Vector2(139.1f, -4.5999f);
			_scale = 0.984316f;

			// Set to five here because this stage fills index 4 below. The other stages shown that
			// derive from RootStage2162 do not assign _shapesCount.
			_shapesCount = 5;

			_paintBrush.LoadImage("frames_draw7", 0, ImageRatio.Iso16x10);

			// 1
			_brushColors[0] = new Color(223, 0, 56);
			_areaColors[0] = SurfaceHelper.Get4444FromColor(_brushColors[0]);
			_points[0].Add(new Vector2(46, 197));
			_points[0].Add(new Vector2(320, 410));
			// Shape 1 gets three points, added in this order.
			_points[0].Add(new Vector2(430, 320));

			// 2
			_brushColors[1] = new Color(41, 211, 0);
			_areaColors[1] = SurfaceHelper.Get4444FromColor(_brushColors[1]);
			_points[1].Add(new Vector2(217, 146));
			_points[1].Add(new Vector2(286, 260));
			_points[1].Add(new Vector2(196, 346));
			_points[1].Add(new Vector2(117, 484));

			// 3
			_brushColors[2] = new Color(174, 247, 255);
			_areaColors[2] = SurfaceHelper.Get4444FromColor(_brushColors[2]);
			_points[2].Add(new Vector2(159, 123));
			_points[2].Add(new Vector2(279, 117));
			_points[2].Add(new Vector2(214, 255));

			// 4
			_brushColors[3] = new Color(255, 221, 0);
			_areaColors[3] = SurfaceHelper.Get4444FromColor(_brushColors[3]);
			_points[3].Add(new Vector2(72, 445));
			_points[3].Add(new Vector2(155, 445));
			_points[3].Add(new Vector2(225, 445));
			_points[3].Add(new Vector2(295, 411));
			_points[3].Add(new Vector2(339, 394));
			// Shape 4 has six points. The first three share a y of 445 and differ only in x (72,
			// 155, 225).
			_points[3].Add(new Vector2(378, 380));

			// 5
			_brushColors[4] = new Color(232, 93, 0);
			// Index 4 is the fifth shape, which exists only in this stage. Its two points are the
			// fewest here.
			_areaColors[4] = SurfaceHelper.Get4444FromColor(_brushColors[4]);
			_points[4].Add(new Vector2(143, 27));
			_points[4].Add(new Vector2(344, 163));

			// Called last, after all five shapes are filled.
			base.LayoutControls();
		}

	}
}
