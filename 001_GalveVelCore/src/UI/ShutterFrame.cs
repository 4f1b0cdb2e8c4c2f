/*
 * Covers the screen with a shutter transition driven by a position from 0 to 1: two side panels
 * slide towards the centre while a band between them fades in. SendIn moves the position towards 1
 * and SendOut towards 0, each after TransitionDelay. On reaching the end the direction is set to
 * 0, movement stops and ShutterComplete is raised once. The constructor sets the direction to 1,
 * so a new frame starts closing at once.
 */
using System;
using GalveVel.Core.Render;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GalveVel.Core.UI
{
	public class ShutterFrame : GameControl
	{
		protected float _duration;
		protected float _transitionPosition;
		/// <summary>
		/// Delay left before the position starts moving, loaded from _transitionDelay by SendIn and
		/// SendOut.
		/// </summary>
		protected float _transitionInterval;
		protected float _transitionDelay;
		protected float _direction;
		protected Color _shutterColor;

		#region Events

		public event EventHandler<EventArgs> ShutterComplete;

		#endregion

		#region Constructors etc...

		public ShutterFrame()
		{
			_duration = 700;
			_transitionPosition = 0;
			_direction = 1;
			_shutterColor = Color.Black;

			this.Move(0, 0);
			this.Resize(GameUI.ReferenceWidth, GameUI.ReferenceHeight);
			this.EnsureChildControls();
		}

		#endregion

		#region Properties

		public float Width
		{
			get
			{
				return _rectangle.Width;
			}
		}

		public float Height
		{
			get
			{
				return _rectangle.Height;
			}
		}

		public float Duration
		{
			get
			{
				return _duration;
			}
			set
			{
				_duration = value;
			}
		}

		public Color ShutterColor
		{
			get
			{
				return _shutterColor;
			}
			set
			{
				_shutterColor = value;
			}
		}

		public float TransitionPosition
		{
			get
			{
				return _transitionPosition;
			}
			set
			{
				_transitionPosition = value;
			}
		}

		public float TransitionDelay
		{
			get
			{
				return _transitionDelay;
			}
			set
			{
				_transitionDelay = value;
			}
		}

		public bool IsComplete
		{
			get
			{
				if (_direction == 1)
					return _transitionPosition == 1;
				else if (_direction == -1)
					return _transitionPosition == 0;

				// While the direction is 0 (idle), the transition counts as complete.
				return true;
			}
		}

		#endregion

		#region Methods

		public override void Update(GameTime gameTime)
		{
			base.Update(gameTime);

			if (_direction != 0)
			{
				// Elapsed time is capped at 16 ms so a slow frame cannot jump the shutter. With a
				// 700 duration each capped frame adds about 0.023, so closing takes about 44
				// frames.
				float ms = MathHelper.Clamp((float)gameTime.ElapsedGameTime.TotalMilliseconds, 0, 16);

				if (_transitionInterval > 0)
					_transitionInterval -= ms;
				else
				{
					_transitionPosition += (ms / _duration) * _direction;

					_transitionPosition = MathHelper.Clamp(_transitionPosition, 0, 1);
				}			

				if (_direction == 1 && _transitionPosition == 1)
				{
					_direction = 0;
					
					this.OnShutterComplete();
				}
				else if (_direction == -1 && _transitionPosition == 0)
				{
					_direction = 0;
					
					this.OnShutterComplete();
				}
			}					
		}

		public override void Draw(GameTime gameTime)
		{
			base.Draw(gameTime);

			SpriteBatch sb = GameContext.Current.SpriteBatch;

			float p = _transitionPosition;

			XTexture2D xtex = GameContext.Current.Resources.GetXTexture("dot_1");
			
			//Draw left shutter
			Rectangle sourceRect = new Rectangle(
				0,
				0,
				(int)(p * GameContext.Current.Viewport.Width * 0.5f),
				GameContext.Current.Viewport.Height);	

			// With an 800-pixel viewport at p = 0.5, the left panel covers 0 to 200 and the right
			// panel starts at 600 and runs past the edge; at p = 1 they meet at 400. Sizes come
			// from the viewport.
			sb.Draw(xtex.Texture2D, sourceRect, xtex.Rectangle, _shutterColor, _renderDepth);

			//Draw right shutter
			sourceRect = new Rectangle(
				(int)((2 - p) * GameContext.Current.Viewport.Width * 0.5f),
				0,
				GameContext.Current.Viewport.Width >> 1,
				GameContext.Current.Viewport.Height);	

			sb.Draw(xtex.Texture2D, sourceRect, xtex.Rectangle, _shutterColor, _renderDepth);

			//Fade
			sourceRect = new Rectangle(
				(int)(p * GameContext.Current.Viewport.Width * 0.5f),
				0,
				(int)(GameContext.Current.Viewport.Width * (1 - p)) + 1,
				GameContext.Current.Viewport.Height);
			// The middle band spans the gap between the panels plus one pixel and is tinted by p,
			// so it goes from clear at 0 to full colour at 1.
			sb.Draw(xtex.Texture2D, sourceRect, xtex.Rectangle, _shutterColor * p, _renderDepth);
		}

		public void SendIn()
		{
			_transitionInterval = _transitionDelay;
			_direction = 1;
		}


		public void SendOut()
		{
			_transitionInterval = _transitionDelay;
			_direction = -1;
		}

		protected void OnShutterComplete()
		{
			if (this.ShutterComplete != null)
				this.ShutterComplete(this, EventArgs.Empty);
		}

		protected override RectangleF GetActivableArea()
		{
			// Returns an empty activable area, so the full-screen shutter offers no area of its
			// own for activation.
			return RectangleF.Empty;
		}

		#endregion
	}
}
