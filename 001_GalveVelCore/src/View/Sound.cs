using System;

using GalveVel.Core.Audio;

namespace GalveVel.Core.View
{
	/// <summary>
	/// A sound driven by ID in the AudioSystem: the effect it plays, the action to apply on the
	/// next Draw and, for looping sounds with pauses, the countdown of the play/pause cycle
	/// (all times in milliseconds).
	/// </summary>
	public class Sound
	{
		/// <summary>
		/// A sound that plays once, from the next Draw.
		/// </summary>
		public Sound(XSoundEffect soundEffect)
			: this(soundEffect, false, 0, 0)
		{
		}

		/// <summary>
		/// With looping and both pause bounds non-zero, the sound plays for its duration, then
		/// stays silent for a random pause between pauseMin and pauseMax, and starts again.
		/// </summary>
		public Sound(XSoundEffect soundEffect, bool looping, float pauseMin, float pauseMax)
		{
			this.SoundEffect = soundEffect;
			this.IsLooping = looping;
			this.PauseMin = pauseMin;
			this.PauseMax = pauseMax;

			this.Duration = (soundEffect != null && soundEffect.SoundEffect != null) ?
				(float)soundEffect.SoundEffect.Duration.TotalMilliseconds : 0.0f;

			// The first cycle plays at once for the whole duration, with no pause before it.
			this.Pause = 0.0f;
			this.Interval = this.Duration;
			this.Action = SoundAction.ToPlay;
		}

		public XSoundEffect SoundEffect { get; private set; }

		public bool IsLooping { get; private set; }

		public float PauseMin { get; private set; }

		public float PauseMax { get; private set; }

		/// <summary>
		/// The length of one play of the effect.
		/// </summary>
		public float Duration { get; private set; }

		/// <summary>
		/// The silence of the current cycle.
		/// </summary>
		public float Pause { get; set; }

		/// <summary>
		/// Time left in the current cycle: playing while above Pause, silent below it.
		/// </summary>
		public float Interval { get; set; }

		public SoundAction Action { get; set; }
	}
}
