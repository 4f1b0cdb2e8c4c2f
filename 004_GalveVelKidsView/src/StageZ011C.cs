/*
 * Configures one maze stage on top of RootStageZ011. The constructor fills inherited fields with
 * sprites, angles, start, end and far positions, maze geometry, scaling and sounds. The overrides
 * then add scenery: Prepare spawns two star-highlight emitters, Initialize sets portrait mode, the
 * background and the success jingle, and Update launches a firework at a fixed anchor offset after
 * each random wait. Each override does its own work first and then calls the base method, so
 * everything it assigns is already in place when the base code runs.
 */
using GalveVel.Core;
using GalveVel.Core.Helpers;
using GalveVel.Core.Render;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GalveVel.Kids.View
{
	public class StageZ011C : RootStageZ011
	{
		#region Fields

		/// <summary>
		/// Seconds left until the next firework. It starts at the default 0, so the first Update
		/// with any elapsed time drives it below zero and spawns a firework right away.
		/// </summary>
		private float _fireworkCountdown;

		#endregion

		#region Constructors

		public StageZ011C(GameDirector director)
			: base(director)
		{
			_objectSprite = "20626_elementbegin";

			// The object's start angle and the goal sprite angle are both -π/2 (-1.5707963).
			_object.StartAngle = -1.5707963f;
			_goalSpriteAngle = -1.5707963f;

			_goalSprite = "20626_elementend";

			_object.Scale = 0.35f;

			_hasGoalMarker = false;

			_startPosition = new Vector2(289f, 145f);
			_endPosition = new Vector2(-225f, -57f);
			_farPosition = new Vector2(207f, 266f);

			_goalDistanceTol = 0.3f;

			// The maze geometry is one comma-separated string built with + concatenation. Every
			// piece except the last must end in ", ": without it, "…2121" + "9, …" would fuse into
			// the single number 21219 and shift everything after it.
			_maze.LoadFromString(1f, true,
				"2, 2322, 2134, 2206, 2176, 2, 2206, 2176, 2206, 2044, 2, 2206, 2044, 2322, 2117, 2, 2459, 1652, 2601, 1505, 2, 2438, 1654, 2333, 1505, " +
				"63, 2322, 2133, 2322, 2135, 2336, 2146, 2336, 2159, 2355, 2159, 2370, 2170, 2390, 2170, 2403, 2160, 2425, 2160, 2441, 2171, 2458, 2170, 2473, " +
				"2160, 2496, 2160, 2510, 2171, 2530, 2171, 2543, 2161, 2562, 2161, 2562, 2144, 2576, 2134, 2576, 2121, 2562, 2111, 2562, 2093, 2576, 2082, " +
				"2576, 2070, 2562, 2060, 2562, 2041, 2576, 2031, 2576, 2017, 2562, 2007, 2562, 1989, 2577, 1978, 2577, 1964, 2563, 1953, 2563, 1936, 2575, " +
				"1927, 2575, 1912, 2562, 1902, 2562, 1886, 2577, 1875, 2577, 1861, 2563, 1850, 2563, 1833, 2576, 1823, 2576, 1809, 2563, 1798, 2563, 1781, " +
				"2576, 1771, 2576, 1758, 2564, 1748, 2564, 1729, 2577, 1719, 2577, 1705, 2561, 1694, 2561, 1677, 2575, 1667, 2575, 1654, 2563, 1644, 2544, " +
				"1644, 2531, 1654, 2509, 1654, 2495, 1643, 2474, 1643, 2458, 1655, 44, 2439, 1655, 2425, 1645, 2406, 1645, 2391, 1654, 2369, 1654, 2355, " +
				"1644, 2335, 1644, 2322, 1653, 2322, 1667, 2337, 1678, 2337, 1695, 2323, 1705, 2323, 1719, 2336, 1729, 2336, 1748, 2323, 1758, 2323, 1770, " +
				"2337, 1781, 2337, 1800, 2323, 1810, 2323, 1824, 2336, 1834, 2336, 1851, 2321, 1862, 2321, 1875, 2336, 1886, 2336, 1903, 2323, 1913, 2323, " +
				"1927, 2337, 1937, 2337, 1956, 2323, 1966, 2323, 1980, 2337, 1990, 2337, 2008, 2323, 2018, 2323, 2030, 2336, 2040, 2336, 2059, 2322, 2070, " +
				"2322, 2083, 2336, 2094, 2336, 2110, 2322, 2121, " +
				"9, 2371, 1705, 2355, 1694, 2355, 1679, 2368, 1669, 2391, 1669, 2404, 1679, 2425, 1679, 2425, 1693, 2406, 1693, " +
				"17, 2425, 1679, 2441, 1668, 2460, 1668, 2474, 1678, 2496, 1678, 2509, 1669, 2530, 1669, 2545, 1680, 2545, 1694, 2532, 1704, 2532, 1721, 2510, 1721, 2510, 1706, 2494, 1694, 2476, 1694, 2462, 1705, 2462, 1720, " +
				"2, 2391, 1669, 2391, 1654, " +
				"3, 2336, 1729, 2355, 1729, 2369, 1719, " +
				"5, 2355, 1729, 2355, 1747, 2369, 1757, 2391, 1757, 2406, 1745, " +
				"6, 2391, 1757, 2391, 1772, 2370, 1772, 2355, 1783, 2355, 1797, 2369, 1808, " +
				"6, 2392, 1704, 2392, 1720, 2404, 1729, 2426, 1729, 2439, 1719, 2439, 1703, " +
				"13, 2564, 1729, 2544, 1729, 2544, 1747, 2531, 1756, 2508, 1756, 2494, 1746, 2494, 1731, 2474, 1731, 2474, 1746, 2460, 1756, 2442, 1756, 2427, 1745, 2427, 1729, " +
				"22, 2442, 1756, 2442, 1773, 2427, 1784, 2402, 1784, 2402, 1798, 2389, 1807, 2389, 1823, 2369, 1823, 2354, 1834, 2354, 1849, 2369, 1861, 2392, 1861, 2405, 1851, 2426, 1851, 2440, 1861, 2461, 1861, 2476, 1850, 2495, 1850, 2509, 1861, 2531, 1861, 2545, 1851, 2545, 1833, " +
				"6, 2530, 1771, 2544, 1782, 2544, 1798, 2530, 1809, 2530, 1825, 2508, 1825, " +
				"2, 2544, 1798, 2563, 1798, " +
				"4, 2459, 1770, 2476, 1782, 2494, 1782, 2510, 1771, " +
				"8, 2511, 1809, 2495, 1797, 2473, 1797, 2460, 1807, 2460, 1823, 2475, 1834, 2495, 1834, 2495, 1850, " +
				"5, 2424, 1797, 2440, 1809, 2440, 1824, 2426, 1834, 2406, 1834, " +
				"2, 2440, 1809, 2460, 1809, " +
				"2, 2494, 1782, 2494, 1797, " +
				"7, 2531, 1861, 2531, 1876, 2547, 1887, 2547, 1902, 2532, 1912, 2511, 1912, 2496, 1901, " +
				"8, 2369, 1876, 2354, 1887, 2354, 1902, 2368, 1913, 2390, 1913, 2405, 1902, 2405, 1886, 2390, 1875, " +
				"6, 2426, 1902, 2426, 1887, 2440, 1877, 2459, 1877, 2474, 1887, 2474, 1902, " +
				"3, 2474, 1887, 2494, 1887, 2511, 1875, " +
				"2, 2336, 1886, 2356, 1886, " +
				"2, 2405, 1886, 2426, 1886, " +
				"13, 2370, 1928, 2354, 1940, 2354, 1953, 2370, 1965, 2370, 1980, 2355, 1991, 2355, 2006, 2368, 2016, 2368, 2032, 2392, 2032, 2404, 2041, 2425, 2041, 2439, 2031, " +
				"11, 2392, 1928, 2405, 1938, 2425, 1938, 2439, 1928, 2439, 1911, 2461, 1911, 2461, 1928, 2475, 1939, 2496, 1939, 2511, 1928, 2511, 1912, " +
				"2, 2509, 1928, 2531, 1928, " +
				"2, 2405, 1938, 2405, 1955, " +
				"9, 2370, 1965, 2391, 1965, 2391, 1979, 2405, 1990, 2425, 1990, 2439, 1979, 2439, 1965, 2426, 1956, 2426, 1938, " +
				"9, 2475, 1991, 2460, 1980, 2460, 1965, 2474, 1954, 2494, 1954, 2509, 1965, 2509, 1982, 2495, 1992, 2495, 2005, " +
				"8, 2391, 2016, 2403, 2006, 2425, 2006, 2439, 2017, 2458, 2017, 2474, 2005, 2495, 2005, 2510, 2017, " +
				"9, 2545, 1938, 2545, 1956, 2531, 1966, 2531, 1979, 2546, 1990, 2546, 2004, 2529, 2016, 2529, 2033, 2508, 2033, " +
				"5, 2458, 2017, 2458, 2031, 2473, 2042, 2495, 2042, 2495, 2059, " +
				"15, 2368, 2032, 2354, 2042, 2354, 2057, 2370, 2069, 2392, 2069, 2404, 2058, 2426, 2058, 2439, 2069, 2461, 2069, 2475, 2058, 2496, 2058, 2511, 2068, 2531, 2068, 2544, 2059, 2544, 2043, " +
				"2, 2531, 2068, 2531, 2085, " +
				"4, 2562, 2094, 2543, 2094, 2543, 2110, 2530, 2120, " +
				"11, 2336, 2094, 2356, 2094, 2370, 2083, 2391, 2083, 2405, 2094, 2426, 2094, 2440, 2083, 2459, 2083, 2474, 2095, 2493, 2095, 2509, 2083, " +
				"9, 2493, 2095, 2493, 2110, 2510, 2122, 2510, 2136, 2496, 2146, 2475, 2146, 2462, 2136, 2462, 2121, 2476, 2111, " +
				"3, 2510, 2136, 2530, 2136, 2545, 2147, " +
				"4, 2355, 2109, 2372, 2121, 2372, 2137, 2358, 2148, " +
				"8, 2372, 2121, 2392, 2121, 2406, 2110, 2424, 2110, 2439, 2122, 2439, 2137, 2425, 2148, 2425, 2160, " +
				"3, 2372, 2137, 2391, 2137, 2404, 2147"
			);
			_mazeOffset = new Vector2(-35, -55.7f);
			_mazeScale = 0.73166f;
			_foot = 17f;

			_objectRadius = 0.05f;

			_reverseSound = "206_principeReverse";
			_forwardSound = "206_principeAvanza";
		}

		#endregion

		#region Base Class Overrides

		public override void Prepare()
		{
			// Two star-highlight emitters, keyed "0" and "2", are placed by GetAbsoluteFromAnchor
			// at offsets (-300, +150) and (-400, +250) before base.Prepare runs.
			this.Particles.Spawn("0", "StarHighlight", this.GetAbsoluteFromAnchor(-300, +150), 0.0f);
			this.Particles.Spawn("2", "StarHighlight", this.GetAbsoluteFromAnchor(-400, +250), 0.0f);

			base.Prepare();
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			// Portrait mode, the background and the success jingle are assigned before
			// base.Initialize, so they are already set while it runs.
			this.IsLandscape = false;

			this.BackgroundImage = "Chapters/Mazes01/Backgrounds/back_1C";
			_successJingle = "20626_vittoria";

			base.Initialize(controllingPlayer, settings);
		}

		public override void Update(GameTime gameTime)
		{
			// Elapsed frame time in seconds comes off the countdown. At 60 frames per second, a
			// 2-second wait lasts about 120 frames.
			_fireworkCountdown -= (float)gameTime.ElapsedGameTime.TotalSeconds;
			if (_fireworkCountdown < 0f)
			{
				// On expiry the countdown is overwritten rather than added to, so the last frame's
				// overshoot is dropped. The new wait is the whole number returned by
				// Randomizer.RandomInt(1, 3).
				_fireworkCountdown = Randomizer.RandomInt(1, 3);
				// Fireworks use the three-argument Spawn with no key, and each one appears at the
				// same anchor offset (-150, +200).
				Particles.Spawn("FireworkExplosion1", this.GetAbsoluteFromAnchor(-150, +200), 0);
			}

			base.Update(gameTime);
		}
		#endregion
	}
}
