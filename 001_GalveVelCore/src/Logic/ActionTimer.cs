/*
 * Counts down in milliseconds from GameTime, drawing each period between a minimum and a maximum,
 * and raises optional reset, counting, clock and timeout callbacks from Update, which must run
 * every frame. A fresh timer has a zero counter, so its first Update always raises the timeout.
 * The next Update then loads a period, unless ManualReset is on. Callbacks are attached once each
 * through the chainable When methods.
 */
using Microsoft.Xna.Framework;
using System;
using GalveVel.Core.Helpers;

namespace GalveVel.Core.Logic
{
	public class ActionTimer
	{

		#region Private Members

		private float _minTimeout;
		private float _maxTimeout;
		private float _timeout;
		private float _counter;

		private float _interval;
		private float _lastInterval;

		private bool _isEnabled;

		/// <summary>
		/// While true, the next Update skips counting and goes straight to the timeout branch,
		/// which clears it, so Change with set raises a timeout before the new period starts.
		/// </summary>
		private bool _set;
		private bool _manualReset;
		private bool _reset;

		private Action _onReset;
		private Action _onCounting;
		private Action _onClock;
		private Action _onTimeout;

		#endregion

		#region Constructors

		public ActionTimer(float minTimeout, float maxTimeout, bool set)
		{ 
			_minTimeout = minTimeout;
			_maxTimeout = maxTimeout;

			_counter = 0.0f;

			_isEnabled = true;
			_manualReset = false;
			_reset = false;

			_set = set;
		}

		public ActionTimer(float timeout, bool set)
			: this(timeout, timeout, set)
		{
		}

		#endregion

		#region Public Properties

		public float MinTimeout { get { return _minTimeout; } }

		public float MaxTimeout { get { return _maxTimeout; } }

		public float Timeout { get { return _timeout; } }

		public float CountDown { get { return _counter; } }

		public float ElapsedTime { get { return _timeout - _counter; } }

		public float Interval { get { return _interval; } set { _interval = value; } }

		public bool IsEnabled { get { return _isEnabled; } set { _isEnabled = value; } }

		public bool ManualReset { get { return _manualReset; } set { _manualReset = value; } }

		#endregion

		#region Public Methods

		public void Update(GameTime gameTime)
		{

			// Check whether the timer is enabled
			if (_isEnabled == true)
			{

				// Check whether we need to reload the countdown
				if (_reset == true)
				{

					// With the single-timeout constructor both bounds are equal.
					_timeout = Randomizer.RandomFloat(_minTimeout, _maxTimeout);
					_counter = _timeout;

					_lastInterval = 0.0f;

					_reset = false;

					this.OnReset();

					return;
				}

				// If the countdown is started, count down
				if (_set == false && _counter > 0)
				{

					// Update the counter
					_counter -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;

					// Keep track of clock event
					float currInterval = (float)Math.Floor(this.ElapsedTime / _interval);

					// Clock fires each time the elapsed time crosses another whole multiple of
					// Interval. With Interval 500 and 1200 elapsed, floor gives 2, and 1000
					// exceeds the last mark of 500, so it fires once and records 1000.
					if (currInterval * _interval > _lastInterval)
					{

						_lastInterval = currInterval * _interval;

						this.OnClock();
					}

					this.OnCounting();

					return;
				}

				// Here we timeout
				_reset = !_manualReset;
				_set = false;

				// With ManualReset on, _reset stays false and the counter stays at or below zero,
				// so every later Update lands here again until Reset or Change is called.
				this.OnTimeout();
			}

		}

		public void Reset()
		{

			_reset = true;
		}

		public void Change(float minTimeout, float maxTimeout, bool set)
		{

			_minTimeout = minTimeout;
			_maxTimeout = maxTimeout;

			_counter = 0;
			_isEnabled = true;
			_set = set;
			
			// The reload happens on the next enabled Update, which raises the reset callback and
			// returns without counting.
			_reset = true;
		}

		public void Change(float timeout, bool set)
		{

			this.Change(timeout, timeout, set);
		}

		/// <summary>
		/// Only the first action given is kept; later calls just return the timer.
		/// </summary>
		public ActionTimer WhenReset(Action action)
		{

			if (_onReset == null)
				_onReset = action;

			return this;
		}

		public ActionTimer WhenCounting(Action action)
		{

			if (_onCounting == null)
				_onCounting = action;

			return this;
		}

		public ActionTimer WhenClock(Action action)
		{

			if (_onClock == null)
				_onClock = action;

			return this;
		}

		public ActionTimer WhenTimeout(Action action)
		{

			if (_onTimeout == null)
				_onTimeout = action;

			return this;
		}

		#endregion

		#region Private Methods


		private void OnReset()
		{

			if (_onReset != null)
				_onReset();
		}

		private void OnCounting()
		{

			if (_onCounting != null)
				_onCounting();
		}

		private void OnClock()
		{

			if (_onClock != null)
				_onClock();
		}

		private void OnTimeout()
		{

			if (_onTimeout != null)
				_onTimeout();
		}

		#endregion
	}
}
