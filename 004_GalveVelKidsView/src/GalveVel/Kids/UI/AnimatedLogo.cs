/*
 * Plays a logo intro as a timed state machine. SendIn loads the 14 frame textures and starts phase
 * 0. Update advances the phases by elapsed time and plays a sound at set points. Draw renders the
 * current frame centred on the viewport at the current scale. When the last phase ends, Completed
 * is raised and the control goes idle, drawing nothing until SendIn runs again.
 */
#region Using Directives

using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;

using GalveVel.Core;
using GalveVel.Core.Logic;
using GalveVel.Core.Render;
using GalveVel.Core.UI;

#endregion

namespace GalveVel.Kids.UI
{
	public class AnimatedLogo : GameControl
	{
		#region Private Members Variables

		protected ControlLayout _layout;
		XTexture2D[] _frames;
		int _frameIdx;		
		/// <summary>
		/// A value of -1 means idle; 0 to 5 are the animation steps.
		/// </summary>
		int _phase;
		float _age;
		float _scale;
		/// <summary>
		/// Scales elapsed time. It stays 0 until SendIn sets it to 1, so nothing advances before
		/// then.
		/// </summary>
		float _speed;
		float _delay;
		float _frameDuration;

		#endregion

		#region Constructors

		public AnimatedLogo()
		{
			_frames = new XTexture2D[14];
			_age = 0f;
			_phase = -1;
			_scale = 1f;
			_delay = 0.3f;
			_frameDuration = 0.025f;
		}

		#endregion

		#region Public Properties

		public ControlLayout Layout
		{
			get { return _layout; }
			set { _layout = value; }
		}
		public float Delay
		{
			get { return _delay; }
			set { _delay = value; }
		}

		#endregion

		#region Public Methds

		public override void Update(GameTime gameTime)
		{
			base.Update(gameTime);

			float dt = (float)gameTime.ElapsedGameTime.TotalSeconds * _speed;
			_age += dt;
			switch (_phase)
			{
				case 0:
					{
						if (_age > _delay)
						{
							_phase++;
							_age = 0f;
							base.Audio.Play("logoBimbi");
						}
					} break;
				// Scale grows by 1 per second of scaled time, so going from 0 to 1.5 takes 1.5
				// seconds.
				case 1:
					{
						_scale += dt;
						if (_scale >= 1.5f)
						{
							_scale = 1.5f;
							_phase++;
							_age = 0f;
						}
					} break;
				case 2:
					{
						if (_age > 0.4f)
						{
							_phase++;
							_age = 0f;
							base.Audio.Play("logoUccello");
						}
					} break;
				// Frames play forward at 0.025 s each, so 14 frames take 0.35 s; phase 4 then
				// plays them backwards over the same time.
				case 3:
					{
						_frameIdx = (int)(_age / _frameDuration);
						if (_frameIdx >= _frames.Length)
						{
							_frameIdx = _frames.Length - 1;
							_phase++;
							_age = 0f;
						}
					} break;
				case 4:
					{
						_frameIdx = _frames.Length - (int)(_age / _frameDuration) - 1;
						if (_frameIdx < 0)
						{
							_frameIdx = 0;
							_phase++;
							_age = 0f;
						}
					} break;
				// Shrinking from 1.5 to 0.1 takes 1.4 seconds before Completed fires.
				case 5:
					{
						_scale -= dt;
						if(_scale <= 0.1f)
						{
							OnCompleted();
							_phase = -1;
							_age = 0f;
							base.Audio.Play("logoFine");
						}
					} break;
			}
		}

		public override void Draw(GameTime gameTime)
		{
			if (!_isVisible || _phase < 0)
				return;

			SpriteBatch g = GameContext.Current.SpriteBatch;

			// Outside landscape layout, the logo is turned back a quarter turn.
			float angle =
				_angle + 
				(_layout == ControlLayout.Landscape ? 0f : -MathHelper.PiOver2);

			g.Draw(
				_frames[_frameIdx].Texture2D,
				GameContext.Current.Viewport.Bounds.Center.ToVector2(),
				_frames[_frameIdx].Rectangle,
				Color.White,
				angle,
				_frames[_frameIdx].Center,
				GameUI.ToAbsolute(_scale),
				SpriteEffects.None,
				_renderDepth - 0.001f);
		}

		public void SendIn()
		{
			BringToFront();

			for(int i = 0; i < _frames.Length; i++)
			{
				_frames[i] = GameContext.Current.Resources.GetXTexture("logo" + i, null);
			}
			_phase = 0;
			_scale = 0f;
			_speed = 1f;
			_frameIdx = 0;
		}

		#endregion

		#region Events

		public event EventHandler<EventArgs> Completed;

		protected void OnCompleted()
		{
			if(Completed != null)
				Completed(this, EventArgs.Empty);
		}

		#endregion
	}
}
