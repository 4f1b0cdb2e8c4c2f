/*
 * Holds one scheduled action: a countdown in milliseconds that starts at the delay, a run count
 * and a repeat interval, with out-of-range arguments replaced by defaults. Count lowers the
 * countdown, Ready reports when it hits zero, and Execute runs the action, spends one run and
 * restarts the countdown for repeated tasks.
 */
using System;

namespace GalveVel.Core.Logic
{
	internal class SchedulerTask
	{

		#region Private Members

		private string _name;

		private float _delay;
		private double _countdown;

		private bool _repeated;
		private int _times;
		private float _interval;

		private Action _action;

		#endregion

		#region Constructors

		public SchedulerTask(string name, float delay, bool repeated, int times, float interval, Action action)
		{

			_name = name;

			// Delays outside 0 to 15 minutes fall back to one second.
			_delay = (delay >= 0 && delay <= 15 * 60 * 1000) ? delay : 1000;
			_countdown = _delay;

			_repeated = repeated && times > 0 && (interval >= 1000  && interval <= 5 * 60 * 1000);
            // A request that is not repeated, including one with an out-of-range interval,
            // gets a count of one, so it runs once and is then expired.
            _times = _repeated ? times : 1;
			_interval = (interval >= 1000 && interval <= 5 * 60 * 1000) ? interval : 1000;

			_action = action;
		}

		#endregion

		#region Public Properties

		public string Name { get { return _name; } }

		public float Delay { get { return _delay; } }

		public bool Repeated { get { return _repeated; } }

		public int Times { get { return _times; } }

		public float Interval { get { return _interval; } }

		/// <summary>
		/// Exact comparison with zero works because Count clamps at zero.
		/// </summary>
		public bool Ready { get { return _countdown == 0 && !this.Expired; } }

		public bool Expired { get { return _times == 0; } }

		#endregion

		#region Public Methods

		public void Count(double elapsedTime)
		{

			_countdown -= elapsedTime;
			if (_countdown < 0)
				_countdown = 0;
		}

		public void Execute()
		{

			if (this.Expired)
				return;

			this.OnExecute();

			if (_times > 0)
				_times--;

			// Example: delay 500, three times, interval 2000 runs near 500, 2500 and 4500 ms, then
			// expires.
			if (_repeated == true)
			{
				_countdown = _interval;
			}
		}

		#endregion

		#region Private Methods

		private void OnExecute()
		{

			if (_action != null)
				_action();
		}

		#endregion
	}
}
