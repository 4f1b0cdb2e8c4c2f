/*
 * Makes random numbers, characters, strings, vectors, angles, colors and picks. All methods except
 * ScrambleString draw from one shared Random seeded from the clock, so they advance the same
 * sequence. Integer methods include their upper bound by adding one before Random.Next. Float
 * methods give values below their upper bound. A table keyed by name keeps ProgressiveValue's
 * cycle position from one call to the next.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalveVel.Core.UI;
using Microsoft.Xna.Framework;

namespace GalveVel.Core.Helpers
{
	/// <summary>
	/// Randomizer.
	/// </summary>
	public static class Randomizer
	{
		#region Private Fields
		static readonly Random _generator = new Random((int)DateTime.Now.Ticks);
		/// <summary>
		/// Holds one Progression per name, created on its first ProgressiveValue call and kept for
		/// the life of the process.
		/// </summary>
		static readonly Dictionary<string,Progression> _progressions = new Dictionary<string, Progression>(15);
		#endregion

		#region Properties

		/// <summary>
		/// Rand
		/// </summary>
		public static Random Generator
		{
			get { return _generator; }
		}

		#endregion

		#region String Methodcs

		public static Vector2 RectanglePosition(Rectangle rect)
		{            
			float posX = RandomFloat(0f, 1f);
			float poxY = RandomFloat(0f, 1f);
			return new Vector2(rect.X + rect.Width * posX, rect.Y + rect.Height * poxY);
		}

		/// <summary>
		/// Swaps each position with a position drawn from the whole array, using a separate Random
		/// seeded from the current ticks.
		/// </summary>
		public static string ScrambleString(string input)
		{
			char[] array = input.ToArray();
			Random rng = new Random((int)DateTime.Now.Ticks);
			int n = array.Length;
			for (var i = 0; i < n; i++)
			{
				int r = rng.Next(0, n);
				char t = array[r];
				array[r] = array[i];
				array[i] = t;
			}
			return new string(array);
		}

		/// <summary>
		/// Draws again until the result differs from excluded; the default excluded char is not in
		/// the default set, so the first draw is kept.
		/// </summary>
		public static char RandomChar(char excluded = '\u00b0', string chars = "abcdefghilmnopqrstuvz")
		{
			char x;
			do {
				x = chars[_generator.Next(chars.Length)];
			} while(x == excluded);
			return x;
		}

		public static char RandomChar(string chars = "abcdefghilmnopqrstuvz")
		{
			return chars[_generator.Next(chars.Length)];
		}

		public static char RandomDigit(char excluded = '\u00b0', string chars = "0123456789")
		{
			char x;
			do {
				x = chars[_generator.Next(chars.Length)];
			} while(x == excluded);
			return x;
		}

		public static string RandomString(string list, char splitter)
		{
			string[] strings = list.Split(splitter);
			// RandomInt includes its upper bound, so every piece can be picked: "a,b,c" split on
			// ',' gives RandomInt(0, 2).
			return strings[RandomInt(0, strings.Length - 1)];
		}

		public static string RandomString(params string[] strings)
		{
			return strings[RandomInt(0, strings.Length - 1)];
		}

		public static string RandomStringIndexed(string str, int minValue, int maxValue)
		{
			return str + RandomInt(minValue, maxValue);
		}

		/// <summary>
		/// A negative maxValue returns str unchanged; ("lvl", 3) gives "lvl0" to "lvl3".
		/// </summary>
		public static string RandomStringIndexed(string str, int maxValue)
		{
			if(maxValue < 0)
				return str;
			return str + RandomInt(0, maxValue);
		}


		#endregion

		#region Int32 Methods

		/// <summary>
		/// Gets a random integer between 0 and max, inclusive.
		/// </summary>
		/// <param name="max">Max.</param>
		public static int RandomInt(int max)
		{
			return _generator.Next(max + 1);
		}

		/// <summary>
		/// Gets the next random integer by the given min...
		/// </summary>
		/// <returns>The next.</returns>
		/// <param name="min">Minimum.</param>
		/// <param name="max">Maximum.</param>
		public static int RandomInt(int min, int max)
		{
			return _generator.Next(min, max + 1);
		}

		public static int RandomInt(params int[] values)
		{
			return values[RandomInt(0, values.Length - 1)];
		}

		/// <summary>
		/// Bounds given in either order are swapped so both ends are included: Range(5, 2) gives 2
		/// to 5. With no B the result runs from 1 to A, so Range(6) acts like a die.
		/// </summary>
		public static int Range(int A, int? B = null)
		{
			if (null != B)
			{
				if(B < A)
				{
					int v = A;
					A = (int)B;
					B = v;
				}

				return _generator.Next(A, (int)B + 1);                
			}

			return _generator.Next(A) + 1;
		}

		#endregion

		#region Single Methods

		/// <summary>
		/// With B the value is interpolated from the smaller bound toward the larger one, below the
		/// larger. Without B it is between 0 and A.
		/// </summary>
		public static float Range(float A, float? B = null)
		{
			if (null != B)
			{
				if(B < A)
				{
					var v = A;
					A = (float)B;
					B = v;
				}

				var rand = _generator.NextDouble();
			    var min = A;
			    var max = (float)B;
                var val = min+((max - min) * rand);
                return (float)val;
			}               

			return (float)(_generator.NextDouble() * A);
		}

		public static float RandomFloat()
		{
			return (float)_generator.NextDouble();
		}

		public static float RandomFloat(float max)
		{
			return (float)(_generator.NextDouble() * (double)max);
		}

		public static float RandomFloat(float min, float max)
		{
			return (float)(_generator.NextDouble() * (max - min) + min);
		}

		public static float RandomFloat(params float[] values)
		{
			return values[RandomInt(0, values.Length -1)];
		}


		#endregion
       
		#region Vector2 Methods

		/// <summary>
		/// Both components get the same value, drawn from 0.1 up to max.
		/// </summary>
		public static Vector2 RandomVector2(float max)
		{
			return new Vector2(RandomFloat(0.1f, max));
		}

		public static Vector2 RandomVector2(float min, float max)
		{
			return new Vector2(RandomFloat(min, max));
		}

		public static Vector2 RandomVector2(float xmin, float xmax, float ymin, float ymax)
		{
			return new Vector2(RandomFloat(xmin, xmax), RandomFloat(ymin, ymax));
		}

		public static float RandomAngle360()
		{
			return RandomFloat(0, MathHelper.TwoPi);
		}

		public static float RandomAngle180()
		{
			return RandomFloat(0, MathHelper.Pi);
		}

		public static float RandomAngle90()
		{
			return RandomFloat(0, MathHelper.PiOver2);
		}

		#endregion

		#region Color Methods

		public static Color RandomColor(int rgbMin, int rgbMax)
		{
			return new Color(RandomInt(rgbMin, rgbMax), RandomInt(rgbMin, rgbMax), RandomInt(rgbMin, rgbMax));
		}

		public static Color RandomColor(int rgbMax)
		{
			return RandomColor(0, rgbMax);
		}

		public static Color RandomColor()
		{
			return RandomColor(0, 255);
		}

		/// <summary>
		/// f picks one of three thirds of a hue cycle: for f in [0,1) red falls and green rises
		/// while blue is 0. At f = 0.25, red is 1.5 clamped to 1, green is 0.5 and blue is 0. In
		/// each third one channel is 0 and at least one is 1.
		/// </summary>
		public static Color RandomSaturatedColor()
		{
			float f = RandomFloat() * 3F;
			float r = MathHelper.Clamp((f < 1f ? 1f - f : f < 2 ? 0f : f - 2f) * 2, 0f, 1f);
			float g = MathHelper.Clamp((f < 1f ? f : f < 2 ? 2f - f : 0f) * 2, 0f, 1f);
			float b = MathHelper.Clamp((f < 1f ? 0f : f < 2 ? f - 1f : 3f - f) * 2, 0f, 1f);
			return new Color(r, g, b, 1f);
		}

		#endregion

		#region Random Objects

		public static TObject RandomObject<TObject>(params TObject[] objects)
		{
			// Picks index 0 to Length - 1. An empty array makes the index lookup throw.
			return (objects.Length == 1) ? objects[0] : objects[RandomInt(objects.Length - 1)];
		}

		#endregion

		#region Variance

		/// <summary>
		/// variance spreads the factor evenly around 1: variance 10 gives v = 0.05 and a factor
		/// between 0.95 and 1.05.
		/// </summary>
		public static float Variance(float value, float variance)
		{
			float v = variance * 0.005f;
			return RandomFloat(1f - v, 1f + v) * value;
		}

		/// <summary>
		/// Both components are scaled by the same factor.
		/// </summary>
		public static Vector2 Variance(Vector2 value, float variance)
		{
			return value * Randomizer.Variance(1f, variance);
		}

		public static Vector2 PointInRectangle(RectangleF rectangle)
		{
			return new Vector2(rectangle.X + Randomizer.RandomFloat(rectangle.Width), rectangle.Y + Randomizer.RandomFloat(rectangle.Height));
		}

		public static Vector2 PointInGameUI()
		{
			return new Vector2(Randomizer.RandomFloat(GameUI.ReferenceWidth), Randomizer.RandomFloat(GameUI.ReferenceHeight));
		}

		#endregion

		#region Rolls

		public static Vector2 RandomDirection()
		{
			return MathCommon.GetDirectionFromAngle(RandomAngle360());
		}

		/// <summary>
		/// Chance is 1 in value: Odds(4) is true about 25% of the time. Any value from above 0 up
		/// to 1 is always true, and zero or a negative value is false.
		/// </summary>
		public static bool Odds(float value)
		{
			if (value == 0f)
				return false;
			return Randomizer.RandomFloat(1f) < 1f / value;
		}

		/// <summary>
		/// value is the probability of true.
		/// </summary>
		public static bool WithP(float value)
		{
			return (float)_generator.NextDouble() < value;
		}

		public static bool TrueOrFalse()
		{
			return Randomizer.RandomFloat(0f, 1f) > 0.5;
		}

		/// <summary>
		/// The values array given on the first call for a name is stored. Later calls with that
		/// name cycle through the stored array and ignore their own. With {a, b, c} the calls
		/// return a, b, c, a, and so on.
		/// </summary>
		public static TValue ProgressiveValue<TValue>(string progressionName, TValue[] values)
		{
			Progression p = null;
			_progressions.TryGetValue(progressionName, out p);
			if(p == null)
			{
				p = new Progression(progressionName);
				p.Values = values;
				p.Index = 0;
				_progressions.Add(progressionName, p);
			}
			var data = p.Values as TValue[];
			int idx = p.Index;
			// The index resets once it passes the last element.
			if (idx == data.Length)
				idx = 0;
			p.Index = idx + 1;
			return data[idx];
		}
		#endregion
	}
}
