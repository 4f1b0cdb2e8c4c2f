/*
 * Configures six maze stages that share the RootStageZ01a chain through the empty RootStageZ011
 * layer. Each constructor runs after the base constructors and fills the inherited maze fields:
 * path data loaded into _maze, offset, scale, foot, object radius, object sprite, start, far and
 * end positions, and sounds. Initialize sets the background image, and in some stages IsLandscape,
 * before base.Initialize, where RootStageZ01a adds the music. Prepare creates the stage's
 * particles or rain effect and only then calls base.Prepare.
 */
using System;
using Microsoft.Xna.Framework;
using GalveVel.Core.View;
using GalveVel.Core.UI;
using GalveVel.Kids.UI;

namespace GalveVel.Kids.View
{
    /// <summary>
    /// Adds nothing itself; it places StageZ0111 to StageZ0116 under one base so they inherit
    /// RootStageZ01a's end particles and music.
    /// </summary>
    public class RootStageZ011 : RootStageZ01a
    {
        public RootStageZ011(GameDirector director)
            : base(director)
        {
        }
    }

	/// <summary>
	/// Portrait maze stage. Unlike Z0112, Z0113 and Z0115, it sets IsLandscape in the constructor
	/// rather than in Initialize.
	/// </summary>
	public class StageZ0111 : RootStageZ011
	{
		public StageZ0111(GameDirector director)
			: base(director)
		{
			this.IsLandscape = false;

			// _maze is dereferenced here, so the base constructor chain must already have created
			// it. The second argument is true, as in Z0112 and Z0113; Z0114 to Z0116 pass false.
			// The numbers read as a count followed by that many x,y pairs. The leading 3 is
			// followed by (2114,1197), (2180,1197) and (2180,1177), and the 4 after them opens the
			// next run.
			_maze.LoadFromString(1.0f, true, "3, 2114, 1197, 2180, 1197, 2180, 1177, 4, 2155, 1132, 2155, 1154, 2134, 1154, 2134, 1197, 4, 2001, 1360, 2001, 1418, 1966, 1418, 1966, 1494, 3, 2031, 1302, 2031, 1359, 2001, 1359, 6, 2191, 1230, 2149, 1230, 2149, 1282, 2070, 1282, 2070, 1302, 1968, 1302, 7, 2168, 1405, 2101, 1405, 2101, 1384, 2042, 1384, 2042, 1454, 2007, 1454, 2006, 1504, 3, 1966, 1300, 1966, 1217, 2082, 1217, 5, 2044, 1248, 2001, 1248, 2001, 1272, 2031, 1272, 2031, 1300, 4, 2114, 1197, 2114, 1248, 2083, 1249, 2083, 1216, 2, 2195, 1289, 2195, 1264, 4, 2269, 1359, 2256, 1359, 2256, 1383, 2214, 1383, 2, 2168, 1301, 2168, 1319, 4, 2369, 1319, 2234, 1319, 2234, 1288, 2194, 1288, 5, 2300, 1414, 2300, 1359, 2269, 1359, 2269, 1334, 2269, 1319, 7, 2168, 1317, 2168, 1340, 2213, 1340, 2212, 1446, 2077, 1445, 2077, 1422, 2042, 1422, 2, 2102, 1339, 2033, 1340, 3, 2102, 1320, 2102, 1359, 2168, 1359, 5, 2182, 1264, 2239, 1264, 2239, 1155, 2190, 1155, 2189, 1120, 2, 2189, 1119, 2348, 913, 2, 2154, 1132, 1973, 911");
			_mazeOffset = new Vector2(-263f, -21f);
			// Set per stage. Here the values are _foot 30 and _objectRadius 0.084, the largest
			// foot in this file; Z0114 uses 14 and 0.065.
			_foot = 30f;
			_objectRadius = 0.084f;

			_objectSprite = "20611_elementbegin";
			// _object is also dereferenced in the constructor, so the base chain must have created
			// it before this point.
			_object.Scale = 0.4f;

			// Same scale as Z0112, Z0115 and Z0116. Z0113 uses 0.73169 and Z0114 uses 0.840205.
			_mazeScale = 0.7327f;
			_startPosition = new Vector2(-107.0f, -5.0f);
			// Derived from the start rather than written out: (-107, -5) - (40, 140) = (-147,
			// -145). Moving _startPosition therefore moves the far point with it.
			_farPosition = _startPosition - new Vector2(40.0f, 140.0f);
			_endPosition = new Vector2(303f, 183f);

			// The color of the traces
			_traceColor = Color.DarkCyan;

			_reverseSound = "206_farfallaReverse";
			_forwardSound = "206_farfallaAvanza";
		}

		public override void Initialize(Nullable<PlayerIndex> controllingPlayer, ViewSettings settings)
		{
			// Assigned before base.Initialize, so the base initialization, and RootStageZ01a's
			// music step inside it, run with this background already set.
			this.BackgroundImage = "Chapters/Mazes01/Backgrounds/back_11";

			base.Initialize(controllingPlayer, settings);
		}

		public override void Prepare()
		{
			// Three Flowers0 emitters keyed "2", "0" and "1". Their positions pass through
			// GetAbsoluteFromAnchor first, and the trailing 0f is the same in every Spawn call in
			// this file.
			Particles.Spawn("2", "Flowers0", GetAbsoluteFromAnchor(290f, -280f), 0f);
			Particles.Spawn("0", "Flowers0", GetAbsoluteFromAnchor(110f, -230f), 0f);
			Particles.Spawn("1", "Flowers0", GetAbsoluteFromAnchor(320f, 270f), 0f);

			// The particles are spawned before base.Prepare runs, so they already exist for
			// whatever the base preparation does.
			base.Prepare();
		}
	}

	/// <summary>
	/// Here the far point (-23, -43) lies between the start (-80, -92.8) and the end (90, 131) on
	/// both axes. In Z0111 it lies beyond the start instead.
	/// </summary>
	public class StageZ0112 : RootStageZ011
	{
		public StageZ0112(GameDirector director)
			: base(director)
		{
			_objectSprite = "20612_elementbegin";
			_object.Scale = 0.4f;

			_startPosition = new Vector2(-80.0f, -92.8f);
			_farPosition = new Vector2(-23f, -43f);
			_endPosition = new Vector2(90f, 131f);

			// Passes true, like Z0111. These coordinates are in the hundreds rather than the
			// thousands: the first run is 2 points, (541,459) and (550,498).
			_maze.LoadFromString(1.0f, true, "2, 541, 459, 550, 498, 7, 643, 576, 673, 604, 614, 668, 617, 670, 638, 691, 575, 756, 562, 744, 2, 563, 686, 613, 732, 8, 522, 647, 539, 630, 570, 658, 590, 637, 521, 572, 500, 595, 480, 577, 495, 563, 3, 460, 639, 477, 621, 501, 643, 20, 452, 600, 412, 641, 436, 663, 394, 707, 419, 729, 509, 634, 562, 685, 527, 723, 501, 699, 418, 786, 344, 717, 391, 666, 367, 644, 491, 512, 514, 535, 569, 478, 630, 535, 653, 512, 640, 499, 630, 508, 3, 655, 392, 627, 423, 601, 400, 5, 674, 428, 647, 457, 678, 487, 706, 457, 740, 490, 3, 541, 459, 568, 429, 624, 478, 3, 616, 413, 587, 444, 587, 444, 4, 602, 562, 564, 526, 544, 548, 670, 669, 4, 632, 590, 712, 506, 729, 522, 727, 524, 2, 637, 412, 664, 437, 2, 574, 694, 590, 677, 2, 729, 522, 771, 700, 2, 739, 490, 949, 410");
			_mazeOffset = new Vector2(120.6f, -154f);
			_mazeScale = 0.7327f;
			_foot = 26f;
			_objectRadius = 0.07f;

			_reverseSound = "206_coniglioReverse";
			_forwardSound = "206_coniglioAvanza";
		}

		public override void Initialize(Nullable<PlayerIndex> controllingPlayer, ViewSettings settings)
		{
			// IsLandscape is set here, before base.Initialize, instead of in the constructor as
			// Z0111 does.
			this.IsLandscape = false;

			this.BackgroundImage = "Chapters/Mazes01/Backgrounds/back_12";

			base.Initialize(controllingPlayer, settings);
		}

		public override void Prepare()
		{
			// Two Flowers1 emitters keyed "0" and "1", at (-170, 120) and (-200, 180), 30 apart in
			// x and 60 in y.
			Particles.Spawn("0", "Flowers1", GetAbsoluteFromAnchor(-170f, 120f), 0f);
			Particles.Spawn("1", "Flowers1", GetAbsoluteFromAnchor(-200f, 180f), 0f);

			base.Prepare();
		}
	}

	/// <summary>
	/// Maze stage whose object starts rotated and which uses a yellow goal marker. Its far point
	/// differs from the start by only (-1, -5).
	/// </summary>
	public class StageZ0113 : RootStageZ011
	{
		public StageZ0113(GameDirector director)
			: base(director)
		{
			_objectSprite = "20613_elementbegin";
			_object.Scale = 0.45f;
			// -PiOver2 is -π/2, about -1.5708 radians, a quarter turn in the negative direction.
			_object.StartAngle = -MathHelper.PiOver2;

			_farPosition = new Vector2(10f, -160f);
			_startPosition = new Vector2(11f, -155f);
			_endPosition = new Vector2(6f, 213f);

			// Only Z0113, Z0114 and Z0116 assign _goalMarkerSprite; the other stages leave it
			// untouched.
			_goalMarkerSprite = "206_spotYellow";

			// Passes true, like Z0111 and Z0112. The scale of 0.73169 is slightly below the 0.7327
			// used by most stages here.
			_maze.LoadFromString(1.0f, true, "11, 2067, 1247, 2067, 1181, 2096, 1181, 2096, 1149, 2245, 1149, 2245, 1180, 2275, 1180, 2275, 1212, 2306, 1212, 2306, 1347, 2331, 1347, 3, 2247, 1378, 2356, 1378, 2356, 1378, 2, 2306, 1280, 2336, 1280, 4, 2127, 1149, 2127, 1247, 2156, 1247, 2156, 1315, 4, 2186, 1150, 2186, 1280, 2217, 1280, 2217, 1414, 6, 2215, 1179, 2215, 1214, 2249, 1214, 2249, 1446, 2185, 1446, 2185, 1314, 3, 2066, 1214, 2036, 1214, 2036, 1281, 4, 2065, 1279, 2007, 1279, 2007, 1376, 1987, 1376, 3, 2037, 1312, 2037, 1411, 2185, 1411, 3, 2095, 1247, 2095, 1313, 2066, 1313, 2, 2096, 1281, 2156, 1281, 2, 2095, 1213, 2126, 1213, 3, 2155, 1180, 2155, 1213, 2186, 1213, 2, 2186, 1247, 2214, 1247, 2, 2247, 1247, 2274, 1247, 2, 2274, 1279, 2274, 1378, 3, 2127, 1312, 2127, 1380, 2155, 1380, 2, 2038, 1346, 2065, 1346, 2, 2128, 1314, 2157, 1314, 2, 2096, 1345, 2185, 1345, 3, 2066, 1379, 2097, 1379, 2097, 1412, 6, 2068, 1578, 2034, 1578, 2034, 1510, 2003, 1510, 2003, 1411, 1985, 1411, 8, 2039, 1477, 2067, 1477, 2067, 1610, 2158, 1610, 2158, 1576, 2217, 1576, 2217, 1610, 2190, 1610, 2, 2128, 1411, 2128, 1447, 4, 2005, 1445, 2098, 1445, 2098, 1512, 2212, 1512, 4, 2097, 1478, 2277, 1478, 2277, 1411, 2304, 1411, 3, 2318, 1492, 2318, 1456, 2350, 1456, 9, 2096, 1576, 2127, 1576, 2127, 1541, 2277, 1541, 2277, 1511, 2335, 1511, 2335, 1411, 2355, 1411, 2357, 1411, 2, 2068, 1542, 2095, 1542, 2, 2157, 1444, 2157, 1478, 2, 2247, 1478, 2247, 1510, 3, 2244, 1576, 2312, 1576, 2312, 1511, 6, 2086, 1611, 2086, 1644, 2248, 1644, 2248, 1610, 2289, 1610, 2289, 1575, 2, 2156, 1147, 2156, 1126, 2, 2355, 1379, 2334, 1278, 2, 2355, 1378, 2410, 1308, 2, 2410, 1308, 2410, 1452, 2, 2410, 1452, 2355, 1410");
			_mazeOffset = new Vector2(-39.5f, -1f);
			_mazeScale = 0.73169f;
			_foot = 25f;
			_objectRadius = 0.1f;

			_reverseSound = "206_dinosauroReverse";
			_forwardSound = "206_dinosauroAvanza";
		}

		public override void Initialize(Nullable<PlayerIndex> controllingPlayer, ViewSettings settings)
		{
			this.IsLandscape = false;

			this.BackgroundImage = "Chapters/Mazes01/Backgrounds/back_13";

			base.Initialize(controllingPlayer, settings);
		}

		public override void Prepare()
		{
			// Two Smoke0 emitters with the keys "volcano0" and "volcano1", rather than the numeric
			// keys used by the other stages.
			Particles.Spawn("volcano0", "Smoke0", GetAbsoluteFromAnchor(-130f, -280f), 0f);
			Particles.Spawn("volcano1", "Smoke0", GetAbsoluteFromAnchor(-270f, -205f), 0f);


			base.Prepare();
		}
	}

	/// <summary>
	/// Never sets IsLandscape, so it keeps whatever the base chain gives. The start x 261.6 lies
	/// between the far x 450 and the end x -312, so x falls from far to start to end.
	/// </summary>
	public class StageZ0114 : RootStageZ011
	{
		public StageZ0114(GameDirector director)
			: base(director)
		{
			_objectSprite = "20614_elementbegin";
			_object.Scale = 0.4f;

			_farPosition = new Vector2(450f, -2f);
			_endPosition = new Vector2(-312f, -7f);
			_startPosition = new Vector2(261.6f, -6f);
			_goalMarkerSprite = "206_spotPink";

			// The first stage here to pass false. Its _mazeScale 0.840205 is the largest in this
			// file, and _foot 14 and _objectRadius 0.065 are the smallest.
			_maze.LoadFromString(1.0f, false, "2, 2327, 1436, 2302, 1454, 13, 2325, 1495, 2325, 1555, 2301, 1540, 2302, 1482, 2345, 1451, 2366, 1464, 2346, 1477, 2345, 1510, 2366, 1528, 2344, 1541, 2345, 1602, 2367, 1616, 2367, 1646, 2, 2303, 1631, 2345, 1602, 2, 2325, 1646, 2346, 1633, 9, 2412, 1498, 2412, 1464, 2390, 1452, 2390, 1481, 2369, 1494, 2389, 1511, 2389, 1601, 2366, 1586, 2366, 1556, 7, 2390, 1540, 2411, 1525, 2433, 1541, 2455, 1526, 2432, 1513, 2434, 1450, 2455, 1436, 7, 2456, 1466, 2456, 1495, 2520, 1450, 2543, 1467, 2543, 1495, 2620, 1548, 2688, 1549, 5, 2543, 1467, 2571, 1451, 2601, 1478, 2602, 1509, 2583, 1494, 24, 2477, 1541, 2477, 1509, 2520, 1481, 2520, 1511, 2607, 1570, 2607, 1658, 2586, 1646, 2566, 1660, 2541, 1646, 2520, 1659, 2499, 1647, 2477, 1660, 2456, 1647, 2432, 1660, 2412, 1646, 2390, 1660, 2367, 1646, 2345, 1660, 2325, 1646, 2302, 1660, 2281, 1644, 2281, 1556, 2324, 1586, 2302, 1601, 6, 2520, 1541, 2498, 1525, 2433, 1571, 2411, 1556, 2411, 1616, 2391, 1631, 10, 2412, 1646, 2433, 1633, 2433, 1600, 2499, 1556, 2519, 1571, 2540, 1556, 2543, 1616, 2520, 1601, 2499, 1618, 2477, 1602, 2, 2455, 1617, 2499, 1586, 2, 2640, 1566, 2668, 1549, 4, 2566, 1541, 2566, 1633, 2586, 1617, 2586, 1586, 2, 2476, 1450, 2476, 1481, 2, 2522, 1633, 2543, 1647, 2, 2477, 1633, 2500, 1648, 25, 2136, 1514, 2189, 1513, 2189, 1533, 2237, 1512, 2237, 1543, 2281, 1522, 2281, 1436, 2302, 1424, 2323, 1438, 2345, 1422, 2367, 1437, 2389, 1423, 2413, 1437, 2433, 1423, 2455, 1436, 2476, 1423, 2500, 1437, 2520, 1423, 2543, 1437, 2565, 1423, 2586, 1439, 2609, 1426, 2640, 1473, 2636, 1521, 2694, 1524, 5, 2134, 1555, 2156, 1555, 2156, 1581, 2219, 1557, 2219, 1544, 3, 2193, 1567, 2194, 1592, 2280, 1554, 4, 2600, 1566, 2665, 1610, 2685, 1580, 2652, 1561, 2, 2693, 1522, 2732, 1457, 2, 2732, 1457, 2732, 1598, 2, 2732, 1598, 2686, 1550");
			_mazeOffset = new Vector2(0.4f, -15f);
			_mazeScale = 0.840205f;
			_foot = 14f;
			_objectRadius = 0.065f;

			_reverseSound = "206_vermeReverse";
			_forwardSound = "206_vermeAvanza";
		}

		public override void Initialize(Nullable<PlayerIndex> controllingPlayer, ViewSettings settings)
		{
			this.BackgroundImage = "Chapters/Mazes01/Backgrounds/back_14";

			base.Initialize(controllingPlayer, settings);
		}

		public override void Prepare()
		{
			// These positions go through GameUI.ToAbsolute on fixed coordinates, rather than
			// through GetAbsoluteFromAnchor as in the other stages.
			Particles.Spawn("0", "Bubble0", GameUI.ToAbsolute(new Vector2(100f, 800f)), 0f);
			Particles.Spawn("1", "Bubble0", GameUI.ToAbsolute(new Vector2(660f, 800f)), 0f);
			Particles.Spawn("2", "Bubble0", GameUI.ToAbsolute(new Vector2(950f, 670f)), 0f);

			base.Prepare();
		}
	}

	/// <summary>
	/// Portrait maze whose far point (-178, -40) lies on the opposite side of the start (-55, -9)
	/// from the end (348, 147) on both axes.
	/// </summary>
	public class StageZ0115 : RootStageZ011
	{
		public StageZ0115(GameDirector director)
			: base(director)
		{
			_objectSprite = "20615_elementbegin";
			_object.Scale = 0.4f;
			// PiOver2 + PiOver4 = 3π/4, about 2.356 radians or 135 degrees.
			_object.StartAngle = MathHelper.PiOver2 + MathHelper.PiOver4;


			_farPosition = new Vector2(-178f, -40f);
			_startPosition = new Vector2(-55f, -9f);
			_endPosition = new Vector2(348f, 147f);

			// Passes false, like Z0114 and Z0116. The first run is 2 points, (1877,1619) and
			// (1535,1490).
			_maze.LoadFromString(1.0f, false, "2, 1877, 1619, 1535, 1490, 2, 1876, 1645, 1534, 1756, 3, 1938, 1579, 1994, 1579, 1994, 1634, 6, 1996, 1607, 2022, 1607, 2022, 1578, 2107, 1578, 2107, 1522, 2161, 1522, 3, 2191, 1497, 2191, 1551, 2133, 1551, 2, 2052, 1496, 2052, 1525, 3, 2163, 1553, 2163, 1579, 2219, 1579, 3, 2219, 1523, 2219, 1662, 2163, 1662, 3, 2050, 1607, 2191, 1607, 2191, 1632, 2, 2133, 1578, 2133, 1605, 2, 2078, 1608, 2078, 1663, 2, 2050, 1662, 2132, 1662, 6, 2106, 1634, 2106, 1743, 2077, 1743, 2077, 1773, 2163, 1773, 2163, 1799, 3, 2133, 1633, 2163, 1633, 2163, 1743, 2, 2132, 1689, 2163, 1689, 2, 2106, 1715, 2132, 1715, 6, 2133, 1743, 2189, 1743, 2189, 1773, 2220, 1773, 2220, 1717, 2236, 1717, 3, 2191, 1717, 2191, 1687, 2245, 1687, 4, 1991, 1689, 1938, 1689, 1938, 1799, 2251, 1799, 2, 1966, 1606, 1966, 1715, 3, 2047, 1634, 2020, 1634, 2020, 1771, 2, 1994, 1662, 2020, 1662, 3, 2020, 1687, 2078, 1687, 2078, 1717, 2, 2051, 1717, 2051, 1799, 4, 2021, 1717, 1994, 1717, 1994, 1743, 1938, 1743, 3, 1965, 1773, 1994, 1773, 1994, 1797, 2, 1938, 1522, 2019, 1522, 3, 1964, 1549, 2077, 1549, 2077, 1497, 8, 1875, 1620, 1877, 1620, 1936, 1620, 1936, 1495, 2245, 1495, 2245, 1687, 2275, 1688, 2272, 1773, 2, 1980, 1646, 1877, 1646, 3, 2105, 1430, 2105, 1469, 2159, 1469, 2, 2161, 1440, 2132, 1440, 2, 2190, 1495, 2190, 1453, 2, 1967, 1469, 2017, 1469, 3, 2016, 1442, 2077, 1442, 2077, 1495, 3, 2246, 1549, 2286, 1549, 2286, 1650, 2, 2269, 1650, 2312, 1650, 3, 1898, 1548, 1907, 1548, 1907, 1597, 3, 1909, 1646, 1909, 1720, 1887, 1720, 2, 2018, 1801, 2018, 1853, 5, 2019, 1830, 2094, 1830, 2094, 1848, 2139, 1847, 2139, 1800, 4, 2206, 1801, 2206, 1825, 2172, 1825, 2172, 1852, 2, 1970, 1799, 1970, 1829");
			_mazeOffset = new Vector2(-245f, -8.4f);
			_mazeScale = 0.7327f;
			_foot = 16f;
			_objectRadius = 0.08f;

			_reverseSound = "206_razzoReverse";
			_forwardSound = "206_razzoAvanza";

		}

		public override void Initialize(Nullable<PlayerIndex> controllingPlayer, ViewSettings settings)
		{
			this.IsLandscape = false;

			this.BackgroundImage = "Chapters/Mazes01/Backgrounds/back_15";

			base.Initialize(controllingPlayer, settings);
		}

		public override void Prepare()
		{
			// Four StarHighlight emitters whose anchor offsets cover all four sign combinations:
			// (+,-), (-,-), (+,+) and (-,+).
			Particles.Spawn("0", "StarHighlight", GetAbsoluteFromAnchor(400f, -250f), 0f);
			Particles.Spawn("1", "StarHighlight", GetAbsoluteFromAnchor(-450f, -200f), 0f);
			Particles.Spawn("2", "StarHighlight", GetAbsoluteFromAnchor(300f, 270f), 0f);
			Particles.Spawn("3", "StarHighlight", GetAbsoluteFromAnchor(-350f, 200f), 0f);

			base.Prepare();
		}
	}

	/// <summary>
	/// Never sets IsLandscape, so the value from the base chain stays in effect.
	/// </summary>
	public class StageZ0116 : RootStageZ011
	{
		public StageZ0116(GameDirector director)
			: base(director)
		{
			_objectSprite = "20616_elementbegin";
			_object.Scale = 0.4f;

			_farPosition = new Vector2(-156f, -28f);
			_startPosition = new Vector2(-17.00f, -49.600f);
			_endPosition = new Vector2(119f, 4f);
			// The goal marker reuses the same sprite name as the object, "20616_elementbegin".
			_goalMarkerSprite = "20616_elementbegin";

			// Passes false. The first run is 2 points, (2105,2410) and (1768,2479), placed by
			// offset (-247.5, 56.88).
			_maze.LoadFromString(1.0f, false, "2, 2105, 2410, 1768, 2479, 2, 2105, 2377, 1768, 2291, 6, 2106, 2378, 2106, 2254, 2477, 2254, 2477, 2628, 2106, 2628, 2106, 2409, 2, 2184, 2405, 2184, 2358, 6, 2262, 2525, 2137, 2525, 2137, 2452, 2137, 2428, 2137, 2405, 2156, 2405, 3, 2376, 2461, 2376, 2525, 2293, 2525, 6, 2159, 2381, 2136, 2381, 2136, 2285, 2376, 2285, 2376, 2430, 2357, 2430, 3, 2375, 2310, 2159, 2310, 2159, 2256, 4, 2109, 2334, 2351, 2334, 2351, 2356, 2161, 2356, 2, 2209, 2357, 2209, 2478, 4, 2161, 2478, 2329, 2478, 2329, 2405, 2350, 2405, 2, 2351, 2382, 2413, 2382, 3, 2328, 2357, 2328, 2380, 2260, 2380, 2, 2329, 2454, 2351, 2454, 4, 2378, 2477, 2352, 2477, 2352, 2501, 2184, 2501, 2, 2107, 2452, 2183, 2452, 2, 2161, 2428, 2161, 2453, 2, 2184, 2430, 2209, 2430, 4, 2161, 2499, 2161, 2556, 2412, 2556, 2412, 2258, 2, 2350, 2254, 2350, 2286, 2, 2298, 2478, 2298, 2500, 4, 2328, 2445, 2272, 2445, 2272, 2413, 2300, 2413, 3, 2440, 2328, 2440, 2452, 2476, 2452, 4, 2413, 2282, 2440, 2282, 2440, 2301, 2475, 2301, 3, 2210, 2405, 2240, 2405, 2240, 2380, 3, 2439, 2556, 2439, 2476, 2414, 2476, 6, 2301, 2557, 2301, 2609, 2328, 2609, 2328, 2583, 2439, 2584, 2439, 2627, 2, 2272, 2557, 2272, 2630, 3, 2161, 2552, 2161, 2592, 2107, 2592, 2, 2191, 2559, 2191, 2627, 2, 2108, 2554, 2141, 2554");
			_mazeOffset = new Vector2(-247.5f, 56.88f);
			_mazeScale = 0.7327f;
			_foot = 17f;
			_objectRadius = 0.075f;

			_reverseSound = "206_cuoreReverse";
			_forwardSound = "206_cuoreAvanza";
		}

		public override void Initialize(Nullable<PlayerIndex> controllingPlayer, ViewSettings settings)
		{
			this.BackgroundImage = "Chapters/Mazes01/Backgrounds/back_16";

			base.Initialize(controllingPlayer, settings);
		}

		public override void Prepare()
		{
			// The only stage in this file that uses _rainEffect instead of Particles.Spawn. Colors
			// is assigned after Start, so from then on the field holds the single LightPink entry.
			_rainEffect.Start("200_coriandolo0_0", EntranceDirection.FromTop, 3.3f, 0.6f);
			_rainEffect.Colors = new Color[] { Color.LightPink };

			base.Prepare();
		}
	}
}
