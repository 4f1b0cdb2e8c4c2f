/*
 * Calls the inherited AnimateRotate with RotationDuration on every update while that duration is
 * nonzero; zero, the default, makes no call.
 */
using GalveVel.Core.Render;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GalveVel.Core.UI
{
	public class RotatingFrame : ImageFrame
	{
		protected float _rotationDuration;

		#region Constructors

		public RotatingFrame()
		{
			_rotationDuration = 0;
		}

		#endregion

		#region Properties

		public float RotationDuration
		{
			get
			{
				return _rotationDuration;
			}
			set
			{
				_rotationDuration = value;
			}
		}

		#endregion

		public override void Update(GameTime gameTime)
		{
			base.Update(gameTime);

			if (_rotationDuration != 0)
				this.AnimateRotate(_rotationDuration);
		}
	}
}
