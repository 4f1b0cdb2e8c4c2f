/*
 * Sets _count to 5 and supplies the coordinates and scale used by its 5x5 stage subclasses.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GalveVel.Core.View;

namespace GalveVel.Kids.View
{
	public class RootStageU013 : RootStageU01
	{
		public RootStageU013(GameDirector director) : base(director)
        {
            _particleEffect = "ColorShot0";
            _count = 5;
        }

        protected override void LayoutControls()
        {
            // Positions
            _posX = new float[6] { -356f, -220f, -84f, 57f, 194f, 341f };
            // Five y values spaced about 123 apart to match _count, while _posX has six.
            _posY = new float[5] { -250f, -127f, -4f, 118f, 241f };

            // Scale 
            _scale = 0.65f;

            // Called last so these values are already in place when the base method runs.
            base.LayoutControls();
        }
	}
}
