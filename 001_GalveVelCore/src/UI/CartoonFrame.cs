using Microsoft.Xna.Framework;

namespace GalveVel.Core.UI
{
	/// <summary>
	/// Image frame that plays its Frames like a cartoon: it shows each image in turn for
	/// FrameDuration seconds and starts again from the first after the last.
	/// </summary>
	public class CartoonFrame : ImageFrame
	{
		protected string[] _frames;
		protected int _frameIndex;
		protected float _frameDuration;
		protected float _frameTime;

		#region Constructors

		public CartoonFrame()
		{
			_frameDuration = 0.15f;
			_frameIndex = 0;
			_frameTime = 0;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Image names in playing order. Setting them shows the first one at once, so the frame
		/// has an image (and a size) before it is laid out.
		/// </summary>
		public string[] Frames
		{
			get { return _frames; }
			set
			{
				_frames = value;
				_frameIndex = 0;
				_frameTime = 0;
				if (_frames != null && _frames.Length > 0)
					this.Image = _frames[0];
			}
		}

		#endregion

		#region Methods

		public override void Update(GameTime gameTime)
		{
			if (_frames != null && _frames.Length > 1 && _frameDuration > 0)
			{
				_frameTime += (float)gameTime.ElapsedGameTime.TotalSeconds;
				if (_frameTime >= _frameDuration)
				{
					// A long pause skips the images it covered rather than playing them all at once.
					int steps = (int)(_frameTime / _frameDuration);
					_frameTime -= steps * _frameDuration;
					_frameIndex = (_frameIndex + steps) % _frames.Length;
					this.Image = _frames[_frameIndex];
				}
			}

			base.Update(gameTime);
		}

		#endregion
	}
}
