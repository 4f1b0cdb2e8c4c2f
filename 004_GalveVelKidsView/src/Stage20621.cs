/*
 * Configures a maze stage built on RootStage2062 rather than RootStage2061, with a separate goal
 * sprite and the goal marker turned off. The constructor sets sprites, positions, maze data and
 * sounds but no _farPosition. Initialize sets the background. LoadContent sets the success jingle
 * before base.LoadContent. Prepare starts a rain effect from the top before base.Prepare. Each
 * override does its own step first and calls the base last.
 */
using GalveVel.Core.View;
using GalveVel.Kids.UI;
using Microsoft.Xna.Framework;

namespace GalveVel.Kids.View
{
	public class Stage20621 : RootStage2062
	{
		public Stage20621(GameDirector director)
			: base(director)
		{
			_objectSprite = "20621_elementbegin";

			// Unlike the RootStage2061 stages, this one sets a distinct _goalSprite alongside
			// _objectSprite.
			_goalSprite = "20621_elementend";

			_object.Scale = 0.4f;

			// The goal marker is disabled, which is why no _goalMarkerSprite is assigned here.
			_hasGoalMarker = false;

			// No _farPosition is assigned in this stage, so it keeps whatever value the base sets.
			// Start and end differ by (254.9, 1.6), which is almost purely horizontal.
			_startPosition =  new Vector2(-84.9f, 0.4f);

			_endPosition = new Vector2(170, 2);

			_maze.LoadFromString
			(
				1.0f,
				false,
				 "2, 1743, 1607, 1400, 1458, 2, 1742, 1633, 1400, 1757, 47, 1744, 1633, 1744, 1697, 1772, 1697, 1772, 1746, 1798, 1746, 1798, 1768, 1824, 1768, 1824, 1792, 1853, 1792, 1853, 1816, 1905, 1816, 1905, 1837, 2094, 1837, 2094, 1814, 2147, 1814, 2147, 1790, 2176, 1790, 2176, 1769, 2200, 1769, 2200, 1745, 2228, 1745, 2228, 1699, 2255, 1699, 2255, 1540, 2228, 1540, 2228, 1493, 2202, 1493, 2202, 1470, 2175, 1470, 2175, 1446, 2147, 1446, 2147, 1423, 2094, 1423, 2094, 1399, 1906, 1399, 1906, 1424, 1852, 1424, 1852, 1446, 1824, 1446, 1824, 1469, 1800, 1469, 1800, 1491, 1772, 1491, 1772, 1537, 1744, 1537, 1744, 1607, 1822, 1607, 2, 1933, 1493, 2118, 1493, 3, 1878, 1470, 1852, 1470, 1852, 1676, 4, 1769, 1676, 1877, 1676, 1877, 1722, 1853, 1722, 4, 1879, 1699, 1906, 1699, 1906, 1746, 1853, 1746, 4, 1906, 1723, 1932, 1723, 1932, 1767, 1906, 1767, 2, 1933, 1745, 2067, 1745, 3, 1798, 1746, 1825, 1746, 1825, 1699, 2, 1798, 1699, 1852, 1699, 4, 1824, 1467, 1824, 1516, 1798, 1516, 1798, 1538, 3, 1745, 1561, 1825, 1561, 1825, 1537, 2, 1769, 1584, 1852, 1584, 2, 1770, 1630, 1851, 1630, 2, 1745, 1653, 1822, 1653, 2, 1772, 1722, 1796, 1722, 2, 1906, 1424, 1906, 1494, 2, 1878, 1446, 1878, 1513, 8, 1854, 1561, 1878, 1561, 1878, 1537, 1905, 1537, 1905, 1516, 1932, 1516, 1932, 1422, 2011, 1422, 2, 1932, 1446, 1958, 1446, 3, 1958, 1469, 1987, 1469, 1987, 1424, 2, 1987, 1447, 2119, 1447, 2, 2040, 1447, 2040, 1469, 3, 2037, 1422, 2068, 1422, 2068, 1446, 2, 2012, 1468, 2012, 1494, 6, 2066, 1469, 2066, 1516, 2200, 1516, 2200, 1584, 2228, 1584, 2228, 1610, 3, 2092, 1468, 2147, 1468, 2147, 1444, 3, 2145, 1492, 2175, 1492, 2175, 1470, 2, 2228, 1540, 2228, 1563, 2, 2144, 1539, 2202, 1539, 6, 2094, 1516, 2094, 1539, 2120, 1539, 2120, 1560, 2174, 1560, 2174, 1654, 4, 2174, 1608, 2200, 1608, 2200, 1631, 2255, 1631, 2, 2228, 1630, 2228, 1677, 2, 2147, 1560, 2147, 1605, 4, 2147, 1629, 2147, 1677, 2120, 1677, 2120, 1771, 4, 2120, 1699, 2093, 1699, 2093, 1791, 2118, 1791, 5, 2095, 1722, 2067, 1722, 2067, 1814, 2013, 1814, 2013, 1791, 2, 2011, 1744, 2011, 1769, 5, 1983, 1769, 1959, 1769, 1959, 1791, 2040, 1791, 2040, 1765, 4, 1824, 1768, 1879, 1768, 1879, 1791, 1903, 1791, 3, 1903, 1816, 1932, 1816, 1932, 1790, 2, 1959, 1813, 1959, 1839, 2, 1986, 1813, 1986, 1839, 2, 2147, 1699, 2147, 1793, 2, 2176, 1745, 2176, 1776, 6, 2201, 1653, 2201, 1676, 2173, 1676, 2173, 1721, 2200, 1721, 2200, 1748, 2, 2199, 1699, 2238, 1699"
			);

			_mazeOffset = new Vector2(-216.8f, 1.44f);

			// 0.7286 is slightly below the 0.7327 most RootStage2061 stages here use.
			_mazeScale = 0.7286f;

			_foot = 20;

			_objectRadius = 0.088f;

			_reverseSound = "206_scimmiaReverse";

			_forwardSound = "206_scimmiaAvanza";
		}

		/// <summary>
		/// ViewSettings is written fully qualified here, although GalveVel.Core.View is also
		/// imported; the override signature is otherwise the same as in the other stages.
		/// </summary>
		public override void Initialize(PlayerIndex? controllingPlayer, GalveVel.Core.View.ViewSettings settings)
		{
			BackgroundImage = @"Chapters/Chapter06/Backgrounds/back_20621";

			base.Initialize(controllingPlayer, settings);
		}

		public override void LoadContent()
		{
			// Assigned before base.LoadContent, so the jingle name is already set when the base
			// loads content. This is the only stage here that overrides LoadContent.
			_successJingle = "20621_vittoria";

			base.LoadContent();
		}

		public override void Prepare()
		{
			// Uses the same 3.3f and 0.6f as Stage20616, but never sets _rainEffect.Colors, so the
			// effect keeps whatever colors it already has.
			_rainEffect.Start("20621_banana", EntranceDirection.FromTop, 3.3f, 0.6f);

			base.Prepare();
		}
	}
}
