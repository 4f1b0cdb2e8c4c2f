/*
 * Reveals or hides an image by cropping it along one direction. While the state is Opening or
 * Closing, Update moves a transition value between 0 and 1 and settles on Opened or Closed at the
 * ends. Draw shows only that fraction of the texture. SendIn and SendOut just set the state; the
 * value itself changes only in Update.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalveVel.Core.Render;

namespace GalveVel.Core.UI
{
	/// <summary>
	/// Simple animation that move the image to opened and close state in a give direction
	/// </summary>
	public class SpringUpFrame : ImageFrame
	{
		float _time;
		float _speed;
		DirectionFlow _mode;
		TransitionState _state;

		public DirectionFlow Mode
		{
			get { return _mode; }
			set { _mode = value; }
		}

		public TransitionState State
		{
			get { return _state; }
			set { _state = value; }
		}

		public float Speed
		{
			get { return _speed; }
			set { _speed = value; }
		}

		public float TransitionPosition
		{
			get { return _time; }
			set { _time = value; }
		}

		public bool IsClosed
		{
			get { return _state == TransitionState.Closed; }
		}

		public bool IsOpened
		{
			get { return _state == TransitionState.Opened; }
		}

		public SpringUpFrame()
			: base()
		{
			_mode = DirectionFlow.DownTop;

			_state = TransitionState.Closed;
			_time = 0f;

			_speed = 0.3f;
		}

		public override void Update(GameTime gameTime)
		{
			float elapsedTime = (float)gameTime.ElapsedGameTime.TotalSeconds;

			switch (_state)
			{
				case TransitionState.Opening:
					// Speed is the fraction covered per second, so the default of 0.3 opens fully
					// in about 3.3 s. Clamping keeps the value within 0 to 1.
					_time = MathHelper.Clamp(_time + elapsedTime * _speed, 0, 1);
					if (_time >= 1)
						_state = TransitionState.Opened;
					break;
				case TransitionState.Closing:
					_time = MathHelper.Clamp(_time - elapsedTime * _speed, 0, 1);
					if (_time <= 0)
						_state = TransitionState.Closed;
					break;
			}
				

			base.Update(gameTime);
		}

		public override void Draw(GameTime gameTime)
		{
			SpriteBatch spriteBatch = GameContext.Current.SpriteBatch;

			var rect = GetRectangle();
			var renewRenderDepth = _renderDepth;

			if (!string.IsNullOrWhiteSpace(_image))
			{
				Vector2 center = rect.Center;
				// Ratio of frame size to texture size on each axis. Draw receives it as the scale,
				// and the crop offset is multiplied by it.
				Vector2 origin = new Vector2(rect.Width / _ximage.Rectangle.Width, rect.Height / _ximage.Rectangle.Height);
				SpriteEffects effect = _isFlipped ? SpriteEffects.FlipHorizontally : SpriteEffects.None;

				var rr = new RectangleF(_ximage.Rectangle);
				Vector2 op = new Vector2(0, 0);

				// RightLeft and DownTop keep the leading _time share of the texture and push the
				// draw point along by the hidden share. For DownTop with a height of 200 at _time
				// 0.25, the source is the top 50 texels and the draw point moves 150 texels down
				// before scaling. LeftRight and TopDown take the trailing share of the texture
				// with no shift.
				switch (_mode)
				{
					case DirectionFlow.RightLeft:
						op.X = rr.Width * (1f - _time);
						rr.Width = (rr.Width * _time);
						break;
					case DirectionFlow.LeftRight:
						op.X = 0f;
						rr.X += rr.Width * (1f - _time);
						rr.Width = (rr.Width * _time);
						break;
					case DirectionFlow.DownTop:
						op.Y = rr.Height * (1f - _time);
						rr.Height = (rr.Height * _time);
						break;
					case DirectionFlow.TopDown:
						op.Y = 0f;
						rr.Y += rr.Height * (1f - _time);
						rr.Height = (rr.Height * _time);
						break;
				}

				op = op * origin;

				spriteBatch.Draw(
					_ximage.Texture2D,
					GameUI.ToAbsolute(center + op),
					rr.ToRectangle(),
					_imageColor * _transparency,
					_angle,
					_ximage.Center,
					origin.ToAbsolute(),
					effect,
					renewRenderDepth.GetAdjacentZ(AdjacentDepth.Front));
			}
		}

		public void SendIn()
		{
			_state = TransitionState.Opening;
		}

		public void SendOut()
		{
			_state = TransitionState.Closing;
		}

	}

}
