using System;
using Microsoft.Xna.Framework;

namespace GalveVel.Core.Logic.Easing
{
	// Easing functions with the TweeningFunction signature: the value at timeElapsed of a tween
	// that goes from start to start + change over duration. At timeElapsed 0 each returns start;
	// at timeElapsed == duration each returns start + change.

	public static class Linear
	{
		public static float EaseNone(float timeElapsed, float start, float change, float duration)
		{
			return change * timeElapsed / duration + start;
		}
	}

	public static class Quadratic
	{
		public static float EaseOut(float timeElapsed, float start, float change, float duration)
		{
			float t = timeElapsed / duration;
			return -change * t * (t - 2) + start;
		}
	}

	public static class Cubic
	{
		public static float EaseIn(float timeElapsed, float start, float change, float duration)
		{
			float t = timeElapsed / duration;
			return change * t * t * t + start;
		}

		public static float EaseOut(float timeElapsed, float start, float change, float duration)
		{
			float t = timeElapsed / duration - 1;
			return change * (t * t * t + 1) + start;
		}
	}

	public static class Sinusoidal
	{
		public static float EaseInOut(float timeElapsed, float start, float change, float duration)
		{
			return -change / 2 * ((float)Math.Cos(Math.PI * timeElapsed / duration) - 1) + start;
		}
	}

	public static class Exponential
	{
		public static float EaseOut(float timeElapsed, float start, float change, float duration)
		{
			// The curve only approaches its end, so the last instant is pinned to it.
			if (timeElapsed >= duration)
				return start + change;

			return change * (-(float)Math.Pow(2, -10 * timeElapsed / duration) + 1) + start;
		}
	}

	public static class Elastic
	{
		public static float EaseOut(float timeElapsed, float start, float change, float duration)
		{
			if (timeElapsed <= 0)
				return start;

			float t = timeElapsed / duration;
			if (t >= 1)
				return start + change;

			// Period of 0.3 of the duration; the overshoot decays by half every tenth.
			float p = duration * 0.3f;
			float s = p / 4;
			return change * (float)Math.Pow(2, -10 * t) * (float)Math.Sin((t * duration - s) * MathHelper.TwoPi / p) + change + start;
		}

		public static float EaseInOut(float timeElapsed, float start, float change, float duration)
		{
			if (timeElapsed <= 0)
				return start;

			float t = timeElapsed / (duration / 2);
			if (t >= 2)
				return start + change;

			float p = duration * (0.3f * 1.5f);
			float s = p / 4;

			if (t < 1)
			{
				t -= 1;
				return -0.5f * (change * (float)Math.Pow(2, 10 * t) * (float)Math.Sin((t * duration - s) * MathHelper.TwoPi / p)) + start;
			}

			t -= 1;
			return change * (float)Math.Pow(2, -10 * t) * (float)Math.Sin((t * duration - s) * MathHelper.TwoPi / p) * 0.5f + change + start;
		}
	}

	public static class Bounce
	{
		public static float EaseOut(float timeElapsed, float start, float change, float duration)
		{
			// Four parabolic arcs of shrinking height, the last one landing on the end value.
			float t = timeElapsed / duration;

			if (t < (1 / 2.75f))
				return change * (7.5625f * t * t) + start;

			if (t < (2 / 2.75f))
			{
				t -= (1.5f / 2.75f);
				return change * (7.5625f * t * t + 0.75f) + start;
			}

			if (t < (2.5f / 2.75f))
			{
				t -= (2.25f / 2.75f);
				return change * (7.5625f * t * t + 0.9375f) + start;
			}

			t -= (2.625f / 2.75f);
			return change * (7.5625f * t * t + 0.984375f) + start;
		}
	}
}
