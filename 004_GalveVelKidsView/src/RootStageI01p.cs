/*
 * Sets up a maze stage on top of RootStage2063. The constructor takes the next level index from
 * Flow.Current and passes it to SetLevel, which picks that level's background, sprites, start and
 * end points, special positions, maze walls, and the placement and scale of the maze. Initialize
 * then copies the background path that SetLevel chose into BackgroundImage before it calls the
 * base initialization, so SetLevel has to run first. Only levels 0, 1 and 2 are defined.
 * RootStageI0F1 and StageI01F1 are thin subclasses, and StageI01F1 also assigns its own background
 * music.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input;
using GalveVel.Core.View;


namespace GalveVel.Kids.View
{
	public class RootStageI01p : RootStage2063
	{
		/// <summary>
		/// The level index that SetLevel stores. It decides which of the three configurations in
		/// the switch was applied.
		/// </summary>
		private int _levelIndex;
		/// <summary>
		/// SetLevel fills this and Initialize reads it. It stays null when the level index matches
		/// no case, and in that case Initialize passes null as BackgroundImage.
		/// </summary>
		private string _backgroundFilename;

		public static string GameName = "AccelerometerMazes";
		/// <summary>
		/// A comma-separated list of the level indexes, which are the same three values that
		/// SetLevel's switch handles.
		/// </summary>
		public static string Indexes = "0,1,2";

		public RootStageI01p(GameDirector director)
			: base(director)
		{
			// Configure game properties
			this.GoalDelay = 2000;
			this._doEndParticles = true;
            this.HasNavigationButtons = false;
			// This runs during construction, before Initialize, so _backgroundFilename is already
			// set when Initialize reads it. It also needs the base constructor to have created
			// _object, _maze and _specialPositions, because SetLevel uses them directly.
			this.SetLevel(Flow.Current.GetNextLevel(this));	
		}
		
		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{			
			// Configure audio properties before initializing the base class, because
			// they are required by the initialization stage
			this.BackgroundMusic = "main_theme_circus";
			// Configure sprites before initializing the base class, because
			// they are required by initialization
			this.BackgroundImage = this._backgroundFilename;
			// Do initialize with base implementation
			base.Initialize(controllingPlayer, settings);
		}

		/// <summary>
		/// Writes level-specific values into fields inherited from RootStage2063. For example,
		/// index 1 selects back_20633, starts the object at (-56, -190), puts the goal at (17,
		/// 187), sets the object scale to 0.5 and adds two special positions. Any field that a case
		/// leaves alone keeps the value the base class gave it.
		/// </summary>
		private void SetLevel(int levelIndex)
		{
			this._levelIndex = levelIndex;

			// Each case follows the same order. It sets the background, sprites, start and end
			// points, object scale, goal tolerance and special positions. Then it loads the maze,
			// and last it sets the maze offset and scale, _foot and _objectRadius.
			switch (this._levelIndex)
			{
				case 0:
					this._backgroundFilename = "Chapters/CompilationA/Backgrounds/back_20631";
					this._objectSprite = "2063_elementbegin124";
					this._goalSprite = "2063_elementend12"; 

          // This changes the object that already exists directly, while the sprites are only
          // recorded by name in fields.
          this._object.Scale = 0.4f;
					this._startPosition = new Vector2(252.5f, -153.3f);
					this._endPosition = new Vector2(-245, -18.06f);
					this._goalDistanceTol = 0.1f;
					this._hasGoalMarker = false;
					// Add appends to the list, so level 0 adds one entry and levels 1 and 2 add
					// two each. SetLevel is called only from the constructor, so each stage
					// instance gets its entries added once.
					this._specialPositions.Add(new Vector2(-123.7f, -162));
					
          // Loads this level's walls from an inline string that is passed as it stands. Levels 0
          // and 1 pass false as the second argument and level 2 passes true.
          this._maze.LoadFromString(1,
						false,
						"5, 2760, 1625, 2760, 1587, 2232, 1587, 2232, 1767, 2362, 1767, 5, 2257, 1806, 2232, 1806, 2232, 2023, " +
						"2759, 2023, 2759, 1677, 4, 2260, 1662, 2260, 1623, 2312, 1623, 2312, 1803, 3, 2338, 1586, 2338, 1731, " +
						"2387, 1731, 3, 2363, 1696, 2470, 1696, 2470, 1623, 3, 2442, 1660, 2442, 1621, 2597, 1621, 4, 2365, 1623, " +
						"2392, 1623, 2392, 1662, 2338, 1662, 2, 2416, 1588, 2416, 1696, 4, 2653, 1623, 2653, 1662, 2549, 1662, " +
						"2549, 1806, 10, 2258, 1913, 2339, 1913, 2339, 1876, 2389, 1876, 2389, 1768, 2469, 1768, 2469, 1876, 2495, " +
						"1876, 2495, 1914, 2549, 1914, 3, 2600, 1732, 2600, 1985, 2624, 1985, 3, 2548, 1768, 2520, 1768, 2520, 1841, " +
						"5, 2652, 1697, 2574, 1697, 2574, 1842, 2496, 1842, 2496, 1659, 2, 2442, 1842, 2468, 1842, 2, 2627, 1587, " +
						"2627, 1659, 2, 2627, 1734, 2627, 1770, 3, 2599, 1733, 2732, 1734, 2732, 1806, 6, 2363, 1952, 2363, 1913, " +
						"2470, 1913, 2470, 1986, 2443, 1986, 2443, 1950, 5, 2233, 1950, 2338, 1950, 2338, 1986, 2391, 1986, 2391, 1949, " +
						"3, 2417, 1986, 2417, 1804, 2440, 1804, 3, 2416, 1765, 2416, 1732, 2519, 1732, 2, 2521, 1623, 2521, 1663, 2, " +
						"2520, 1695, 2548, 1695, 2, 2679, 1587, 2679, 1697, 2, 2706, 1662, 2732, 1662, 4, 2732, 1624, 2732, 1698, " +
						"2706, 1698, 2706, 1731, 2, 2704, 1588, 2704, 1626, 6, 2653, 2022, 2653, 1951, 2627, 1951, 2627, 1912, 2652, " +
						"1912, 2652, 1804, 6, 2626, 1804, 2706, 1804, 2706, 1843, 2733, 1843, 2733, 1913, 2705, 1913, 2, 2678, 1840, " +
						"2678, 1987, 2, 2679, 1876, 2702, 1876, 2, 2680, 1951, 2758, 1951, 2, 2733, 1951, 2733, 1987, 2, 2705, 1984, " +
						"2705, 2019, 2, 2521, 1878, 2625, 1878, 4, 2549, 1879, 2549, 1986, 2574, 1986, 2574, 1912, 3, 2470, 1950, 2522, " +
						"1950, 2522, 2022, 2, 2495, 1983, 2495, 2022, 5, 2232, 1876, 2259, 1876, 2259, 1840, 2313, 1840, 2313, 1878, 3, " +
						"2338, 1767, 2338, 1842, 2362, 1842, 2, 2234, 1696, 2286, 1696, 3, 2286, 1658, 2286, 1732, 2260, 1732, 2, 2285, " +
						"1802, 2285, 1840, 2, 2284, 1875, 2284, 1913, 2, 2258, 1985, 2258, 2022, 2, 2311, 1985, 2311, 2024, 2, 2285, 1951, " +
						"2285, 1989, 2, 2363, 1803, 2390, 1803, 2, 2417, 1878, 2441, 1878, 3, 2652, 1769, 2680, 1769, 2680, 1804, 2, 2703, " +
						"1769, 2732, 1769, 2, 2627, 1840, 2653, 1840, 2, 2232, 1765, 2232, 1809, 2, 2759, 1678, 2759, 1586");
					// The offset and scale place the loaded maze over the background. Levels 0 and
					// 1 share a scale of 0.7286, while level 2 uses 0.7311 and a much larger
					// horizontal offset of 99.
					this._mazeOffset = new Vector2(-1.5f, -4.8f);
					this._mazeScale = 0.7286f;

					// All three levels use the same _foot value of 26.
					this._foot = 26.0f;
					this._objectRadius = 0.1f;
					
					break;

				case 1:
					this._backgroundFilename = "Chapters/CompilationA/Backgrounds/back_20633";
					this._objectSprite = "2063_elementbegin356";
					this._goalSprite = "2063_elementend34";
					this._startPosition = new Vector2(-56, -190);
					this._endPosition = new Vector2(17, 187);
					// Level 1 uses a larger object scale, 0.5, than the 0.4 of the other two
					// levels. It shares the object sprite 2063_elementbegin356 with level 2.
					this._object.Scale = 0.5f;
					this._goalDistanceTol = 0.1f;
					// This level adds two special positions, where level 0 adds one.
					this._specialPositions.Add(new Vector2(-277, -168));
					this._specialPositions.Add(new Vector2(274, 143));
					this._hasGoalMarker = false;
					
					this._maze.LoadFromString(
						1, 
						false, 
						"84, 2155, 1632, 2142, 1668, 2117, 1668, 2104, 1634, 2081, 1634, 2069, 1665, 2042, 1665, 2030, 1635, 2006, 1634, " +
						"1994, 1667, 1967, 1667, 1956, 1635, 1932, 1635, 1918, 1668, 1931, 1705, 1919, 1737, 1931, 1771, 1919, 1803, " +
						"1932, 1842, 1918, 1872, 1932, 1909, 1919, 1940, 1931, 1977, 1919, 2012, 1933, 2044, 1956, 2044, 1967, 2012, " +
						"1994, 2012, 2007, 2046, 2031, 2046, 2043, 2012, 2067, 2012, 2081, 2044, 2105, 2044, 2117, 2010, 2142, 2010, " +
						"2154, 2046, 2180, 2046, 2189, 2010, 2213, 2010, 2227, 2044, 2253, 2044, 2267, 2010, 2292, 2009, 2305, 2046, " +
						"2328, 2046, 2342, 2010, 2365, 2010, 2379, 2043, 2403, 2043, 2414, 2010, 2440, 2010, 2452, 2044, 2478, 2044, " +
						"2490, 2009, 2514, 2009, 2526, 1976, 2514, 1940, 2526, 1908, 2515, 1872, 2528, 1839, 2515, 1803, 2526, 1769, " +
						"2514, 1735, 2527, 1702, 2513, 1668, 2491, 1668, 2476, 1634, 2453, 1634, 2441, 1667, 2414, 1667, 2401, 1634, " +
						"2377, 1634, 2365, 1670, 2340, 1668, 2328, 1634, 2304, 1634, 2292, 1668, 2266, 1668, 2253, 1632, 2229, 1632, " +
						"2217, 1668, 2191, 1668, 2179, 1635, 5, 1929, 1702, 1955, 1702, 1967, 1736, 1992, 1736, 2005, 1701, 6, 2029, 1702, " +
						"2041, 1737, 2029, 1770, 2042, 1804, 2031, 1839, 2005, 1839, 5, 2029, 1770, 2005, 1770, 1994, 1805, 1968, 1804, " +
						"1955, 1772, 5, 1967, 1806, 1956, 1838, 1967, 1876, 1955, 1907, 1967, 1941, 7, 2178, 1838, 2154, 1838, 2141, 1804, 2154, " +
						"1771, 2142, 1735, 2115, 1735, 2104, 1771, 14, 1968, 1873, 1993, 1873, 2005, 1906, 2031, 1906, 2042, 1873, 2067, 1873, " +
						"2080, 1907, 2103, 1907, 2117, 1873, 2142, 1873, 2154, 1907, 2179, 1907, 2192, 1874, 2192, 1873, 8, 2067, 1668, 2080, " +
						"1702, 2067, 1736, 2079, 1772, 2068, 1805, 2079, 1838, 2104, 1838, 2117, 1803, 2, 2080, 1702, 2104, 1702, 6, 2142, 1735, " +
						"2154, 1701, 2180, 1701, 2192, 1736, 2179, 1771, 2192, 1805, 3, 2229, 1908, 2216, 1874, 2190, 1874, 10, 2216, 1874, 2228, " +
						"1838, 2216, 1804, 2228, 1771, 2216, 1736, 2228, 1702, 2253, 1702, 2264, 1736, 2291, 1736, 2302, 1701, 4, 2291, 1736, " +
						"2302, 1771, 2291, 1805, 2267, 1805, 2, 2228, 1771, 2253, 1771, 7, 2302, 1771, 2329, 1771, 2340, 1736, 2364, 1736, 2376, " +
						"1769, 2364, 1804, 2340, 1804, 7, 2376, 1771, 2403, 1771, 2415, 1736, 2440, 1736, 2451, 1770, 2439, 1804, 2414, 1804, 3, " +
						"2451, 1770, 2477, 1770, 2488, 1737, 2, 2477, 1770, 2489, 1807, 2, 2142, 1668, 2154, 1701, 2, 2340, 1668, 2327, 1703, " +
						"3, 2365, 1670, 2376, 1702, 2403, 1702, 3, 2439, 1668, 2452, 1703, 2476, 1703, 6, 2252, 1839, 2266, 1875, 2253, 1906, " +
						"2265, 1943, 2254, 1974, 2267, 2010, 2, 1955, 1975, 1967, 2012, 15, 1993, 1941, 2003, 1976, 2029, 1976, 2042, 1942, 2068, " +
						"1942, 2080, 1975, 2104, 1975, 2116, 1942, 2141, 1942, 2154, 1974, 2178, 1974, 2191, 1941, 2216, 1941, 2229, 1976, 2255, " +
						"1976, 22, 2515, 1872, 2489, 1872, 2476, 1839, 2451, 1839, 2439, 1875, 2415, 1875, 2402, 1839, 2376, 1839, 2364, 1873, " +
						"2341, 1873, 2328, 1842, 2303, 1842, 2290, 1872, 2302, 1907, 2328, 1907, 2339, 1941, 2364, 1941, 2378, 1907, 2401, 1907, " +
						"2414, 1941, 2440, 1941, 2452, 1907, 4, 2489, 1872, 2477, 1909, 2489, 1942, 2477, 1976, 2, 2302, 1907, 2290, 1943, 3, 2302, " +
						"1975, 2328, 1975, 2342, 2010, 2, 2364, 2011, 2378, 1974, 2, 2414, 1941, 2403, 1977, 2, 2441, 1943, 2451, 1974, 2, 2160, " +
						"1632, 2179, 1632");

					// Level 1 keeps the same maze scale as level 0 but moves the maze 9 units
					// along the second axis instead of -4.8.
					this._mazeOffset = new Vector2(-1.26f, 9.0f);
					this._mazeScale = 0.7286f;

					this._foot = 26.0f;
					this._objectRadius = 0.1f;
					break;

				case 2:
					this._backgroundFilename = "Chapters/CompilationA/Backgrounds/back_20635";
					this._objectSprite = "2063_elementbegin356";
					this._goalSprite = "2063_elementend56";
					this._startPosition = new Vector2(183, -1);
					// As in level 0, the object scale is 0.4. Every level uses the same goal
					// tolerance of 0.1.
					this._object.Scale = 0.4f;
					this._goalDistanceTol = 0.1f;
					this._endPosition = new Vector2(-327, 0);
					this._specialPositions.Add(new Vector2(0, -206));
					this._specialPositions.Add(new Vector2(-97, 205));
					// Only level 2 sets _traceColor. Levels 0 and 1 keep whatever value the base
					// class holds.
					this._traceColor = Color.White;
					// All three levels set _hasGoalMarker to false.
					this._hasGoalMarker = false;
					
					// This is the only level that passes true as the second argument.
					this._maze.LoadFromString(
						1,
						true, 
						"2, 2370, 2070, 2329, 2070,  2, 2368, 2070, 2463, 2225, 2, 2343, 2068, 2226, 2223, 5, 2202, 1815, 2202, 1900, " +
						"2133, 1900, 2133, 1701, 2154, 1701, 2, 2178, 1647, 2178, 1733, 5, 2154, 1731, 2154, 1645, 2178, 1645, 2178, " +
						"1615, 2200, 1615, 3, 2203, 1787, 2203, 1588, 2251, 1588, 9, 2224, 1617, 2274, 1617, 2274, 1531, 2439, 1530, " +
						"2439, 1559, 2487, 1559, 2487, 1587, 2512, 1587, 2512, 1617, 2, 2275, 1586, 2345, 1586, 3, 2226, 1587, 2226, " +
						"1561, 2274, 1561, 2, 2297, 1618, 2297, 1589, 2, 2296, 1561, 2296, 1533, 3, 2320, 1568, 2392, 1568, 2392, " +
						"1531, 3, 2439, 1617, 2534, 1617, 2534, 1927, 3, 2535, 1645, 2556, 1645, 2556, 1851, 8, 2555, 1700, 2580, " +
						"1700, 2580, 1899, 2557, 1899, 2557, 1955, 2535, 1955, 2535, 1984, 2512, 1984, 3, 2487, 2013, 2511, 2013, " +
						"2511, 1846, 4, 2343, 1645, 2487, 1645, 2487, 1704, 2468, 1704, 4, 2510, 1929, 2487, 1929, 2487, 1732, 2468, " +
						"1732, 2, 2249, 1899, 2249, 1645, 2, 2203, 1644, 2299, 1644, 5, 2154, 1873, 2154, 1957, 2179, 1957, 2179, " +
						"1985, 2200, 1985, 3, 2203, 1930, 2203, 2013, 2225, 2013, 3, 2323, 2041, 2225, 2041, 2225, 1675, 5, 2181, " +
						"1872, 2181, 1841, 2167, 1841, 2167, 1758, 2134, 1758, 2, 2178, 1929, 2178, 1901, 6, 2249, 2014, 2274, 2014, " +
						"2274, 2068, 2345, 2068, 2345, 2013, 2297, 2013, 6, 2368, 2070, 2439, 2070, 2439, 2040, 2489, 2040, 2489, " +
						"1983, 2345, 1983, 3, 2345, 2040, 2415, 2040, 2415, 2011, 2, 2368, 2012, 2465, 2012, 4, 2320, 1982, 2249, " +
						"1982, 2249, 1954, 2489, 1954, 7, 2463, 1954, 2463, 1756, 2440, 1756, 2440, 1700, 2345, 1700, 2345, 1730, " +
						"2298, 1730, 3, 2296, 1842, 2296, 1700, 2250, 1700, 4, 2225, 1927, 2320, 1927, 2320, 1899, 2344, 1899, 5, " +
						"2344, 1954, 2344, 1927, 2369, 1927, 2369, 1870, 2297, 1870, 2, 2274, 1925, 2274, 1731, 2, 2274, 1900, " +
						"2298, 1900, 3, 2320, 1869, 2320, 1814, 2368, 1814, 5, 2320, 1788, 2320, 1757, 2369, 1757, 2369, 1729, " +
						"2438, 1729, 2, 2274, 1673, 2465, 1673, 3, 2321, 1704, 2321, 1616, 2415, 1616, 2, 2369, 1615, 2369, 1568, " +
						"3, 2391, 1588, 2462, 1588, 2462, 1617, 2, 2416, 1588, 2416, 1561, 3, 2343, 1814, 2343, 1784, 2392, 1784, " +
						"3, 2345, 1843, 2393, 1843, 2393, 1930, 3, 2415, 1953, 2415, 1926, 2440, 1926, 9, 2394, 1901, 2415, 1901, " +
						"2415, 1815, 2392, 1815, 2392, 1755, 2415, 1755, 2415, 1786, 2440, 1786, 2440, 1843, 2, 2415, 1871, 2441, " +
						"1871, 2, 2439, 1899, 2462, 1899, 3, 2488, 1815, 2511, 1815, 2511, 1647");
					this._mazeOffset = new Vector2(99.0f, 0.04f);
					this._mazeScale = 0.7311f;

					this._foot = 26.0f;
					// The smallest object radius of the three levels, 0.08 against 0.1 for the
					// others.
					this._objectRadius = 0.08f;
					break;

				// Any index other than 0, 1 or 2 changes nothing. The inherited fields keep their
				// base values and _backgroundFilename stays null.
				default:
					break;
			}
		}		
	}
	
	/// <summary>
	/// Adds no behaviour of its own. It passes the director through to RootStageI01p, which chooses
	/// the level.
	/// </summary>
	public class RootStageI0F1 : RootStageI01p
	{
		public RootStageI0F1(GameDirector director)
			: base(director)
		{
		}
	}
	
	public class StageI01F1 : RootStageI0F1
	{
		public StageI01F1(GameDirector director)
			: base(director)
		{
			// This assignment runs after every base constructor has finished, including the level
			// setup that RootStageI01p does in its constructor.
			BackgroundMusic = "main_theme";
		}
	}

}
