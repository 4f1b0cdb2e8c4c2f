using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GalveVel.Core;
using GalveVel.Core.UI;
using GalveVel.Core.Input;
using GalveVel.Core.View;
using GalveVel.Kids.UI;

namespace GalveVel.Kids.View
{
    public class Stage21622 : RootStage2162
    {
        public Stage21622(GameDirector director)
            :base(director)
        {
        }

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            this.BackgroundMusic = "main_theme";
            this.BackgroundImage = "Chapters/Chapter16/Backgrounds/back_21622";
            base.Initialize(controllingPlayer, settings);
        }
        protected override void LayoutControls()
        {
            // Anchor and scale must be set before base.LayoutControls, which positions the brush
            // with them.
            _anchor = new Vector2(138f, -24f);
            _scale = 1.1f;
            
            // Loads a different drawing, so the sample points below belong to this image only and
            // will not fit frames_draw0.
            _paintBrush.LoadImage("frames_draw1", 0, ImageRatio.Fit);
            
            // Brush and target colours per shape match Stage21621, so a given button paints the
            // same colour on both stages.
            _brushColors[0] = new Color(0xFF, 0xE1, 0x2C);
            _areaColors[0] = SurfaceHelper.Get4444FromColor(new Color(0xFF, 0xE1, 0x2C));
            // Each point must sit inside a fillable region of this shape. A point on an outline or
            // in another shape makes completion impossible.
            _points[0].Add(new Vector2(92f, 282f));
            _points[0].Add(new Vector2(89f, 340f));
            _points[0].Add(new Vector2(402f, 413f));
            _points[0].Add(new Vector2(391f, 367f));
            _points[0].Add(new Vector2(425f, 186f));
            _points[0].Add(new Vector2(273f, 66f));
            _points[0].Add(new Vector2(230f, 46f));
            
            _brushColors[1] = new Color(0x00, 0x32, 0xFF);
            _areaColors[1] = SurfaceHelper.Get4444FromColor(new Color(0x00, 0x32, 0xFF));
            // Nine blue points, so every separate blue region needs at least one sample to count
            // as coloured.
            _points[1].Add(new Vector2(119f, 172f));
            _points[1].Add(new Vector2(108f, 216f));
            _points[1].Add(new Vector2(229f, 464f));
            _points[1].Add(new Vector2(278f, 392f));
            _points[1].Add(new Vector2(172f, 354f));
            _points[1].Add(new Vector2(150f, 425f));
            _points[1].Add(new Vector2(420f, 325f));
            _points[1].Add(new Vector2(476f, 268f));
            _points[1].Add(new Vector2(458f, 237f));
            
            _brushColors[2] = new Color(0xFF, 0x00, 0x00);
            // Same red as the brush above, written in decimal.
            _areaColors[2] = SurfaceHelper.Get4444FromColor(new Color(255, 0, 0));
            // Red regions are the most numerous here, and each one needs its own sample point.
            _points[2].Add(new Vector2(198f, 428f));
            _points[2].Add(new Vector2(247f, 339f));
            _points[2].Add(new Vector2(280f, 314f));
            _points[2].Add(new Vector2(273f, 286f));
            _points[2].Add(new Vector2(318f, 272f));
            _points[2].Add(new Vector2(328f, 212f));
            _points[2].Add(new Vector2(257f, 126f));
            _points[2].Add(new Vector2(273f, 181f));
            _points[2].Add(new Vector2(261f, 240f));
            _points[2].Add(new Vector2(53f, 225f));
            _points[2].Add(new Vector2(36f, 168f));
            
            _brushColors[3] = new Color(0x00, 0xCD, 0x00);
            _areaColors[3] = SurfaceHelper.Get4444FromColor(new Color(0x00, 0xCD, 0x00));
            // Only four green points, one per green region.
            _points[3].Add(new Vector2(145f, 90f));
            _points[3].Add(new Vector2(374f, 112f));
            _points[3].Add(new Vector2(460f, 308f));
            _points[3].Add(new Vector2(281f, 452f));
            
            base.LayoutControls();
        }
    }
}
