/*
 * Draws an eight-slice circular pad and turns mouse input on it into slice indices, highlighting
 * the slice under the cursor, playing per-slice notes and raising Down, Pressed and Click. Update
 * converts the cursor position into an angle around the control's center and picks one 45-degree
 * sector. Draw renders a single slice texture eight times, each rotated a further 45 degrees, with
 * the pressed slice brightened. SetButtonState lights a slice and plays its note without input,
 * and keeps the highlight while the control is inactive. The control stays square because setting
 * either dimension resizes both.
 */
namespace GalveVel.Kids.UI
{
	using System;
	using Microsoft.Xna.Framework;
	using Microsoft.Xna.Framework.Graphics;

	using GalveVel.Core;
	using GalveVel.Core.Input;
	using GalveVel.Core.Render;
	using GalveVel.Core.UI;

	public class Pie8 : GameControl
    {
        #region Fields

		protected const float ColorEnhanceDuration = 0.5f;
		/// <summary>
		/// Slice colors are scaled by 0.75 in the constructor, and multiplying by 1 + 0.75/2.25 =
		/// 4/3 restores a pressed slice to full value: 0.75 * 4/3 = 1.
		/// </summary>
		protected const float ColorEnhance = 1.0f + (0.75f / 2.25f);

        protected string _sliceImage;
        /// <summary>
        /// Resolved from SliceImage, and Draw dereferences it, so SliceImage must be set before the
        /// control is drawn.
        /// </summary>
        protected XTexture2D _xslice;
        Color[] _colors;
		
		/// <summary>
		/// Index 0 to 7 of the slice currently held, or -1 when none is.
		/// </summary>
		protected int _pressedIdx;
		protected int _lastPressedIdx;
		protected float _borderCountdown;
		protected bool _isInputEnabled;

		/// <summary>
		/// Set by SetButtonState; while it is true, Update keeps the indices even when the control
		/// is inactive.
		/// </summary>
		protected bool _simulatingPressure;

		/// <summary>
		/// Indexed by slice number, so it needs an entry for each of the eight slices before any
		/// press; empty or null entries play nothing.
		/// </summary>
		protected string[] _noteSounds;
		protected string _clickSound;

        #endregion

        #region Events Handling

        public event EventHandler<PieClickEventArgs> Down;
		public event EventHandler<PieClickEventArgs> Pressed;
		public event EventHandler<PieClickEventArgs> Click;

        #endregion

        #region Constructor

        public Pie8()
            : base()
        {
            _imageColor = Color.White;
			_canBecomeActive = true;

            // ANGLORUM COLORS (75% opacity)
			_colors = new Color[] 
			{
                new Color(0, 255, 255), // #00FFFF CYAN
                new Color(0, 255, 0), // #00FF00 GREEN
                new Color(255, 255, 0), // #FFFF00 YELLOW
                new Color(0, 60, 255), // #003CFF BLUE 
                new Color(255, 127, 0), // #FF7F00 ORANGE
                new Color(171, 16, 210), // #AB10D2 PURPLE
                new Color(255, 121, 255), // #FF79FF PINK
                new Color(255, 0, 0) // #FF0000 RED
            };
            // The multiply scales alpha too, but Draw resets alpha to 255, so in practice the
            // factor darkens the slices.
            for (int i = 0; i < _colors.Length; i++)
                _colors[i] *= 0.75f;
        }
		
        #endregion

        #region Properties

        public override float Height 
		{ 
			get { return _rectangle.Height; }
			// Both setters pass one value for width and height, keeping the control square.
			set { Resize(value, value); }
		}
		
		public override float Width 
		{ 
			get { return _rectangle.Width; }
			set { Resize(value, value); }
		}

        public String SliceImage
        {
            get { return _sliceImage; }
            set
            {
                _sliceImage = value;
                _xslice = GameContext.Current.Resources.GetXTexture(value);
            }
        }

        public Color[] Colors
        {
            get { return _colors; }
            set { _colors = value; }
        }

        public string[] NoteSounds
        {
            get { return _noteSounds; }
            set { _noteSounds = value; }
        }

        public string ClickSound
        {
            get { return _clickSound; }
            set { _clickSound = value; }
        }

		public bool IsInputEnabled
		{
			get { return _isInputEnabled; }
			set { _isInputEnabled = value; }
		}
		
        #endregion

        #region Methods

        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);

			_borderCountdown -= (float)gameTime.ElapsedGameTime.TotalSeconds;
			if(!IsActive && !_simulatingPressure)
            {
				_pressedIdx = -1;
				_lastPressedIdx = -1;
            }
                
            if (IsActive && IsInputEnabled)
            {
                if (GameContext.Current.Input.IsButtonDown(MouseButton.LeftButton))
                {
                    var ra = GetRectangle();
                    Vector2 p = GameUI.ToRelative(GameContext.Current.Input.CursorPosition);
                    Vector2 d = p - ra.Center;
                    float r = ra.Width / 2;
                    // Only presses inside the inscribed circle, with a radius of half the width,
                    // count; the rectangle's corners are ignored.
                    if (d.Length() < r)
                    {
                        // Determina in quale pezzetto è stato premuto
                        float slice = MathHelper.PiOver4;
                        // Subtracting pi, wrapping and adding pi back maps the atan2 result into
                        // 0..2pi, and % 8 folds exactly 2pi into slice 0. For example, a cursor
                        // straight below the center gives d = (0, 1), atan2 = pi/2, a2 = pi/2 and
                        // index 2; straight left gives pi and index 4.
                        float a1 = (float)Math.Atan2(d.Y, d.X) - MathHelper.Pi;
                        float a2 = MathHelper.WrapAngle(a1) + MathHelper.Pi;
                        _pressedIdx = (int)((a2 / slice)) % 8;
                        // Moving the held cursor onto another slice restarts the highlight
                        // countdown for that slice.
                        if (_lastPressedIdx != _pressedIdx)
                        {
							_borderCountdown = ColorEnhanceDuration;
							_lastPressedIdx = _pressedIdx;
                        }
						
						// The first frame of a press raises Pressed and plays the slice's note,
						// and every later frame while held raises Down instead.
						if (Input.IsButtonPress(MouseButton.LeftButton))
						{
							 // Fa brillare il pezzettino
							_borderCountdown = ColorEnhanceDuration;

							OnPressed();
							if (!string.IsNullOrEmpty(_noteSounds[_pressedIdx]))
								Audio.Play(_noteSounds[_pressedIdx]);
						}
						else
							OnDown();
                    }
                }
                else if (Input.IsButtonRelease(MouseButton.LeftButton))
                {
                    // Click carries the last index computed while the button was held; the index
                    // is cleared afterwards.
                    OnClick();

                    _pressedIdx = -1;
					
					if (!string.IsNullOrEmpty(_clickSound))
						Audio.Play(_clickSound);
                }
            }
        }

        public override void Draw(GameTime gameTime)
        {
            base.Draw(gameTime);

            SpriteBatch sb = GameContext.Current.SpriteBatch;

			// Tolgo un pixel per evitare che si veda il bordo
			Rectangle sr = _xslice.Rectangle;
			sr.Offset(0, -1);

			RectangleF raf = GetRectangle();
			// The slice texture's width is scaled to the radius: a 400-wide control with a
			// 250-pixel slice gives 200 / 250 = 0.8.
			float scale = (0.5f * Math.Min(raf.Width, raf.Height)) / sr.Width;

			float rot = 0;
			for(int i = 0; i < 8; i++)
			{
				Color co = (_pressedIdx == i) ? Color.Multiply(_colors[i], ColorEnhance) : _colors[i];
                co.A = 255;

				// With a zero origin, each copy pivots on its top-left corner placed at the
				// control's center, so successive pi/4 rotations fan the eight copies around it.
				sb.Draw(_xslice.Texture2D, GameUI.ToAbsolute(raf.Center), sr,
					co, rot, Vector2.Zero, GameUI.ToAbsolute(scale), SpriteEffects.None, _renderDepth);

				rot += MathHelper.PiOver4;
			}
        }

		/// <summary>
		/// When pressed is true, it plays the slice's note and makes that slice the highlighted
		/// index. When false, it clears the index and ends the simulation, after which an inactive
		/// control resets both indices on its next Update.
		/// </summary>
		public void SetButtonState(int buttonIndex, bool pressed, bool raiseEvent = false)
		{
			_simulatingPressure = pressed;
			
			if(pressed)
			{
				if (!string.IsNullOrEmpty(_noteSounds[buttonIndex]))
					Audio.Play(_noteSounds[buttonIndex]);

				_borderCountdown = ColorEnhanceDuration;
				_pressedIdx = buttonIndex;
				_lastPressedIdx = _pressedIdx;
			}
			else
				_pressedIdx = -1;
		}
		
		protected void OnPressed()
		{
			// The delegate is copied to a local before the null check, so it cannot become null
			// between the check and the call.
			EventHandler<PieClickEventArgs> h = Pressed;
            if (h != null)
			{
                h(this, new PieClickEventArgs(_pressedIdx));
			}
		}
		
		protected void OnClick()
		{
			EventHandler<PieClickEventArgs> h = Click;
			if(h != null)
			{
				h(this, new PieClickEventArgs(_pressedIdx));
			}
		}
		
		protected void OnDown()
		{
			EventHandler<PieClickEventArgs> h = Down;
            if (h != null)
			{
				h(this, new PieClickEventArgs(_pressedIdx));
			}
		}
        #endregion
    }
}
