using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GalveVel.Core.UI
{
	/// <summary>
	/// A control that draws nothing itself: each time it is drawn it raises Render, so a view can
	/// draw lines, shapes and text at the canvas depth among the other controls. It takes no
	/// input.
	/// </summary>
	public class CanvasPanel : GameControl
	{
		#region Events

		public event EventHandler<CanvasRenderEventArgs> Render;

		#endregion

		#region Methods

		public override void Draw(GameTime gameTime)
		{
			base.Draw(gameTime);

			OnRender(new CanvasRenderEventArgs(GameContext.Current.SpriteBatch, _font, _renderDepth));

			DrawChildControls(gameTime);
		}

		protected void OnRender(CanvasRenderEventArgs e)
		{
			if (Render != null)
				Render(this, e);
		}

		protected override RectangleF GetActivableArea()
		{
			return RectangleF.Empty;
		}

		#endregion
	}
}
