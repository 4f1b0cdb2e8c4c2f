/*
 * Draws a top bar with a centred title label, an optional back button and a stretched background
 * image, and forwards the back button's clicks as BackClicked. The constructor sizes the bar
 * before calling EnsureChildControls so that CreateChildControls can centre the title against the
 * final width and height. Font settings are copied to the title label whenever they change.
 * Children are drawn faded by the view's transition position.
 */
using GalveVel.Core.Render;

using System;
using System.Collections.Generic;
using System.Linq;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GalveVel.Core.UI
{
	public class NavigationBar : GameControl
	{
		#region Events

		public event EventHandler<EventArgs> BackClicked;

		#endregion

		#region Members

		protected Label _titleLabel;
		protected Button _backButton;

		#endregion

		#region Constructors

		public NavigationBar()
			: base()
		{			
			_imageColor = Color.Gray;

			this.Move(0, 0);
			// Full reference width and a tenth of the reference height; e.g. a reference height of
			// 800 gives an 80-high bar.
			this.Resize(
				GameUI.ReferenceWidth,
				GameUI.ReferenceHeight / 10f
			);	

			this.EnsureChildControls();
		}
		
		#endregion

		#region Properties

		public float Width { get { return _rectangle.Width; } }

		public float Height { get { return _rectangle.Height; } }

		public string Text 
		{
			get { return _titleLabel.Text; }
			set
			{
				// Re-centred after each change because the label's size depends on its text; e.g.
				// a bar width of 480 and a label width of 100 put the label at x = 190.
				_titleLabel.Text = value;
				// Update positioning
				_titleLabel.Move(
					(this.Width - _titleLabel.Width) / 2,
					(this.Height - _titleLabel.Height) / 2
				);
			}
		}

		public override string Font 
		{ 
			get { return base.Font; }
			set
			{
				base.Font = value;
				_titleLabel.Font = value;
			}
		}

		public override float FontScale 
		{ 
			get { return base.FontScale; }
			set
			{
				base.FontScale = value;
				_titleLabel.FontScale = value;
			}
		}

		public override Color FontColor 
		{ 
			get { return base.FontColor; }
			set
			{
				base.FontColor = value;
				_titleLabel.FontColor = value;
			}
		}

		public Button BackButton 
		{ 
			get { return _backButton; }
			set
			{
				if(_backButton != null)
					this.Controls.Remove(_backButton);
				_backButton = value;
				// Placed 20 units from the left and centred vertically, with the y value truncated
				// to an int; value must not be null, since it is used straight away.
				_backButton.Move(20, (int)((this.Height - _backButton.Height) / 2));
				_backButton.Click += BackButton_Click;
				this.Controls.Add(_backButton);
			}
		}

		#endregion

		#region Methods

		public override void Update(GameTime gameTime)
		{
			base.Update(gameTime);

			this.UpdateChildControls(gameTime);
		}

		public override void Draw(GameTime gameTime)
		{
			base.Draw(gameTime);

			SpriteBatch spriteBatch = GameContext.Current.SpriteBatch;
			RectangleF rectangle = this.GetRectangle();
			float z = _renderDepth;
			if(_image != null)
			{
				var position = rectangle.Center;
				// The per-axis scale stretches the source region to fill the bar; drawing around
				// the image's centre at the bar's centre keeps the two aligned. The depth is moved
				// just in front of _renderDepth.
				var scale = new Vector2(
					rectangle.Width / _ximage.Rectangle.Width,
					rectangle.Height / _ximage.Rectangle.Height
				);
				spriteBatch.Draw(
					_ximage.Texture2D,
					GameUI.ToAbsolute(position),
					_ximage.Rectangle,
					_imageColor * _transparency,
					_angle,
					_ximage.Center,
					GameUI.ToAbsolute(scale),
					SpriteEffects.None,
					LayerDepth.GetAdjacentZ(ref z, AdjacentDepth.Front)
				);
			}

			this.DrawChildControls(gameTime);
		}

		protected void OnBackClicked()
		{
			if (this.BackClicked != null)
				this.BackClicked(this, EventArgs.Empty);
		}

		protected override void CreateChildControls()
		{
			_titleLabel = new Label();
			_titleLabel.ID = "TitleLabel";
			_titleLabel.Text = "Title";
			_titleLabel.Move(
				(this.Width - _titleLabel.Width) / 2,
				(this.Height - _titleLabel.Height) / 2
			);
			this.Controls.Add(_titleLabel);
		}

		protected override void DrawChildControls(GameTime gameTime)
		{
			if (!this.IsVisible)
				return;

			float d = this.UI.View.TransitionPosition;

			foreach (var control in this.Controls.Where(c => c.IsVisible))
			{
				float trasparency = control.Trasparency;
				// Children fade with the view transition, e.g. a TransitionPosition of 0.25 draws
				// them at 0.75. The old value is restored right after each draw so the fade never
				// sticks to the child.
				control.Trasparency = 1f - d;
				control.Draw(gameTime);
				control.Trasparency = trasparency;
			}
		}

		#endregion

		#region Custom Events Handlers

		private void BackButton_Click(object sender, EventArgs e)
		{
			this.OnBackClicked();
		}

		#endregion
	}
}
