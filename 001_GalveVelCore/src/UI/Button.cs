using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalveVel.Core.Input;
using GalveVel.Core.Render;

namespace GalveVel.Core.UI
{
	/// <summary>
	/// A pressable control with an image, an optional overlay image drawn over it and a caption.
	/// Pressed is raised when the pointer goes down on it, Released when it goes up again, and
	/// Click when it goes up while still on the button.
	/// <para>Image may hold two faces, "first,second": a toggler shows the second one while
	/// IsToggled.</para>
	/// </summary>
	public class Button : GameControl
	{
		#region Fields

		protected bool _isPressed;
		private bool _isSlidOn;

		protected string _text;
		protected Vector2 _textOffset;
		protected Color? _fontPressedColor;

		protected XTexture2D _ximageToggled;
		protected bool _isToggler;
		protected bool _isToggled;
		protected bool _isSwitch;
		protected bool _flipImage;

		protected string _overlay;
		protected XTexture2D _xoverlay;
		protected Color _overlayColor;
		protected Vector2 _overlayScaleXY;
		protected Vector2 _overlayOffset;
		protected float _overlayAngle;

		#endregion

		#region Events

		public event EventHandler<EventArgs> Click;
		public event EventHandler<EventArgs> Pressed;
		public event EventHandler<EventArgs> Released;

		#endregion

		#region Constructors

		public Button()
		{
			_canBecomeActive = true;
			_imageColor = Color.White;
			_overlayColor = Color.White;
			_overlayScaleXY = Vector2.One;
		}

		#endregion

		#region Properties

		/// <summary>
		/// One image name, or two separated by a comma: the face shown normally and the one shown
		/// while IsToggled. Sizes follow the first.
		/// </summary>
		public override string Image
		{
			get { return _image; }
			set
			{
				_image = value;
				_ximage = null;
				_ximageToggled = null;

				if (string.IsNullOrWhiteSpace(value))
					return;

				string[] faces = value.Split(',');
				_ximage = GameContext.Current.Resources.GetXTexture(faces[0].Trim());
				if (faces.Length > 1)
					_ximageToggled = GameContext.Current.Resources.GetXTexture(faces[1].Trim());
			}
		}

		public string Text
		{
			get { return _text; }
			set { _text = value; }
		}

		/// <summary>
		/// Offset of the caption centre from the button centre, in reference units.
		/// </summary>
		public Vector2 TextOffset
		{
			get { return _textOffset; }
			set { _textOffset = value; }
		}

		/// <summary>
		/// The caption colour when not pressed; the same value as FontColor.
		/// </summary>
		public Color FontDefaultColor
		{
			get { return _fontColor; }
			set { _fontColor = value; }
		}

		/// <summary>
		/// The caption colour used by pickers while the item is pressed; FontColor until set.
		/// </summary>
		public Color FontPressedColor
		{
			get { return _fontPressedColor ?? _fontColor; }
			set { _fontPressedColor = value; }
		}

		public string ClickSound { get; set; }

		public string Command { get; set; }

		public object UserData { get; set; }

		/// <summary>
		/// A toggler flips IsToggled at each click and shows its second image face while toggled.
		/// </summary>
		public bool IsToggler
		{
			get { return _isToggler; }
			set { _isToggler = value; }
		}

		public bool IsToggled
		{
			get { return _isToggled; }
			set { _isToggled = value; }
		}

		/// <summary>
		/// A switch flips as soon as it is pressed, instead of on the click.
		/// </summary>
		public bool IsSwitch
		{
			get { return _isSwitch; }
			set { _isSwitch = value; }
		}

		public bool IsPressed
		{
			get { return _isPressed; }
		}

		/// <summary>
		/// Mirrors the image horizontally.
		/// </summary>
		public bool FlipImage
		{
			get { return _flipImage; }
			set { _flipImage = value; }
		}

		/// <summary>
		/// Name of an image drawn over the button, fitted inside it.
		/// </summary>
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

		/// <summary>
		/// Reads the mean of the two axis scales; setting it makes both axes equal.
		/// </summary>
		public float OverlayScale
		{
			get { return (_overlayScaleXY.X + _overlayScaleXY.Y) * 0.5f; }
			set { _overlayScaleXY = new Vector2(value); }
		}

		public Vector2 OverlayScaleXY
		{
			get { return _overlayScaleXY; }
			set { _overlayScaleXY = value; }
		}

		public Vector2 OverlayOffset
		{
			get { return _overlayOffset; }
			set { _overlayOffset = value; }
		}

		/// <summary>
		/// Added to the button angle when the overlay is drawn.
		/// </summary>
		public float OverlayAngle
		{
			get { return _overlayAngle; }
			set { _overlayAngle = value; }
		}

		/// <summary>
		/// When set, the overlay is drawn only while this returns true.
		/// </summary>
		public Func<Button, bool> OverlayCheck { get; set; }

		#endregion

		#region Methods

		public override void Update(GameTime gameTime)
		{
			base.Update(gameTime);

			// A disabled or hidden button drops a press in progress without raising anything.
			if (!IsEnabled || !IsVisible || _userInterface == null)
			{
				_isPressed = false;
				return;
			}

			InputController input = Input;
			bool isActive = GetIsActiveControl();

			if (!_isPressed)
			{
				// A held finger that slides onto the button presses it too (a word traced over
				// letters); only a press that began on the button clicks when lifted.
				if (isActive && input.IsButtonDown(MouseButton.LeftButton))
				{
					_isPressed = true;
					_isSlidOn = !input.IsButtonPress(MouseButton.LeftButton);

					if (_isToggler && _isSwitch && !_isSlidOn)
						_isToggled = !_isToggled;

					OnPressed();
				}
			}
			else if (!input.IsButtonDown(MouseButton.LeftButton))
			{
				_isPressed = false;
				OnReleased();

				// Lifting the pointer off the button ends the press without a click.
				if (isActive && !_isSlidOn)
				{
					if (_isToggler && !_isSwitch)
						_isToggled = !_isToggled;

					if (!string.IsNullOrWhiteSpace(ClickSound))
						Audio.Play(ClickSound);

					OnClick();
				}
			}
		}

		public override void Draw(GameTime gameTime)
		{
			base.Draw(gameTime);

			SpriteBatch spriteBatch = GameContext.Current.SpriteBatch;
			RectangleF rect = GetRectangle();
			float depth = _renderDepth;

			XTexture2D face = (_isToggler && _isToggled && _ximageToggled != null) ? _ximageToggled : _ximage;
			if (face != null)
			{
				Vector2 scale = new Vector2(rect.Width / face.Rectangle.Width, rect.Height / face.Rectangle.Height);

				spriteBatch.Draw(
					face.Texture2D,
					GameUI.ToAbsolute(rect.Center),
					face.Rectangle,
					_imageColor * _transparency,
					_angle,
					face.Center,
					GameUI.ToAbsolute(scale),
					_flipImage ? SpriteEffects.FlipHorizontally : SpriteEffects.None,
					depth);
			}

			if (_xoverlay != null && (OverlayCheck == null || OverlayCheck(this)))
			{
				// The overlay keeps its aspect ratio and fits inside the button before its own
				// scale applies.
				float fit = MathHelper.Min(rect.Width / _xoverlay.Rectangle.Width, rect.Height / _xoverlay.Rectangle.Height);
				Vector2 scale = fit * _overlayScaleXY;

				spriteBatch.Draw(
					_xoverlay.Texture2D,
					GameUI.ToAbsolute(rect.Center + _overlayOffset * _grow),
					_xoverlay.Rectangle,
					_overlayColor * _transparency,
					_angle + _overlayAngle,
					_xoverlay.Center,
					GameUI.ToAbsolute(scale),
					SpriteEffects.None,
					LayerDepth.GetAdjacentZ(ref depth, AdjacentDepth.Front));
			}

			if (!string.IsNullOrEmpty(_text) && _font != null)
			{
				Vector2 textSize = _font.MeasureString(_text);

				spriteBatch.DrawString(
					_font,
					_text,
					GameUI.ToAbsolute(rect.Center + _textOffset * _grow),
					_fontColor * _transparency,
					_angle,
					textSize * 0.5f,
					GameUI.ToAbsolute(_fontScaleXY * _fontScale * _grow),
					SpriteEffects.None,
					LayerDepth.GetAdjacentZ(ref depth, AdjacentDepth.Front));
			}
		}

		/// <summary>
		/// Sizes the button to its caption as drawn at its FontScale.
		/// </summary>
		public void AdjustSizeByText()
		{
			AdjustSizeByText(_fontScale);
		}

		/// <summary>
		/// Sizes the button to its caption measured at scale; an empty caption gives no size.
		/// </summary>
		public void AdjustSizeByText(float scale)
		{
			if (string.IsNullOrEmpty(_text) || _font == null)
			{
				Resize(0, 0);
				return;
			}

			Vector2 size = _font.MeasureString(_text) * _fontScaleXY * scale;
			Resize(size.X, size.Y);
		}

		protected void OnClick()
		{
			if (Click != null)
				Click(this, EventArgs.Empty);
		}

		protected void OnPressed()
		{
			if (Pressed != null)
				Pressed(this, EventArgs.Empty);
		}

		protected void OnReleased()
		{
			if (Released != null)
				Released(this, EventArgs.Empty);
		}

		#endregion
	}
}
