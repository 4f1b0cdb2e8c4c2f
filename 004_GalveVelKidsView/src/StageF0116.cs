/*
 * Configures another four-shape stage on top of RootStage2162. Initialize sets the music and the
 * back_6 background before the base setup. LayoutControls assigns button images, positions,
 * anchor, scale and the brush image. It then fills each shape's brush colour, derived area colour
 * and points, and finally calls the base layout.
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
	public class StageF0116 : RootStage2162
	{		
		public StageF0116(GameDirector director)
			: base(director)
		{
		}
				
		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			this.BackgroundMusic = "main_theme";
			this.BackgroundImage = "Chapters/Frames01/Backgrounds/back_6";

			base.Initialize(controllingPlayer, settings);
		}

		protected override void LayoutControls()
		{
			// Four images and four positions, one of each per shape below. The image names are not
			// in numeric order, so each image is paired by position in the array, not by its
			// number.
			_buttonImage = new string[] { "tavola_41", "tavola_42", "tavola_44", "tavola_43" };
			_buttonsPos = new Vector2[] 
			{
				new Vector2(-334,   -170), 
				new Vector2(-301,   -20), 
				new Vector2(-219,   -110), 
				new Vector2(-273,   118),
			};

			// Anchor and scale are set before base.LayoutControls, which runs at the end of this
			// method.
			_anchor = new Vector2(138.8f, -4.699f);
			_scale = 1.09871f;

			_paintBrush.LoadImage("frames_draw6", 0, ImageRatio.Iso16x10);

			// 1
			_brushColors[0] = new Color(63, 155, 255);
			// Index 0 is shape "1". Its area colour is always taken from the brush colour assigned
			// on the line above.
			_areaColors[0] = SurfaceHelper.Get4444FromColor(_brushColors[0]);
			_points[0].Add(new Vector2(408, 148));
			_points[0].Add(new Vector2(300, 365));
			_points[0].Add(new Vector2(214, 364));
			
			// 2
			_brushColors[1] = new Color(205, 50, 255);
			_areaColors[1] = SurfaceHelper.Get4444FromColor(_brushColors[1]);
			// Shape 2 has only two points, the fewest of the four shapes here.
			_points[1].Add(new Vector2(163, 204));
			_points[1].Add(new Vector2(300, 126));

			// 3
			_brushColors[2] = new Color(255, 207, 0);
			_areaColors[2] = SurfaceHelper.Get4444FromColor(_brushColors[2]);
			_points[2].Add(new Vector2(466, 231));
			_points[2].Add(new Vector2(401, 232));
			_points[2].Add(new Vector2(135, 413));
			_points[2].Add(new Vector2(30, 294));

			// 4
			_brushColors[3] = new Color(0, 0, 16);
			// The brush colour (0, 0, 16) is converted the same way as the others; no shape gets
			// special handling.
			_areaColors[3] = SurfaceHelper.Get4444FromColor(_brushColors[3]);
			_points[3].Add(new Vector2(248, 70));
			_points[3].Add(new Vector2(323, 416));
			_points[3].Add(new Vector2(293, 469));
			_points[3].Add(new Vector2(222, 464));
			// Shape 4 has six points, the most in this stage. Each Add appends to the list, so the
			// order of these lines sets the order of the points.
			_points[3].Add(new Vector2(46, 361));
			_points[3].Add(new Vector2(160, 356));
		
			// Called only after all four shapes are filled, so the base sees complete data.
			base.LayoutControls();
		}

	}
}
