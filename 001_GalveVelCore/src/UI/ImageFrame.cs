using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalveVel.Core.Render;

namespace GalveVel.Core.UI
{
	/// <summary>
	/// Shows its image stretched over the control rectangle, turned by Angle about its centre.
	/// It takes no input unless a subclass lets it become active.
	/// </summary>
	public class ImageFrame : GameControl
	{
		protected bool _isFlipped;

		#region Constructors

		public ImageFrame()
		{
			_imageColor = Color.White;
			_isFlipped = false;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Mirrors the image horizontally.
		/// </summary>
		public bool IsFlipped
		{
			get { return _isFlipped; }
			set { _isFlipped = value; }
		}

		#endregion

		#region Methods

		public override void Update(GameTime gameTime)
		{
			base.Update(gameTime);

			UpdateChildControls(gameTime);
		}

		public override void Draw(GameTime gameTime)
		{
			base.Draw(gameTime);

			if (_ximage != null)
			{
				SpriteBatch spriteBatch = GameContext.Current.SpriteBatch;
				RectangleF rect = GetRectangle();

				// Scale of the source rectangle to the control size, e.g. a 64 px image in a 128
				// wide frame is drawn at 2.
				Vector2 scale = new Vector2(rect.Width / _ximage.Rectangle.Width, rect.Height / _ximage.Rectangle.Height);

				spriteBatch.Draw(
					_ximage.Texture2D,
					GameUI.ToAbsolute(rect.Center),
					_ximage.Rectangle,
					_imageColor * _transparency,
					_angle,
					_ximage.Center,
					GameUI.ToAbsolute(scale),
					_isFlipped ? SpriteEffects.FlipHorizontally : SpriteEffects.None,
					_renderDepth);
			}

			DrawChildControls(gameTime);
		}

		#endregion
	}
}
