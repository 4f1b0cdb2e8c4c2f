/*
 * Sets up a RootStage2061 maze stage. It is the only file here that imports System, which it needs
 * for Math.PI when setting the object's start angle. The constructor supplies all stage data.
 * Initialize turns IsLandscape off and sets the background before the base call. Prepare spawns
 * four StarHighlight emitters, one in each quadrant around the anchor, before base.Prepare.
 */
using System;
using GalveVel.Core;
using GalveVel.Core.View;
using GalveVel.Core.UI;
using GalveVel.Kids.UI;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace GalveVel.Kids.View
{
	public class Stage20615 : RootStage2061
	{
		public Stage20615(GameDirector director)
			: base(director)
		{
			_objectSprite = "20615_elementbegin";

			_object.Scale = 0.4f;

			// Math.PI is a double, so it is cast to float before multiplying by 0.75f. π × 0.75 ≈
			// 2.356 radians, which is three eighths of a full turn.
			_object.StartAngle = (float)Math.PI * 0.75f;

			// At (-178, -40), this point lies 123 units left of and 31 above _startPosition (-55,
			// -9), on the side away from _endPosition (348, 147).
			_farPosition = new Vector2(-178, -40);

			_startPosition = new Vector2(-55, -9);

			_endPosition = new Vector2 (348, 147);

			// Passes false as the second argument, as Stages 20614, 20616 and 20621 do, where
			// Stages 20611 to 20613 pass true.
			_maze.LoadFromString
			(
				1.0f,
				false,
				"2, 1877, 1619, 1535, 1490, 2, 1876, 1645, 1534, 1756, 3, 1938, 1579, 1994, 1579, 1994, 1634, 6, 1996, 1607, 2022, 1607, 2022, 1578, 2107, 1578, 2107, 1522, 2161, 1522, 3, 2191, 1497, 2191, 1551, 2133, 1551, 2, 2052, 1496, 2052, 1525, 3, 2163, 1553, 2163, 1579, 2219, 1579, 3, 2219, 1523, 2219, 1662, 2163, 1662, 3, 2050, 1607, 2191, 1607, 2191, 1632, 2, 2133, 1578, 2133, 1605, 2, 2078, 1608, 2078, 1663, 2, 2050, 1662, 2132, 1662, 6, 2106, 1634, 2106, 1743, 2077, 1743, 2077, 1773, 2163, 1773, 2163, 1799, 3, 2133, 1633, 2163, 1633, 2163, 1743, 2, 2132, 1689, 2163, 1689, 2, 2106, 1715, 2132, 1715, 6, 2133, 1743, 2189, 1743, 2189, 1773, 2220, 1773, 2220, 1717, 2236, 1717, 3, 2191, 1717, 2191, 1687, 2245, 1687, 4, 1991, 1689, 1938, 1689, 1938, 1799, 2251, 1799, 2, 1966, 1606, 1966, 1715, 3, 2047, 1634, 2020, 1634, 2020, 1771, 2, 1994, 1662, 2020, 1662, 3, 2020, 1687, 2078, 1687, 2078, 1717, 2, 2051, 1717, 2051, 1799, 4, 2021, 1717, 1994, 1717, 1994, 1743, 1938, 1743, 3, 1965, 1773, 1994, 1773, 1994, 1797, 2, 1938, 1522, 2019, 1522, 3, 1964, 1549, 2077, 1549, 2077, 1497, 8, 1875, 1620, 1877, 1620, 1936, 1620, 1936, 1495, 2245, 1495, 2245, 1687, 2275, 1688, 2272, 1773, 2, 1980, 1646, 1877, 1646, 3, 2105, 1430, 2105, 1469, 2159, 1469, 2, 2161, 1440, 2132, 1440, 2, 2190, 1495, 2190, 1453, 2, 1967, 1469, 2017, 1469, 3, 2016, 1442, 2077, 1442, 2077, 1495, 3, 2246, 1549, 2286, 1549, 2286, 1650, 2, 2269, 1650, 2312, 1650, 3, 1898, 1548, 1907, 1548, 1907, 1597, 3, 1909, 1646, 1909, 1720, 1887, 1720, 2, 2018, 1801, 2018, 1853, 5, 2019, 1830, 2094, 1830, 2094, 1848, 2139, 1847, 2139, 1800, 4, 2206, 1801, 2206, 1825, 2172, 1825, 2172, 1852, 2, 1970, 1799, 1970, 1829"
			);

			_mazeOffset = new Vector2(-245, -8.4f);

			_mazeScale = 0.7327f;

			_foot = 16;

			_objectRadius = 0.08f;

			_reverseSound = "206_razzoReverse";

			_forwardSound = "206_razzoAvanza";
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			// Assigned before base.Initialize, like the background path on the next line.
			IsLandscape = false;

			BackgroundImage = @"Chapters/Chapter06/Backgrounds/back_20615";

			base.Initialize(controllingPlayer, settings);
		}

		public override void Prepare()
		{
			// The offsets (400, -250), (-450, -200), (300, 270) and (-350, 200) cover all four
			// sign combinations around the anchor.
			Particles.Spawn("0", "StarHighlight", GetAbsoluteFromAnchor(400, -250), 0f);

			Particles.Spawn("1", "StarHighlight", GetAbsoluteFromAnchor(-450, -200), 0f);

			Particles.Spawn("2", "StarHighlight", GetAbsoluteFromAnchor(300, 270), 0f);

			Particles.Spawn("3", "StarHighlight", GetAbsoluteFromAnchor(-350, 200), 0f);

			base.Prepare();
		}
	}
}
