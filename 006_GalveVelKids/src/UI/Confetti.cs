/*
 * Runs a timed confetti shower over the screen. SendIn resets a shared animation clock and spawns
 * 200 pieces with random size, texture column, frame, tint and phase, placed off-screen on the
 * side the layout selects. Update advances that clock, moves each piece and steps its frame. Draw
 * renders the pieces with a wobble offset and a common fade. All four ConfettiImages properties
 * must be set before SendIn, because spawning and drawing index straight into the texture slots
 * they fill.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GalveVel.Core;
using GalveVel.Core.UI;
using GalveVel.Core.Helpers;
using GalveVel.Core.Render;

namespace GalveVel.Kids.UI
{
	public class Confetti : GameControl
	{		
		#region Fields

		protected ControlLayout _layout;
        protected float _animationAge;
        /// <summary>
        /// Length of the fade in seconds. The fade starts once the animation clock passes 6, so
        /// with the default of 6 the pieces are gone at 12 s.
        /// </summary>
        protected float _animationDuration;
        protected Color[] _colors = new Color[] { Color.Orange, Color.Magenta, Color.Lime, Color.LightCyan, Color.LightBlue, Color.Red, Color.Yellow };
        protected List<Confetto> _confetti;

        protected string _confettiImages1 = null;
        protected string _confettiImages2 = null;
        protected string _confettiImages3 = null;
        protected string _confettiImages4 = null;

        /// <summary>
        /// Scratch list reused by every setter; ToArray copies its contents, so each slot keeps its
        /// own array after the next Clear.
        /// </summary>
        List<XTexture2D> _xsplitter = new List<XTexture2D>();
        /// <summary>
        /// One texture array per column, indexed by Confetto.FrameColumn; the ConfettiImages
        /// setters replace the four null slots.
        /// </summary>
        List<XTexture2D[]> _xtextures = new List<XTexture2D[]>(4) { null, null, null, null };

		#endregion
		
		#region Constructors

		public Confetti()
		{
			_animationDuration = 6f;
			_confetti = new List<Confetto>();

			_canBecomeActive = false;

			Resize(GameUI.ReferenceWidth, GameUI.ReferenceHeight);
		}
		
		#endregion
		
		#region Properties

		
		public float Width
		{
			get { return _rectangle.Width; }
		}

		public float Height
		{
			get { return _rectangle.Height; }
		}
		
		public ControlLayout Layout
		{
			get { return _layout; }
			set
			{
				_layout = value;
			}
		}

        public string ConfettiImages1 
        {
            get { return _confettiImages1; }
            set
            {
                _confettiImages1 = value;
                _xsplitter.Clear();
                // Each comma-separated name is resolved to a texture in order, and a null value
                // throws at Split. Update cycles FrameIndex through 0 to 7 and Draw reads it from
                // this array, so the list needs at least eight names.
                foreach (string s in _confettiImages1.Split(','))
                    _xsplitter.Add(GameContext.Current.Resources.GetXTexture(s));
                _xtextures[0] = _xsplitter.ToArray();
            }
        }

        public string ConfettiImages2
        {
            get { return _confettiImages2; }
            set
            {
                _confettiImages2 = value;
                _xsplitter.Clear();
                foreach (string s in _confettiImages2.Split(','))
                    _xsplitter.Add(GameContext.Current.Resources.GetXTexture(s));
                _xtextures[1] = _xsplitter.ToArray();
            }
        }

        public string ConfettiImages3
        {
            get { return _confettiImages3; }
            set
            {
                _confettiImages3 = value;
                _xsplitter.Clear();
                foreach (string s in _confettiImages3.Split(','))
                    _xsplitter.Add(GameContext.Current.Resources.GetXTexture(s));
                _xtextures[2] = _xsplitter.ToArray();
            }
        }

        public string ConfettiImages4
        {
            get { return _confettiImages4; }
            set
            {
                _confettiImages4 = value;
                _xsplitter.Clear();
                foreach (string s in _confettiImages4.Split(','))
                    _xsplitter.Add(GameContext.Current.Resources.GetXTexture(s));
                _xtextures[3] = _xsplitter.ToArray();
            }
        }

		#endregion
		
		#region Methods

        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);

            float dt = (float)gameTime.ElapsedGameTime.TotalSeconds;
            _animationAge += dt;

            // Lifetime only counts down, so pieces are removed here once the fade has finished.
            if (_animationAge >= 6f + _animationDuration)
                _confetti.Clear();
            for (int i = _confetti.Count - 1; i >= 0; i--)
            {
                Confetto confetto = _confetti[i];

                confetto.Age += dt;
                confetto.Lifetime -= dt;

                // Velocity is in reference units per second; for example, a piece of scale 0.4
                // moves 260 units per second.
                confetto.Position += confetto.Velocity * dt;

                confetto.FrameCountdown -= dt;

                // FrameCountdown starts at zero, so the first update advances the frame; after
                // that, frames change about every 0.06 s and cycle through indices 0 to 7.
                if (confetto.FrameCountdown < 0)
                {
                    confetto.FrameCountdown = 0.06f;
                    confetto.FrameIndex = (confetto.FrameIndex + 1) % 8;
                }
            }
        }

        public override void Draw(GameTime gameTime)
        {
            base.Draw(gameTime);

            SpriteBatch spriteBatch = GameContext.Current.SpriteBatch;

            XTexture2D texture;
            Vector2 absPosition, flash;
            float alpha;
            Color color;

            foreach (Confetto confetto in _confetti)
            {
                texture = _xtextures[confetto.FrameColumn][confetto.FrameIndex];

                absPosition = GameUI.ToAbsolute(confetto.Position);

                // Wobble offset whose size follows velocity and scale and swings with a sine of
                // age, with StartT spreading the pieces' phases.
                flash = confetto.Velocity * confetto.Scale * 0.5f * (float)Math.Sin(confetto.Age * 3f + confetto.StartT);

                // Shared fade: alpha is 1 until the clock reaches 6 s, then falls linearly to 0
                // over _animationDuration; for example, at 9 s with duration 6, alpha = 1 - 3/6 =
                // 0.5.
                alpha = 1 - (float)(Math.Max(0, _animationAge - 6.0f) / _animationDuration);
                // Column 3 pieces are drawn untinted and spin at 6 radians per second; the angle
                // is advanced here in Draw, so their spin follows draw calls rather than Update.
                color = confetto.FrameColumn == 3 ? Color.White : confetto.Color;

                if (confetto.FrameColumn == 3)
                    confetto.Angle += (float)gameTime.ElapsedGameTime.TotalSeconds * 6.0f;

                // Depth is offset from the control's by scale/500, so pieces of different sizes
                // get different depths; scale uses the same reference-to-absolute conversion as
                // position.
                spriteBatch.Draw(
                    texture: texture.Texture2D,
                    position: absPosition + flash.Swap(),
                    sourceRectangle: texture.Rectangle,
                    color: color * alpha,
                    rotation: confetto.Angle,
                    origin: texture.Center,
                    scale: GameUI.ToAbsolute(confetto.Scale),
                    effects: SpriteEffects.None,
                    layerDepth: _renderDepth - confetto.Scale / 500);
            }
        }

        public void SendIn()
        {
            BringToFront();
            // Resetting the shared clock restarts the fade for every piece, including any left
            // from an earlier shower, and the 200 new pieces are appended to them.
            _animationAge = 0f;

            for (int i = 0; i < 200; i++)
            {
                var confetto = new Confetto();
                confetto.FrameColumn = 0;

                confetto.Scale = Randomizer.RandomFloat(0.15f, 0.6f);
                // The column is chosen from the four slots, so every slot must be set before this
                // call; the starting frame is then picked within that column's array.
                confetto.FrameColumn = Randomizer.RandomInt(0, _xtextures.Count - 1);
                confetto.FrameIndex = Randomizer.RandomInt(0, _xtextures[confetto.FrameColumn].Length - 1);
                
                confetto.Angle = Randomizer.RandomAngle360();
                confetto.Color = Randomizer.RandomObject<Color>(_colors);
                confetto.StartT = Randomizer.RandomFloat(0, 6f);

                // Landscape spawns pieces above the top edge (y between -10 and -1000) moving
                // down; portrait spawns them left of the screen (x in that range) moving right.
                // Speed is scale times 650, so bigger pieces move faster.
                if (_layout == ControlLayout.Landscape)
                {
                    confetto.Position = new Vector2(Randomizer.RandomFloat(GameUI.ReferenceWidth), Randomizer.RandomFloat(-10, -1000));
                    confetto.Velocity.Y = confetto.Scale * 650f;
                }
                else
                {
                    confetto.Position = new Vector2(Randomizer.RandomFloat(-10, -1000), Randomizer.RandomFloat(GameUI.ReferenceHeight));
                    confetto.Velocity.X = confetto.Scale * 650f;
                }

                _confetti.Add(confetto);
            }
        }

        public void SendOut()
        {

        }

		/// <summary>
		/// Together with the empty rectangle below, this means the control never reports the
		/// pointer over it and has no area of its own.
		/// </summary>
		protected override bool IsMouseOver()
		{
            return false;
		}

        protected override RectangleF GetRectangle()
        {
            return RectangleF.Empty;
        }

		#endregion

        /// <summary>
        /// Mutable per-piece state. It is a class, so Update and Draw change pieces in place
        /// through the list's references.
        /// </summary>
        protected class Confetto
        {
            public Vector2 Position;
            public Vector2 Velocity;
            public Color Color;
            public float Angle;
            public float Scale;
            public float StartT;
            public float FrameCountdown;
            public int FrameIndex;
            public int FrameColumn;
            public float Lifetime;
            public float Age;
        }
    }
}
