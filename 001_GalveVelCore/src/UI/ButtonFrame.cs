using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalveVel.Core.Input;
using GalveVel.Core.Render;

namespace GalveVel.Core.UI
{
	/// <summary>
	/// An image frame that can be clicked, with an optional overlay image fitted inside it. Click
	/// is raised when the pointer is lifted on the frame it went down on.
	/// </summary>
	public class ButtonFrame : ImageFrame
	{
		#region Fields

		protected bool _isPressed;
		protected bool _isAnimated;
		protected bool _isPushAnimating;

		protected string _overlay;
		protected XTexture2D _xoverlay;
		protected Color _overlayColor;
		protected float _overlayScale;

		#endregion

		#region Events

		public event EventHandler<EventArgs> Click;

		#endregion

		#region Constructors

		public ButtonFrame()
		{
			_canBecomeActive = true;
			_isAnimated = true;
			_overlayColor = Color.White;
			_overlayScale = 1;
		}

		#endregion

		#region Properties

		public string Overlay
		{
			get { return _overlay; }
			set
			{
				_overlay = value;
				_xoverlay = string.IsNullOrWhiteSpace(value) ? null : GameContext.Current.Resources.GetXTexture(value);
			}
		}

		public Color OverlayColor
		{
			get { return _overlayColor; }
			set { _overlayColor = value; }
		}

		public float OverlayScale
		{
			get { return _overlayScale; }
			set { _overlayScale = value; }
		}

		public object UserData { get; set; }

		/// <summary>
		/// Whether the frame gives way while pressed: it shrinks to 95% in 90 ms and grows back
		/// when released.
		/// </summary>
		public bool IsAnimated
		{
			get { return _isAnimated; }
			set { _isAnimated = value; }
		}

		#endregion

		#region Methods

		public override void Update(GameTime gameTime)
		{
			base.Update(gameTime);

			if (!IsEnabled || !IsVisible || _userInterface == null)
			{
				_isPressed = false;
			}
			else
			{
				InputController input = Input;
				bool isActive = GetIsActiveControl();

				if (!_isPressed)
				{
					if (isActive && input.IsButtonPress(MouseButton.LeftButton))
						_isPressed = true;
				}
				else if (!input.IsButtonDown(MouseButton.LeftButton))
				{
					_isPressed = false;

					if (isActive)
						OnClick();
				}
			}

			// The push animation runs only from a press until the frame is back to full size, so
			// animations started by a view at other times are left alone.
			if (_isAnimated && _isPressed)
			{
				_isPushAnimating = true;
				AnimateShrink(1.0f, 0.95f, 90);
			}
			else if (_isPushAnimating)
			{
				AnimateGrow(0.95f, 1.0f, 90);
				if (_grow == 1.0f)
				{
					_isPushAnimating = false;
					ResetAnimation();
				}
			}
		}

		public override void Draw(GameTime gameTime)
		{
			base.Draw(gameTime);

			if (_xoverlay == null || !IsVisible)
				return;

			SpriteBatch spriteBatch = GameContext.Current.SpriteBatch;
			RectangleF rect = GetRectangle();

			// Fitted inside the frame with its aspect ratio kept, then scaled by OverlayScale.
			float fit = MathHelper.Min(rect.Width / _xoverlay.Rectangle.Width, rect.Height / _xoverlay.Rectangle.Height);

			spriteBatch.Draw(
				_xoverlay.Texture2D,
				GameUI.ToAbsolute(rect.Center),
				_xoverlay.Rectangle,
				_overlayColor * _transparency,
				_angle,
				_xoverlay.Center,
				GameUI.ToAbsolute(new Vector2(fit * _overlayScale)),
				SpriteEffects.None,
				LayerDepth.GetAdjacentZ(_renderDepth, AdjacentDepth.Front));
		}

		protected void OnClick()
		{
			if (Click != null)
				Click(this, EventArgs.Empty);
		}

		#endregion
	}
}
