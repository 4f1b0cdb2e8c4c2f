/*
 * Sets _count to 4 and supplies the coordinates and scale used by its 4x4 stage subclasses.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GalveVel.Core.View;

namespace GalveVel.Kids.View
{
	public class RootStageU012 : RootStageU01
	{
		public RootStageU012(GameDirector director) : base(director)
        {
            _particleEffect = "StarsRed";
            _count = 4;
        }

        protected override void LayoutControls()
        {
            // Positions
            _posX = new float[5] { -328f, -162f, 8f, 173f, 341f };
            // Four y values to match _count, while _posX has five.
            _posY = new float[4] { -226f, -77f, 77f, 228f };

            // Scale 
            _scale = 0.62f;

            // Called last so these values are already in place when the base method runs.
            base.LayoutControls();
        }
	}
}
