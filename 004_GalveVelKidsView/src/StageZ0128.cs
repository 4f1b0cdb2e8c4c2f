/*
 * Configures a portrait maze stage that differs from StageZ0127 only in data: starter and goal
 * sprites, object scale, start and end points, maze text, offset and radius. The constructor
 * overwrites inherited fields after the base constructor runs, and Initialize sets orientation and
 * background before delegating.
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
	public class StageZ0128 : RootStageZ012
	{ 
		public StageZ0128(GameDirector director)
			: base(director)
		{
			_objectSprite = "mazes_starter10";
			_object.StartAngle = 0;
			_goalSpriteAngle = 0;
			_goalSprite = "mazes_PinkBall";
			_object.Scale = 0.67f;
			_hasGoalMarker = false;

			_goalDistanceTol = 0.1f;

			// The start (0, 178) and end (−110, −182) are 360 units apart vertically and 110
			// horizontally.
			_startPosition = new Vector2(0, 178);
			_endPosition = new Vector2(-110, -182);
			// Uses the same far position as StageZ0127.
			_farPosition = new Vector2(-200, -170);

			// Loaded once per instance with the second argument false; the text is passed as is.
			_maze.LoadFromString(1f, false, "6, 1949, 1949, 2212, 1949, 2212, 1586, 1657, 1586, 1657, 1948, 1917, 1948, 7, 1655, 1843, 1692, 1843, 1692, 1621, 1733, 1621, 1733, 1874, 1769, 1874, 1769, 1836, 2, 1768, 1586, 1768, 1804, 4, 1768, 1623, 2172, 1623, 2172, 1659, 2133, 1659, 2, 2101, 1660, 1913, 1660, 3, 1877, 1624, 1877, 1695, 2099, 1695, 2, 2132, 1697, 2211, 1697, 2, 1730, 1657, 1764, 1657, 4, 1804, 1622, 1804, 1915, 1693, 1915, 1693, 1877, 3, 1839, 1622, 1839, 1915, 1994, 1915, 4, 1919, 1878, 1876, 1878, 1876, 1735, 2213, 1735, 2, 2172, 1736, 2172, 1916, 4, 1948, 1912, 1948, 1873, 1988, 1873, 1988, 1766, 5, 2064, 1767, 1915, 1767, 1915, 1837, 1953, 1837, 1950, 1766, 3, 2026, 1770, 2026, 1911, 2137, 1911, 4, 2094, 1768, 2137, 1768, 2137, 1878, 2059, 1878, 6, 2023, 1842, 2061, 1842, 2061, 1800, 2101, 1800, 2101, 1843, 2137, 1843, 2, 1917, 1948, 1917, 1986, 2, 1916, 1986, 1951, 1986, 2, 1949, 1986, 1949, 1949");
			_mazeOffset = new Vector2(-7f, 13.78f);
			_mazeScale = 0.73166f;
			_foot = 17;
			_objectRadius = 0.13f;

			_reverseSound = "206_principeReverse";
			_forwardSound = "206_principeAvanza";
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			// Must come before base.Initialize so the base reads the portrait setting.
			IsLandscape = false;

			BackgroundImage = "Chapters/Mazes01/Backgrounds/back_28";

			base.Initialize(controllingPlayer, settings);
		}
	}
}
