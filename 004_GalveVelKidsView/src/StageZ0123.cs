/*
 * Sets up one maze stage by filling fields inherited from RootStageZ012: the sprite to move, the
 * goal sprite, the start and end points, extra positions, the maze data and its sizing. C# runs
 * the base constructor first, so every assignment here replaces whatever RootStageZ012 set, and
 * _object and _specialPositions must already exist by then. Initialize only names the background
 * image and then hands control to the base, where movement, drawing and the goal check live. The
 * class itself holds data and no logic.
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
	public class StageZ0123 : RootStageZ012
	{ 
		/// <summary>
		/// Each field is assigned exactly once and none of these lines reads another, so their
		/// order relative to each other does not matter. They only need to come after
		/// base(director), which C# guarantees.
		/// </summary>
		public StageZ0123(GameDirector director)
			: base(director)
		{
			_objectSprite = "2063_elementbegin356";
			_goalSprite = "2063_elementend34";
			_startPosition = new Vector2(-56, -190);
			_endPosition = new Vector2(17, 187);
			// Changes a member of the object built by the base constructor; if the base left
			// _object null, this line would throw a NullReferenceException.
			_object.Scale = 0.5f;
			_goalDistanceTol = 0.1f;

			// Appends to the collection the base constructor created, so any entries it already
			// holds are kept next to these two points.
			_specialPositions.Add(new Vector2(-277, -168));
			_specialPositions.Add(new Vector2(274, 143));

			_hasGoalMarker = false;

			// Runs inside the constructor, so the maze text is loaded once for each StageZ0123
			// instance, before Initialize is ever called. The text is passed through unchanged.
			_maze.LoadFromString(1f, false, "84, 2155, 1632, 2142, 1668, 2117, 1668, 2104, 1634, 2081, 1634, 2069, 1665, 2042, 1665, 2030, 1635, 2006, 1634, 1994, 1667, 1967, 1667, 1956, 1635, 1932, 1635, 1918, 1668, 1931, 1705, 1919, 1737, 1931, 1771, 1919, 1803, 1932, 1842, 1918, 1872, 1932, 1909, 1919, 1940, 1931, 1977, 1919, 2012, 1933, 2044, 1956, 2044, 1967, 2012, 1994, 2012, 2007, 2046, 2031, 2046, 2043, 2012, 2067, 2012, 2081, 2044, 2105, 2044, 2117, 2010, 2142, 2010, 2154, 2046, 2180, 2046, 2189, 2010, 2213, 2010, 2227, 2044, 2253, 2044, 2267, 2010, 2292, 2009, 2305, 2046, 2328, 2046, 2342, 2010, 2365, 2010, 2379, 2043, 2403, 2043, 2414, 2010, 2440, 2010, 2452, 2044, 2478, 2044, 2490, 2009, 2514, 2009, 2526, 1976, 2514, 1940, 2526, 1908, 2515, 1872, 2528, 1839, 2515, 1803, 2526, 1769, 2514, 1735, 2527, 1702, 2513, 1668, 2491, 1668, 2476, 1634, 2453, 1634, 2441, 1667, 2414, 1667, 2401, 1634, 2377, 1634, 2365, 1670, 2340, 1668, 2328, 1634, 2304, 1634, 2292, 1668, 2266, 1668, 2253, 1632, 2229, 1632, 2217, 1668, 2191, 1668, 2179, 1635, 5, 1929, 1702, 1955, 1702, 1967, 1736, 1992, 1736, 2005, 1701, 6, 2029, 1702, 2041, 1737, 2029, 1770, 2042, 1804, 2031, 1839, 2005, 1839, 5, 2029, 1770, 2005, 1770, 1994, 1805, 1968, 1804, 1955, 1772, 5, 1967, 1806, 1956, 1838, 1967, 1876, 1955, 1907, 1967, 1941, 7, 2178, 1838, 2154, 1838, 2141, 1804, 2154, 1771, 2142, 1735, 2115, 1735, 2104, 1771, 14, 1968, 1873, 1993, 1873, 2005, 1906, 2031, 1906, 2042, 1873, 2067, 1873, 2080, 1907, 2103, 1907, 2117, 1873, 2142, 1873, 2154, 1907, 2179, 1907, 2192, 1874, 2192, 1873, 8, 2067, 1668, 2080, 1702, 2067, 1736, 2079, 1772, 2068, 1805, 2079, 1838, 2104, 1838, 2117, 1803, 2, 2080, 1702, 2104, 1702, 6, 2142, 1735, 2154, 1701, 2180, 1701, 2192, 1736, 2179, 1771, 2192, 1805, 3, 2229, 1908, 2216, 1874, 2190, 1874, 10, 2216, 1874, 2228, 1838, 2216, 1804, 2228, 1771, 2216, 1736, 2228, 1702, 2253, 1702, 2264, 1736, 2291, 1736, 2302, 1701, 4, 2291, 1736, 2302, 1771, 2291, 1805, 2267, 1805, 2, 2228, 1771, 2253, 1771, 7, 2302, 1771, 2329, 1771, 2340, 1736, 2364, 1736, 2376, 1769, 2364, 1804, 2340, 1804, 7, 2376, 1771, 2403, 1771, 2415, 1736, 2440, 1736, 2451, 1770, 2439, 1804, 2414, 1804, 3, 2451, 1770, 2477, 1770, 2488, 1737, 2, 2477, 1770, 2489, 1807, 2, 2142, 1668, 2154, 1701, 2, 2340, 1668, 2327, 1703, 3, 2365, 1670, 2376, 1702, 2403, 1702, 3, 2439, 1668, 2452, 1703, 2476, 1703, 6, 2252, 1839, 2266, 1875, 2253, 1906, 2265, 1943, 2254, 1974, 2267, 2010, 2, 1955, 1975, 1967, 2012, 15, 1993, 1941, 2003, 1976, 2029, 1976, 2042, 1942, 2068, 1942, 2080, 1975, 2104, 1975, 2116, 1942, 2141, 1942, 2154, 1974, 2178, 1974, 2191, 1941, 2216, 1941, 2229, 1976, 2255, 1976, 22, 2515, 1872, 2489, 1872, 2476, 1839, 2451, 1839, 2439, 1875, 2415, 1875, 2402, 1839, 2376, 1839, 2364, 1873, 2341, 1873, 2328, 1842, 2303, 1842, 2290, 1872, 2302, 1907, 2328, 1907, 2339, 1941, 2364, 1941, 2378, 1907, 2401, 1907, 2414, 1941, 2440, 1941, 2452, 1907, 4, 2489, 1872, 2477, 1909, 2489, 1942, 2477, 1976, 2, 2302, 1907, 2290, 1943, 3, 2302, 1975, 2328, 1975, 2342, 2010, 2, 2364, 2011, 2378, 1974, 2, 2414, 1941, 2403, 1977, 2, 2441, 1943, 2451, 1974, 2, 2160, 1632, 2179, 1632");
			_mazeOffset = new Vector2(-1.26f, 9f);
			_mazeScale = 0.7286f;
			_foot = 26;
			_objectRadius = 0.1f;
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			// Set before the base call, so anything base.Initialize does with BackgroundImage sees
			// this stage's image. Setting it after the call would leave the base working with the
			// earlier value.
			BackgroundImage = "Chapters/Mazes01/Backgrounds/back_23";

			base.Initialize(controllingPlayer, settings);
		}
	}
}
