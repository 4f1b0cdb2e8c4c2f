using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalveVel.Core.Render;

namespace GalveVel.Core.UI
{
	/// <summary>
	/// A container with an optional background image stretched over it. Its children are placed
	/// relative to it, drawn above it and updated with it, once per frame.
	/// <para>Type: Display, Container.</para>
	/// </summary>
	public class Panel : GameControl
	{
		private TimeSpan? _childrenUpdatedAt;

		#region Constructors

		public Panel()
		{
			_imageColor = Color.White;
		}

		#endregion

		#region Properties

		public new GameControlCollection Controls
		{
			get { return base.Controls; }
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

			if (_ximage != null && IsVisible)
			{
				SpriteBatch spriteBatch = GameContext.Current.SpriteBatch;
				RectangleF rect = GetRectangle();
				Vector2 scale = new Vector2(rect.Width / _ximage.Rectangle.Width, rect.Height / _ximage.Rectangle.Height);

				spriteBatch.Draw(
					_ximage.Texture2D,
					GameUI.ToAbsolute(rect.Center),
					_ximage.Rectangle,
					_imageColor * _transparency,
					_angle,
					_ximage.Center,
					GameUI.ToAbsolute(scale),
					SpriteEffects.None,
					_renderDepth);
			}

			DrawChildControls(gameTime);
		}

		/// <summary>
		/// Children are updated at most once per frame, so a panel that lays them out and then
		/// updates them itself does not run them twice.
		/// </summary>
		protected override void UpdateChildControls(GameTime gameTime)
		{
			if (_childrenUpdatedAt == gameTime.TotalGameTime)
				return;

			_childrenUpdatedAt = gameTime.TotalGameTime;

			base.UpdateChildControls(gameTime);
		}

		#endregion
	}
}
