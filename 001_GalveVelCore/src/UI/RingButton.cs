/*
 * Makes the button shake for a short window at a fixed period while its view is active, raising
 * Trembling once at the start of each window. The first window starts 2000 ms of game time in.
 * After each window the angle goes back to 0 and the next start is set TremblePeriod after the
 * current time.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalveVel.Core.Render;

namespace GalveVel.Core.UI
{
	public class RingButton : PushingButton
	{
		private TimeSpan _trembleStart;
		private TimeSpan _trembleDuration;
		private TimeSpan _tremblePeriod;
		private bool _hasTrembled;
		
		#region Events

		public event EventHandler<EventArgs> Trembling;

		#endregion

		#region Constructors

		public RingButton()
		{
			_trembleStart = TimeSpan.FromMilliseconds(2000);
			_trembleDuration = TimeSpan.FromMilliseconds(500);
			_tremblePeriod = TimeSpan.FromMilliseconds(12000);
		}

		#endregion

		#region Properties

		public float TrembleDuration
		{
			get
			{
				return (float)_trembleDuration.TotalMilliseconds;
			}
			set
			{
				_trembleDuration = TimeSpan.FromMilliseconds(value);
			}
		}

		public float TremblePeriod
		{
			get
			{
				return (float)_tremblePeriod.TotalMilliseconds;
			}
			set
			{
				_tremblePeriod = TimeSpan.FromMilliseconds(value);
			}
		}

		#endregion

		#region Methods

		public override void Update(GameTime gameTime)
		{
			base.Update(gameTime);

			if (_userInterface.View.IsActive)
			{
				if (gameTime.TotalGameTime > _trembleStart)
				{
					if (gameTime.TotalGameTime > _trembleStart + _trembleDuration)
					{
						_hasTrembled = false;

						_angle = 0;

						_trembleStart = gameTime.TotalGameTime + _tremblePeriod;
					}
					else
					{
						if (!_hasTrembled)
						{
							_hasTrembled = true;

							this.OnTrembling();
						}

						// Triangle wave with a 0.25 s cycle. At t = 0, x is 1, then 0, so the
						// angle is 0. At t = 0.0625, x is 2 and the angle is 0.2. At t = 0.1875, x
						// is 4 mod 4 = 0 and the angle is -0.2.
						double x = 1.0 + ((gameTime.TotalGameTime - _trembleStart).TotalSeconds * 1.0 / 0.0625);
						
						x = x % 4;

						if (x > 2)
							x = 4 - x;

						x = x - 1;

						_angle = (float)(x * 0.2);
					}
				}
			}
		}

		protected void OnTrembling()
		{
			if (this.Trembling != null)
				this.Trembling(this, EventArgs.Empty);
		}

		#endregion
	}
}
