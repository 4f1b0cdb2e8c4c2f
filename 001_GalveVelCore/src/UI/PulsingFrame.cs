/*
 * Pulses the frame between MinGrow and MaxGrow through the inherited AnimatePulse, either while a
 * countdown started by StartPulsing runs or without end when IsInfinite is set; a PulseDuration of
 * zero turns it off.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using GalveVel.Core.Render;

namespace GalveVel.Core.UI
{
	public class PulsingFrame : ImageFrame
	{
		protected float _minGrow;
		protected float _maxGrow;
		protected float _pulseDuration;
		protected float _animationCountdown;
		protected bool _isInfinite;

		#region Constructors

		public PulsingFrame ()
		{
			_minGrow = 0.8f;
			_maxGrow = 1.3f;
			_imageColor = Color.White;
			// -9999 means no countdown is running; Update goes back to it once a countdown reaches
			// zero or below.
			_animationCountdown = -9999;
			_isInfinite = false;
		}

		#endregion

		public float MinGrow
		{
			get
			{
				return _minGrow;
			}
			set
			{
				_minGrow = value;
			}
		}

		public float MaxGrow
		{
			get
			{
				return _maxGrow;
			}
			set
			{
				_maxGrow = value;
			}
		}

		public float PulseDuration
		{
			get
			{
				return _pulseDuration;
			}
			set
			{
				_pulseDuration = value;
			}
		}

		public bool IsInfinite
		{
			get
			{
				return _isInfinite;
			}
			set
			{
				_isInfinite = value;
			}
		}

		public override void Update (GameTime gameTime)
		{
			base.Update (gameTime);

			if (_animationCountdown > 0)
			{
				float ms = (float)gameTime.ElapsedGameTime.TotalMilliseconds;
				_animationCountdown -= ms;
			}
			else
			{
				// Ending a countdown also clears _grow. The update where the countdown first drops
				// to zero or below still pulses, since the sentinel is only set on the following
				// update.
				_animationCountdown = -9999;

				_grow = 0;
			}

			if (_pulseDuration != 0)
			{
				if (_animationCountdown != -9999 || _isInfinite)
					this.AnimatePulse(_minGrow, _maxGrow, _pulseDuration);
			}
		}

		public void StartPulsing(float interval)
		{
			_animationCountdown = interval;
		}
	}
}
