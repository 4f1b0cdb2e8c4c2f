/*
 * Sets up one of three maze levels. The constructor sets the goal delay, turns on end particles
 * and hides navigation. It then asks Flow.Current for a level index, which SetLevel turns into
 * sprites, start and end points, special positions, a maze loaded from a coordinate string, and
 * that maze's offset and scale. Initialize hands the background chosen by SetLevel, plus the
 * circus theme, to the base. This only works because SetLevel has already run in the constructor.
 */
using GalveVel.Core;
using GalveVel.Core.Services;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GalveVel.Kids.View
{
	public class RootStageL01f : RootStage2063
	{
		// Data members

		public static string GameName = "AccelerometerMazes";
		/// <summary>
		/// Lists the same three level indices, 0 to 2, that SetLevel has cases for.
		/// </summary>
		public static string Indexes = "0,1,2";

		/// <summary>
		/// Index received from Flow.Current in the constructor; it selects the case in SetLevel.
		/// </summary>
		private int _levelIndex;

		/// <summary>
		/// Background path chosen by SetLevel and passed on in Initialize; it stays null when the
		/// index matches no case.
		/// </summary>
		private string _backgroundFilename;

		// Constructors

		public RootStageL01f(GameDirector director) : base(director)
		{
			this.GoalDelay = 2000;

			// Set in the constructor body, after the base constructor has run, so this value
			// replaces any default the base gives it.
			_doEndParticles = true;

			this.HasNavigationButtons = false;

			// This runs after the base constructor. That order matters because SetLevel writes
			// into _object, _specialPositions and _maze, which must already exist or the first
			// access throws.
			SetLevel(Flow.Current.GetNextLevel(this));
		}

		// Methods

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			// Both are assigned before the base call, so they already hold these values while
			// base.Initialize runs; the image is whatever SetLevel stored.
			this.BackgroundMusic = "main_theme_circus";
			this.BackgroundImage = _backgroundFilename;

			base.Initialize(controllingPlayer, settings);
		}

		/// <summary>
		/// Fills the inherited level fields for one index. An index other than 0, 1 or 2 matches no
		/// case, sets nothing and leaves _backgroundFilename null. Each case writes its own full
		/// set of sprites, positions and maze data, so adding a level means adding a case with
		/// every field.
		/// </summary>
		private void SetLevel(int levelIndex)
		{
			_levelIndex = levelIndex;

			switch (_levelIndex)
			{
				// Level 0 is the only case that adds two special positions.
				case 0:
					_backgroundFilename = "Chapters/CompilationB/Backgrounds/back_20632";

					_objectSprite = "2063_elementbegin124";
					_goalSprite = "2063_elementend12";
					_object.Scale = 0.45f;
					// Start and end are plain coordinate pairs: here the object starts at (-195,
					// -165) and the goal is at (231, 140).
					_startPosition = new Vector2(-195, -165);

					_goalDistanceTol = 0.1f;
					_endPosition = new Vector2(231, 140);
					_specialPositions.Add(new Vector2(-255, 156));
					_specialPositions.Add(new Vector2(68, 15));
					// All three levels set _hasGoalMarker to false.
					_hasGoalMarker = false;

					// The first argument is 1f and the second false, as in level 2; only level 1
					// passes true. The string is handed over unchanged and no number in it is read
					// here.
					_maze.LoadFromString(1f, false, "5, 1997, 1712, 1910, 1712, 1910, 2040, 2497, 2040, 2497, 1895, 3, 2053, 1677, 1998, 1677, 1998, 1892, 5, 1969, 1897, 1969, 1750, 1939, 1750, 1939, 1929, 2113, 1929, 2, 1997, 1965, 2379, 1965, 9, 2379, 2002, 2379, 1895, 2497, 1895, 2497, 1605, 1998, 1605, 1998, 1641, 2085, 1641, 2085, 1677, 2143, 1677, 3, 2115, 1642, 2233, 1642, 2233, 1751, 4, 2205, 1676, 2205, 1714, 2027, 1714, 2027, 1893, 2, 2057, 1750, 2057, 1926, 2, 2058, 1858, 2172, 1858, 5, 2145, 1856, 2145, 1784, 2217, 1784, 2217, 1822, 2172, 1822, 4, 2204, 1824, 2204, 1895, 2350, 1895, 2350, 1920, 5, 2116, 1823, 2116, 1749, 2291, 1749, 2291, 1859, 2232, 1859, 2, 2253, 1859, 2253, 1787, 2, 2086, 1713, 2086, 1855, 4, 2085, 1893, 2174, 1893, 2174, 1929, 2260, 1929, 2, 2144, 1895, 2144, 1965, 2, 1969, 1930, 1969, 2001, 3, 1929, 1965, 1929, 2002, 2348, 2002, 2, 2174, 1641, 2174, 1714, 3, 2261, 1643, 2438, 1643, 2438, 1859, 3, 2379, 1642, 2379, 1858, 2350, 1858, 3, 2233, 1676, 2350, 1676, 2350, 1822, 3, 2262, 1713, 2321, 1713, 2321, 1892, 3, 2318, 1929, 2291, 1929, 2291, 1964, 2, 2409, 1675, 2409, 1893, 2, 2467, 1606, 2467, 1713, 3, 2467, 1749, 2467, 1786, 2497, 1786, 2, 2467, 1820, 2467, 1893, 2, 1998, 1641, 1998, 1689");
					// Each level pairs its maze string with its own offset and scale. Level 0 uses
					// offset (0.14, 0.64) and scale 0.7306.
					_mazeOffset = new Vector2(0.14f, 0.64f);
					_mazeScale = 0.7306f;

					// _foot is 26 in every level.
					_foot = 26;
					_objectRadius = 0.1f;
					
					break;

				// Level 1 adds one special position. Its start (266, -77.8) and end (266, -28)
				// differ only in the second coordinate, 49.8 apart.
				case 1:
					_backgroundFilename = "Chapters/CompilationB/Backgrounds/back_20634";

					_objectSprite = "2063_elementbegin124";
					_startPosition = new Vector2(266, -77.8f);
					_goalSprite = "2063_elementend34";
					_object.Scale = 0.5f;
					_endPosition = new Vector2(266f, -28);
									
					_goalDistanceTol = 0.1f;
					_specialPositions.Add(new Vector2(23, 192));
					_hasGoalMarker = false;

					// The only level whose maze is loaded with the second argument set to true.
					_maze.LoadFromString(1f, true, "19, 1998, 1915, 1974, 1863, 1999, 1813, 1973, 1759, 2000, 1710, 1976, 1656, 2386, 1656, 2409, 1707, 2386, 1759, 2411, 1812, 2384, 1864, 2412, 1915, 2384, 1969, 2411, 2020, 2384, 2068, 2411, 2123, 2386, 2174, 2411, 2225, 2193, 2225, 5, 2100, 1914, 2076, 1864, 2024, 1864, 1974, 1966, 2000, 2017, 7, 2049, 1915, 1973, 2069, 1999, 2122, 1973, 2173, 1999, 2225, 2206, 2225, 2179, 2175, 11, 2308, 1812, 2282, 1759, 2307, 1708, 2361, 1708, 2334, 1761, 2361, 1813, 2336, 1863, 2282, 1863, 2231, 1758, 2129, 1758, 2079, 1659, 4, 2336, 1863, 2361, 1914, 2308, 2017, 2359, 2124, 2, 2334, 2071, 2361, 2017, 3, 2282, 1656, 2256, 1708, 2204, 1708, 2, 2152, 1707, 2177, 1757, 6, 2078, 1761, 2050, 1708, 2025, 1758, 2050, 1812, 2206, 1813, 2257, 1914, 5, 2104, 1813, 2154, 1915, 2129, 1967, 2076, 1967, 2051, 2020, 4, 2129, 1967, 2154, 2021, 2127, 2072, 2101, 2018, 6, 2255, 2122, 2232, 2174, 2284, 2174, 2309, 2122, 2282, 2072, 2127, 2072, 2, 2232, 2174, 2257, 2226, 4, 2024, 2069, 2076, 2069, 2102, 2123, 2206, 2123, 3, 2152, 2122, 2126, 2175, 2155, 2226, 4, 1999, 2122, 2051, 2122, 2076, 2174, 2026, 2175, 2, 2332, 2174, 2386, 2174, 3, 2180, 1863, 2231, 1966, 2283, 1966, 4, 2307, 1914, 2260, 2018, 2206, 2018, 2180, 1967, 2, 2205, 1914, 2231, 1864");
					_mazeOffset = new Vector2(-12.22f, -3.079f);
					_mazeScale = 0.73009f;

					_foot = 26;
					_objectRadius = 0.1f;
					
					break;

				// Level 2 uses a different object sprite, adds no special positions, and is the
				// only case that sets _traceColor, here to white.
				case 2:
					_backgroundFilename = "Chapters/CompilationB/Backgrounds/back_20636";

					_objectSprite = "2063_elementbegin356";
					_goalSprite = "2063_elementend56";
					_object.Scale = 0.47f;
					_startPosition = new Vector2(-181.7f, -3);
					_endPosition = new Vector2(73.5f, 0);
					
					_goalDistanceTol = 0.1f;
					_traceColor = Color.White;
					_hasGoalMarker = false;

					_maze.LoadFromString(1f, false, " 2, 1854, 1723, 1854, 1755, 2, 1852, 1720, 1714, 1648, 2, 1852, 1750, 1712, 1833, 2, 1992, 1558, 1992, 1796, 3, 2019, 1535, 1964, 1535, 1964, 1609, 9, 1964, 1560, 1937, 1560, 1937, 1584, 1909, 1584, 1909, 1607, 1881, 1607, 1881, 1655, 1854, 1655, 1854, 1722, 5, 2075, 1559, 2019, 1559, 2019, 1513, 2212, 1513, 2212, 1535, 3, 2046, 1535, 2268, 1535, 2268, 1558, 2, 2101, 1559, 2211, 1559, 5, 2240, 1558, 2295, 1558, 2295, 1583, 2323, 1583, 2323, 1608, 8, 2132, 1560, 2132, 1607, 2187, 1607, 2187, 1656, 2213, 1656, 2213, 1678, 2242, 1678, 2242, 1722, 3, 2048, 1559, 2048, 1581, 2130, 1581, 4, 2020, 1584, 2020, 1605, 2103, 1605, 2103, 1632, 3, 2019, 1633, 2019, 1679, 1993, 1679, 2, 2127, 1630, 2239, 1630, 4, 2019, 1655, 2048, 1655, 2048, 1630, 2104, 1630, 2, 2157, 1584, 2239, 1584, 4, 2213, 1584, 2213, 1609, 2352, 1609, 2352, 1658, 2, 2270, 1583, 2270, 1607, 4, 2213, 1656, 2297, 1656, 2297, 1630, 2321, 1630, 2, 2268, 1630, 2268, 1656, 13, 2326, 1844, 2326, 1657, 2380, 1657, 2380, 1820, 2353, 1820, 2353, 1868, 2323, 1868, 2323, 1891, 2298, 1891, 2298, 1917, 2270, 1917, 2270, 1940, 2157, 1940, 6, 1962, 1726, 1882, 1726, 1882, 1750, 1852, 1750, 1852, 1820, 1906, 1820, 6, 1882, 1821, 1882, 1867, 2048, 1867, 2048, 1939, 2102, 1939, 2102, 1914, 5, 1910, 1867, 1910, 1891, 1937, 1891, 1937, 1916, 2017, 1916, 6, 1964, 1914, 1964, 1939, 2020, 1939, 2020, 1963, 2215, 1963, 2215, 1941, 4, 1937, 1606, 1937, 1632, 1909, 1632, 1909, 1679, 2, 1879, 1678, 1961, 1678, 4, 1992, 1632, 1965, 1632, 1965, 1655, 1934, 1655, 3, 1937, 1678, 1937, 1701, 1991, 1701, 2, 1855, 1703, 1905, 1703, 3, 1909, 1726, 1909, 1796, 1881, 1796, 2, 1852, 1773, 1881, 1773, 2, 1937, 1750, 1992, 1750, 2, 1909, 1773, 1960, 1773, 6, 1989, 1820, 1964, 1820, 1964, 1796, 2019, 1796, 2019, 1845, 1910, 1845, 2, 1937, 1796, 1937, 1845, 4, 2020, 1819, 2048, 1819, 2048, 1844, 2187, 1844, 5, 2185, 1893, 2185, 1820, 2213, 1820, 2213, 1795, 2242, 1795, 2, 2242, 1749, 2242, 1893, 3, 2325, 1679, 2268, 1679, 2268, 1702, 7, 2298, 1702, 2298, 1726, 2267, 1726, 2267, 1749, 2295, 1749, 2295, 1773, 2323, 1773, 2, 2270, 1774, 2270, 1919, 4, 2103, 1845, 2103, 1893, 2075, 1893, 2075, 1914, 2, 2132, 1868, 2132, 1964, 3, 2157, 1867, 2157, 1917, 2240, 1917, 3, 2242, 1845, 2212, 1845, 2212, 1914, 2, 2298, 1795, 2298, 1895, 2, 2077, 1844, 2077, 1871, 2, 1962, 1891, 2048, 1891, 2, 2352, 1679, 2380, 1679, 2, 2352, 1726, 2380, 1726, 2, 2326, 1702, 2354, 1702, 2, 2326, 1750, 2354, 1750, 2, 2326, 1798, 2354, 1798, 2, 2352, 1773, 2380, 1773");
					_mazeOffset = new Vector2(-71.5f, 0.68f);
					_mazeScale = 0.7286f;

					_foot = 26;
					// Slightly smaller than the 0.1 radius used by levels 0 and 1.
					_objectRadius = 0.09f;
					
					break;
			}
		}
	}
}
