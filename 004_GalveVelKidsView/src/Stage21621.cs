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
    public class Stage21621 : RootStage2162
    {
        public Stage21621(GameDirector director)
            :base(director)
        {
        }

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            this.BackgroundMusic = "main_theme";
            this.BackgroundImage = "Chapters/Chapter16/Backgrounds/back_21621";
            base.Initialize(controllingPlayer, settings);
        }

        protected override void LayoutControls()
        {
            // Fields read by the base LayoutControls must be set before base.LayoutControls runs.
            _anchor = new Vector2(131f, -18.7f);
            _scale = 1.1f;

            _paintBrush.LoadImage("frames_draw0", 0, ImageRatio.Fit);
            
            // The target area colour is derived from the same RGB as the brush, reduced to 16-bit
            // 4444, so a fill with this brush matches it.
            _brushColors[0] = new Color(0xFF, 0xE1, 0x2C);
            _areaColors[0] = SurfaceHelper.Get4444FromColor(new Color(0xFF, 0xE1, 0x2C));
            // Sample points in the drawing's coordinates. Each one must lie inside a region that
            // belongs to this shape.
            _points[0].Add(new Vector2(91f, 237f));
            _points[0].Add(new Vector2(382f, 169f));
            _points[0].Add(new Vector2(259f, 400f));
            _points[0].Add(new Vector2(163f, 438f));
            _points[0].Add(new Vector2(185f, 118f));
            
            _brushColors[1] = new Color(0x00, 0x32, 0xFF);
            _areaColors[1] = SurfaceHelper.Get4444FromColor(new Color(0x00, 0x32, 0xFF));
            // Shape 1 is checked with the blue brush at these points.
            _points[1].Add(new Vector2(381f, 375f));
            _points[1].Add(new Vector2(184f, 220f));
            _points[1].Add(new Vector2(198f, 193f));
            _points[1].Add(new Vector2(168f, 185f));
            _points[1].Add(new Vector2(351f, 91f));
            
            _brushColors[2] = new Color(0xFF, 0x00, 0x00);
            // Written in decimal but the same red as the brush above.
            _areaColors[2] = SurfaceHelper.Get4444FromColor(new Color(255, 0, 0));
            _points[2].Add(new Vector2(195f, 443f));
            _points[2].Add(new Vector2(148f, 445f));
            _points[2].Add(new Vector2(246f, 233f));
            _points[2].Add(new Vector2(289f, 173f));
            _points[2].Add(new Vector2(259f, 104f));
            _points[2].Add(new Vector2(244f, 49f));
            
            _brushColors[3] = new Color(0x00, 0xCD, 0x00);
            _areaColors[3] = SurfaceHelper.Get4444FromColor(new Color(0x00, 0xCD, 0x00));
            _points[3].Add(new Vector2(139f, 379f));
            _points[3].Add(new Vector2(398f, 299f));
            _points[3].Add(new Vector2(256f, 294f));
            _points[3].Add(new Vector2(37f, 261f));

            // The base class positions the brush, overlay and buttons using the _anchor and _scale
            // set above.
            base.LayoutControls();
        }
    }
}
