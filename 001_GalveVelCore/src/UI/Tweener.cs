using System;
using Microsoft.Xna.Framework;
using GalveVel.Core.Logic;

namespace GalveVel.Core.UI
{
	/// <summary>
	/// Moves a value from From to To over Duration milliseconds of game time along an easing
	/// function. A new tweener runs at once; when the time is up Position is exactly To, the
	/// tweener stops and Ended is raised.
	/// </summary>
	public class Tweener
	{
		#region Fields

		private float _from;
		private float _to;
		private float _duration;
		private float _elapsed;
		private float _position;
		private bool _isRunning;
		private bool _isEnded;
		private readonly TweeningFunction _tweeningFunction;

		#endregion

		#region Events

		public event EventHandler<EventArgs> Ended;

		#endregion

		#region Constructors

		public Tweener(float from, float to, float duration, TweeningFunction tweeningFunction)
		{
			_from = from;
			_to = to;
			_duration = duration;
			_tweeningFunction = tweeningFunction;

			_elapsed = 0;
			_position = from;
			_isEnded = false;
			_isRunning = true;
		}

		#endregion

		#region Properties

		public float From { get { return _from; } }

		public float To { get { return _to; } }

		/// <summary>
		/// Milliseconds.
		/// </summary>
		public float Duration { get { return _duration; } }

		public float Position { get { return _position; } }

		public bool IsRunning { get { return _isRunning; } }

		public bool IsEnded { get { return _isEnded; } }

		#endregion

		#region Methods

		public void Update(GameTime gameTime)
		{
			if (!_isRunning || _isEnded)
				return;

			_elapsed += (float)gameTime.ElapsedGameTime.TotalMilliseconds;

			if (_elapsed >= _duration)
			{
				// The state is settled before Ended is raised, so a handler may Reverse and Reset
				// to loop without being overwritten here.
				_elapsed = _duration;
				_position = _to;
				_isRunning = false;
				_isEnded = true;

				OnEnded();
				return;
			}

			_position = _tweeningFunction(_elapsed, _from, _to - _from, _duration);
		}

		public void Start()
		{
			_isRunning = true;
		}

		public void Stop()
		{
			_isRunning = false;
		}

		/// <summary>
		/// Back to From at time zero, running again.
		/// </summary>
		public void Reset()
		{
			_elapsed = 0;
			_position = _from;
			_isEnded = false;
			_isRunning = true;
		}

		public void Reset(float duration)
		{
			_duration = duration;
			Reset();
		}

		/// <summary>
		/// Swaps From and To; the elapsed time is kept, so callers Reset to run the way back from
		/// the start.
		/// </summary>
		public void Reverse()
		{
			float from = _from;
			_from = _to;
			_to = from;
		}

		protected void OnEnded()
		{
			if (Ended != null)
				Ended(this, EventArgs.Empty);
		}

		#endregion
	}
}
