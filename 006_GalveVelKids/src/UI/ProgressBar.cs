/*
 * Draws a frame image and fills its inner area with a row of copies of an element image, as many
 * as Progress clamped to 0..1 covers and at least one, with the last copy spinning. SetImages must
 * be called first, since it builds the frame child that Draw reads.
 */
using System;
using System.Linq;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using GalveVel.Core;
using GalveVel.Core.Render;
using GalveVel.Core.UI;

namespace GalveVel.Kids.UI
{
	public class ProgressBar : GameControl
	{
		#region Members

		private string _barImage;
		private string _elementImage;
		private float _scale;

		private float _progress;

		private ImageFrame _bar;

		private Vector2 _barBorderPan;

		private float _t;

		#endregion

		#region Constructors

		public ProgressBar()
			: base()
		{
		}

		#endregion

		#region Custom Getters & Setters

		public Vector2 BarBorderPan
		{
			get { return _barBorderPan; }
			set { _barBorderPan = value; }
		}

		public float Progress
		{
			get { return _progress; }
			set { _progress = value; }
		}

		#endregion

		#region Public Methods

		public void SetImages(string barImage, string elementImage)
		{
			_barImage = barImage;
			_elementImage = elementImage;
			_scale = 0.8f;

			this.EnsureChildControls();
		}

		#endregion

		#region Base Class Overrides

		public override void Update(GameTime gameTime)
		{
			base.Update(gameTime);

			// Rotation of the last element, in radians as SpriteBatch expects, growing by 8 per
			// second.
			_t += (float)gameTime.ElapsedGameTime.TotalSeconds * 8;

			this.UpdateChildControls(gameTime);
		}

		public override void Draw(GameTime gameTime)
		{
			base.Draw(gameTime);

			var element = GameContext.Current.Resources.GetXTexture(_elementImage);
			var sb = GameContext.Current.SpriteBatch;

			var r = this.GetRectangle();

			// Question: why did I do this!?
			var h = GameUI.ToAbsolute(_bar.Height - _barBorderPan.Y*2);

			// Elements are scaled so their height equals the frame height minus both vertical
			// borders.
			var scale = h / element.Height;

			var areaH = GameUI.ToAbsolute(_bar.Width - _barBorderPan.X*2);
			int count = (int)Math.Floor(areaH / (scale * element.Width ));

			// p is the inner top-left corner. Sprites are drawn around element.Center, so the
			// anchor adds half a scaled element to place the first copy inside the border.
			var p = GameUI.ToAbsolute(r.Location + _barBorderPan);

			// Question: why did I use this anchor!? Maybe to let frame border out a little?
			var anchor = p + scale * element.Size / 2;

			var path = new Vector2(scale * element.Width, 0);

			// Example: count 10 and Progress 0.35 give 3.5, cast to 3; Progress 0 still draws one
			// element.
			int max = (int)Math.Max(1f, MathHelper.Clamp(_progress, 0, 1) * count);
			// Each element sits just behind the frame's depth, so the frame is drawn over it.
			for (int i = 0; i < max; i++)
				sb.Draw(
					element.Texture2D,
					anchor + path * i,
					element.Rectangle,
					Color.White,
					i == max-1 ? _t : 0f,
					element.Center,
					scale,
					SpriteEffects.None,
					LayerDepth.GetAdjacentZ(_bar.RenderDepth, AdjacentDepth.Back)
					);

			this.DrawChildControls(gameTime);
		}

		#endregion

		protected override void CreateChildControls()
		{
			base.CreateChildControls();

			_bar = new ImageFrame();
			_bar.ID = _ID + "DownloadBar";
			_bar.Image = _barImage;
			_bar.AdjustSizeByImage(_scale);
			_bar.Move(0, 0);

			this.Controls.Add(_bar);
		}
	}
}
