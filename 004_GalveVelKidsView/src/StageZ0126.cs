/*
 * Sets up one maze stage as a data-only subclass of RootStageZ012. The constructor replaces the
 * inherited sprites, object scale, start and end points, goal tolerance, trace colour, maze text
 * and sizing after the base constructor has run. It adds no special positions. Initialize sets the
 * background image and then delegates to the base, which owns all movement and goal logic.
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
	public class StageZ0126 : RootStageZ012
	{ 
		public StageZ0126(GameDirector director)
			: base(director)
		{
			_objectSprite = "2063_elementbegin356";
			_goalSprite = "2063_elementend56";
			// Writes straight into the object created by the base constructor, so that object must
			// exist before this line.
			_object.Scale = 0.47f;
			// The start (−178, −3) and end (73.5, 0) are 251.5 units apart in x and only 3 apart
			// in y.
			_startPosition = new Vector2(-178, -3);
			_endPosition = new Vector2(73.5f, 0);
	
			// Unlike StageZ0123 to StageZ0125, this constructor adds nothing to _specialPositions,
			// so the collection keeps only what the base constructor put in it.
			_goalDistanceTol = 0.1f;

			_traceColor = Color.White;
			_hasGoalMarker = false;

			// Loaded with the second argument false, as in StageZ0123, once for each instance.
			_maze.LoadFromString(1f, false, " 2, 1854, 1723, 1854, 1755, 2, 1852, 1720, 1714, 1648, 2, 1852, 1750, 1712, 1833, 2, 1992, 1558, 1992, 1796, 3, 2019, 1535, 1964, 1535, 1964, 1609, 9, 1964, 1560, 1937, 1560, 1937, 1584, 1909, 1584, 1909, 1607, 1881, 1607, 1881, 1655, 1854, 1655, 1854, 1722, 5, 2075, 1559, 2019, 1559, 2019, 1513, 2212, 1513, 2212, 1535, 3, 2046, 1535, 2268, 1535, 2268, 1558, 2, 2101, 1559, 2211, 1559, 5, 2240, 1558, 2295, 1558, 2295, 1583, 2323, 1583, 2323, 1608, 8, 2132, 1560, 2132, 1607, 2187, 1607, 2187, 1656, 2213, 1656, 2213, 1678, 2242, 1678, 2242, 1722, 3, 2048, 1559, 2048, 1581, 2130, 1581, 4, 2020, 1584, 2020, 1605, 2103, 1605, 2103, 1632, 3, 2019, 1633, 2019, 1679, 1993, 1679, 2, 2127, 1630, 2239, 1630, 4, 2019, 1655, 2048, 1655, 2048, 1630, 2104, 1630, 2, 2157, 1584, 2239, 1584, 4, 2213, 1584, 2213, 1609, 2352, 1609, 2352, 1658, 2, 2270, 1583, 2270, 1607, 4, 2213, 1656, 2297, 1656, 2297, 1630, 2321, 1630, 2, 2268, 1630, 2268, 1656, 13, 2326, 1844, 2326, 1657, 2380, 1657, 2380, 1820, 2353, 1820, 2353, 1868, 2323, 1868, 2323, 1891, 2298, 1891, 2298, 1917, 2270, 1917, 2270, 1940, 2157, 1940, 6, 1962, 1726, 1882, 1726, 1882, 1750, 1852, 1750, 1852, 1820, 1906, 1820, 6, 1882, 1821, 1882, 1867, 2048, 1867, 2048, 1939, 2102, 1939, 2102, 1914, 5, 1910, 1867, 1910, 1891, 1937, 1891, 1937, 1916, 2017, 1916, 6, 1964, 1914, 1964, 1939, 2020, 1939, 2020, 1963, 2215, 1963, 2215, 1941, 4, 1937, 1606, 1937, 1632, 1909, 1632, 1909, 1679, 2, 1879, 1678, 1961, 1678, 4, 1992, 1632, 1965, 1632, 1965, 1655, 1934, 1655, 3, 1937, 1678, 1937, 1701, 1991, 1701, 2, 1855, 1703, 1905, 1703, 3, 1909, 1726, 1909, 1796, 1881, 1796, 2, 1852, 1773, 1881, 1773, 2, 1937, 1750, 1992, 1750, 2, 1909, 1773, 1960, 1773, 6, 1989, 1820, 1964, 1820, 1964, 1796, 2019, 1796, 2019, 1845, 1910, 1845, 2, 1937, 1796, 1937, 1845, 4, 2020, 1819, 2048, 1819, 2048, 1844, 2187, 1844, 5, 2185, 1893, 2185, 1820, 2213, 1820, 2213, 1795, 2242, 1795, 2, 2242, 1749, 2242, 1893, 3, 2325, 1679, 2268, 1679, 2268, 1702, 7, 2298, 1702, 2298, 1726, 2267, 1726, 2267, 1749, 2295, 1749, 2295, 1773, 2323, 1773, 2, 2270, 1774, 2270, 1919, 4, 2103, 1845, 2103, 1893, 2075, 1893, 2075, 1914, 2, 2132, 1868, 2132, 1964, 3, 2157, 1867, 2157, 1917, 2240, 1917, 3, 2242, 1845, 2212, 1845, 2212, 1914, 2, 2298, 1795, 2298, 1895, 2, 2077, 1844, 2077, 1871, 2, 1962, 1891, 2048, 1891, 2, 2352, 1679, 2380, 1679, 2, 2352, 1726, 2380, 1726, 2, 2326, 1702, 2354, 1702, 2, 2326, 1750, 2354, 1750, 2, 2326, 1798, 2354, 1798, 2, 2352, 1773, 2380, 1773");
			// Of all these stages this has the largest horizontal offset apart from StageZ0125's
			// 99, and it is paired with the same 0.7286 scale as StageZ0123.
			_mazeOffset = new Vector2(-71.5f, 0.68f);
			_mazeScale = 0.7286f;
			_foot = 26;
			_objectRadius = 0.09f;
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			// Assigned before the base call so base.Initialize sees back_26.
			BackgroundImage = "Chapters/Mazes01/Backgrounds/back_26";

			base.Initialize(controllingPlayer, settings);
		}
	}
}
