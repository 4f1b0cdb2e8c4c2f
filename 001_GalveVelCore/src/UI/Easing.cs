using GalveVel.Core.Logic;

namespace GalveVel.Core.UI
{
	/// <summary>
	/// The easing families of GalveVel.Core.Logic.Easing under one name, for callers that write
	/// Easing.Bounce.EaseOut; each entry is the same function as in that namespace.
	/// </summary>
	public static class Easing
	{
		public static class Linear
		{
			public static readonly TweeningFunction EaseNone = Logic.Easing.Linear.EaseNone;
		}

		public static class Quadratic
		{
			public static readonly TweeningFunction EaseOut = Logic.Easing.Quadratic.EaseOut;
		}

		public static class Cubic
		{
			public static readonly TweeningFunction EaseIn = Logic.Easing.Cubic.EaseIn;
			public static readonly TweeningFunction EaseOut = Logic.Easing.Cubic.EaseOut;
		}

		public static class Sinusoidal
		{
			public static readonly TweeningFunction EaseInOut = Logic.Easing.Sinusoidal.EaseInOut;
		}

		public static class Exponential
		{
			public static readonly TweeningFunction EaseOut = Logic.Easing.Exponential.EaseOut;
		}

		public static class Elastic
		{
			public static readonly TweeningFunction EaseOut = Logic.Easing.Elastic.EaseOut;
			public static readonly TweeningFunction EaseInOut = Logic.Easing.Elastic.EaseInOut;
		}

		public static class Bounce
		{
			public static readonly TweeningFunction EaseOut = Logic.Easing.Bounce.EaseOut;
		}
	}
}
