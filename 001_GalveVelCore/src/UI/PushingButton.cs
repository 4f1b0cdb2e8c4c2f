/*
 * Scales the button down to 0.95 while it is pressed and back up to 1.0 otherwise, each over 90,
 * through the inherited animations.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GalveVel.Core.UI
{
	public class PushingButton : Button
	{	
		public PushingButton ()
		{
		}

		public override void Update (GameTime gameTime)
		{
			base.Update (gameTime);
	
			if (_isPressed)
				this.AnimateShrink(1.0f, 0.95f, 90);
			else
				this.AnimateGrow(0.95f, 1.0f, 90);
		}
	}
}
