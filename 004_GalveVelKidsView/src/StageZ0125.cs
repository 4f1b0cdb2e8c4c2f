/*
 * Sets up one maze stage by overwriting fields inherited from RootStageZ012 once the base
 * constructor has finished. It gives the moving object and goal sprites, start and end points, two
 * extra positions, a white trace colour, the maze text and its sizing. Initialize then names this
 * stage's background before delegating to the base implementation, which does all the work. The
 * base constructor must leave _object, _specialPositions and _maze non-null, because this
 * constructor uses all three directly.
 */
using GalveVel;

using GalveVel.Core;
using GalveVel.Core.Logic;
using GalveVel.Core.View;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;

namespace GalveVel.Kids.View
{
	public class StageZ0125 : RootStageZ012
	{ 
		public StageZ0125(GameDirector director)
			: base(director)
		{
			_objectSprite = "2063_elementbegin356";
			_goalSprite = "2063_elementend56";
			// The start (183, −1) and end (−327, 0) lie almost on one horizontal line, 510 units
			// apart in x.
			_startPosition = new Vector2(183, -1);
			// At 0.4 this is smaller than the 0.5 used in StageZ0123 and StageZ0124.
			_object.Scale = 0.4f;

			_goalDistanceTol = 0.1f;
			_endPosition = new Vector2(-327, 0);

			// The two points are appended in this order, after any the base constructor added.
			_specialPositions.Add(new Vector2(0, -206));
			_specialPositions.Add(new Vector2(-97, 205));

			// Replaces the inherited trace colour; StageZ0123 and StageZ0124 leave it at the base
			// value.
			_traceColor = Color.White;
			_hasGoalMarker = false;
			// Loaded with the second argument true, as in StageZ0124, once per instance during
			// construction.
			_maze.LoadFromString(1f, true, "2, 2370, 2070, 2329, 2070,  2, 2368, 2070, 2463, 2225, 2, 2343, 2068, 2226, 2223, 5, 2202, 1815, 2202, 1900, 2133, 1900, 2133, 1701, 2154, 1701, 2, 2178, 1647, 2178, 1733, 5, 2154, 1731, 2154, 1645, 2178, 1645, 2178, 1615, 2200, 1615, 3, 2203, 1787, 2203, 1588, 2251, 1588, 9, 2224, 1617, 2274, 1617, 2274, 1531, 2439, 1530, 2439, 1559, 2487, 1559, 2487, 1587, 2512, 1587, 2512, 1617, 2, 2275, 1586, 2345, 1586, 3, 2226, 1587, 2226, 1561, 2274, 1561, 2, 2297, 1618, 2297, 1589, 2, 2296, 1561, 2296, 1533, 3, 2320, 1568, 2392, 1568, 2392, 1531, 3, 2439, 1617, 2534, 1617, 2534, 1927, 3, 2535, 1645, 2556, 1645, 2556, 1851, 8, 2555, 1700, 2580, 1700, 2580, 1899, 2557, 1899, 2557, 1955, 2535, 1955, 2535, 1984, 2512, 1984, 3, 2487, 2013, 2511, 2013, 2511, 1846, 4, 2343, 1645, 2487, 1645, 2487, 1704, 2468, 1704, 4, 2510, 1929, 2487, 1929, 2487, 1732, 2468, 1732, 2, 2249, 1899, 2249, 1645, 2, 2203, 1644, 2299, 1644, 5, 2154, 1873, 2154, 1957, 2179, 1957, 2179, 1985, 2200, 1985, 3, 2203, 1930, 2203, 2013, 2225, 2013, 3, 2323, 2041, 2225, 2041, 2225, 1675, 5, 2181, 1872, 2181, 1841, 2167, 1841, 2167, 1758, 2134, 1758, 2, 2178, 1929, 2178, 1901, 6, 2249, 2014, 2274, 2014, 2274, 2068, 2345, 2068, 2345, 2013, 2297, 2013, 6, 2368, 2070, 2439, 2070, 2439, 2040, 2489, 2040, 2489, 1983, 2345, 1983, 3, 2345, 2040, 2415, 2040, 2415, 2011, 2, 2368, 2012, 2465, 2012, 4, 2320, 1982, 2249, 1982, 2249, 1954, 2489, 1954, 7, 2463, 1954, 2463, 1756, 2440, 1756, 2440, 1700, 2345, 1700, 2345, 1730, 2298, 1730, 3, 2296, 1842, 2296, 1700, 2250, 1700, 4, 2225, 1927, 2320, 1927, 2320, 1899, 2344, 1899, 5, 2344, 1954, 2344, 1927, 2369, 1927, 2369, 1870, 2297, 1870, 2, 2274, 1925, 2274, 1731, 2, 2274, 1900, 2298, 1900, 3, 2320, 1869, 2320, 1814, 2368, 1814, 5, 2320, 1788, 2320, 1757, 2369, 1757, 2369, 1729, 2438, 1729, 2, 2274, 1673, 2465, 1673, 3, 2321, 1704, 2321, 1616, 2415, 1616, 2, 2369, 1615, 2369, 1568, 3, 2391, 1588, 2462, 1588, 2462, 1617, 2, 2416, 1588, 2416, 1561, 3, 2343, 1814, 2343, 1784, 2392, 1784, 3, 2345, 1843, 2393, 1843, 2393, 1930, 3, 2415, 1953, 2415, 1926, 2440, 1926, 9, 2394, 1901, 2415, 1901, 2415, 1815, 2392, 1815, 2392, 1755, 2415, 1755, 2415, 1786, 2440, 1786, 2440, 1843, 2, 2415, 1871, 2441, 1871, 2, 2439, 1899, 2462, 1899, 3, 2488, 1815, 2511, 1815, 2511, 1647");
			_mazeOffset = new Vector2(99, 0.04f);
			_mazeScale = 0.7311f;
			// _foot and _objectRadius are 20 and 0.08 here, below the 26 and 0.1 used in
			// StageZ0123 and StageZ0124.
			_foot = 20;
			_objectRadius = 0.08f;
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			// Must be set before base.Initialize runs so the base picks up back_25 rather than an
			// earlier value.
			BackgroundImage = "Chapters/Mazes01/Backgrounds/back_25";

			base.Initialize(controllingPlayer, settings);
		}
	}
}
