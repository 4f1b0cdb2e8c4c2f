/*
 * Builds one maze stage as a data-only subclass of RootStageZ012. The constructor overwrites the
 * inherited sprite, position, tolerance, maze and sizing fields after the base constructor has
 * run. Initialize sets the background image and then defers to the base for everything else.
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
	public class StageZ0124 : RootStageZ012
	{ 
		public StageZ0124(GameDirector director)
			: base(director)
		{
			_objectSprite = "2063_elementbegin124";
			// The start and end points share x = 266 and differ only in y: from −77.8 to −28, a
			// gap of 49.8 units.
			_startPosition = new Vector2(266, -77.8f);
			_goalSprite = "2063_elementend34";
			_object.Scale = 0.5f;
			_endPosition = new Vector2(266, -28);

			_goalDistanceTol = 0.1f;

			// Adds a single extra point, against two in StageZ0123; it is appended after anything
			// the base constructor placed in the collection.
			_specialPositions.Add(new Vector2(23, 192));

			_hasGoalMarker = false;

			// Unlike StageZ0123, the second argument is true here; the maze text is loaded once
			// per instance inside the constructor.
			_maze.LoadFromString(1f, true, "19, 1998, 1915, 1974, 1863, 1999, 1813, 1973, 1759, 2000, 1710, 1976, 1656, 2386, 1656, 2409, 1707, 2386, 1759, 2411, 1812, 2384, 1864, 2412, 1915, 2384, 1969, 2411, 2020, 2384, 2068, 2411, 2123, 2386, 2174, 2411, 2225, 2193, 2225, 5, 2100, 1914, 2076, 1864, 2024, 1864, 1974, 1966, 2000, 2017, 7, 2049, 1915, 1973, 2069, 1999, 2122, 1973, 2173, 1999, 2225, 2206, 2225, 2179, 2175, 11, 2308, 1812, 2282, 1759, 2307, 1708, 2361, 1708, 2334, 1761, 2361, 1813, 2336, 1863, 2282, 1863, 2231, 1758, 2129, 1758, 2079, 1659, 4, 2336, 1863, 2361, 1914, 2308, 2017, 2359, 2124, 2, 2334, 2071, 2361, 2017, 3, 2282, 1656, 2256, 1708, 2204, 1708, 2, 2152, 1707, 2177, 1757, 6, 2078, 1761, 2050, 1708, 2025, 1758, 2050, 1812, 2206, 1813, 2257, 1914, 5, 2104, 1813, 2154, 1915, 2129, 1967, 2076, 1967, 2051, 2020, 4, 2129, 1967, 2154, 2021, 2127, 2072, 2101, 2018, 6, 2255, 2122, 2232, 2174, 2284, 2174, 2309, 2122, 2282, 2072, 2127, 2072, 2, 2232, 2174, 2257, 2226, 4, 2024, 2069, 2076, 2069, 2102, 2123, 2206, 2123, 3, 2152, 2122, 2126, 2175, 2155, 2226, 4, 1999, 2122, 2051, 2122, 2076, 2174, 2026, 2175, 2, 2332, 2174, 2386, 2174, 3, 2180, 1863, 2231, 1966, 2283, 1966, 4, 2307, 1914, 2260, 2018, 2206, 2018, 2180, 1967, 2, 2205, 1914, 2231, 1864");
			_mazeOffset = new Vector2(-12.22f, -3.079f);
			_mazeScale = 0.73009f;
			_foot = 26;
			_objectRadius = 0.1f;
		}

		/// <summary>
		/// Set before the base call for the same reason as in the other stages: the base must see
		/// this stage's image.
		/// </summary>
		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			BackgroundImage = "Chapters/Mazes01/Backgrounds/back_24";

			base.Initialize(controllingPlayer, settings);
		}
	}
}
