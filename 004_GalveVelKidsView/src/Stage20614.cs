/*
 * Configures a RootStage2061 maze stage whose end point lies left of its start, unlike the other
 * stages here. The constructor loads the maze with false as the second argument and sets a pink
 * goal marker, offset, scale, sizes and sounds. Initialize sets only the background and leaves
 * IsLandscape unassigned. Prepare places three bubble emitters by converting fixed coordinates
 * with GameUI.ToAbsolute, not through anchor offsets.
 */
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
	public class Stage20614 : RootStage2061
	{
		public Stage20614(GameDirector director)
			: base(director)
		{
			_objectSprite = "20614_elementbegin";

			_object.Scale = 0.4f;

			// At (450, -2), this point lies right of the start, on the side away from
			// _endPosition.
			_farPosition = new Vector2(450, -2);

			_endPosition = new Vector2(-312, -7);

			// Start x 261.6 and end x -312 are 573.6 units apart, the widest start-to-end span
			// among these stages.
			_startPosition = new Vector2(261.6f, -6);

			_goalMarkerSprite = "206_spotPink";

			_maze.LoadFromString
			(
				1.0f,
				false,
				"2, 2327, 1436, 2302, 1454, 13, 2325, 1495, 2325, 1555, 2301, 1540, 2302, 1482, 2345, 1451, 2366, 1464, 2346, 1477, 2345, 1510, 2366, 1528, 2344, 1541, 2345, 1602, 2367, 1616, 2367, 1646, 2, 2303, 1631, 2345, 1602, 2, 2325, 1646, 2346, 1633, 9, 2412, 1498, 2412, 1464, 2390, 1452, 2390, 1481, 2369, 1494, 2389, 1511, 2389, 1601, 2366, 1586, 2366, 1556, 7, 2390, 1540, 2411, 1525, 2433, 1541, 2455, 1526, 2432, 1513, 2434, 1450, 2455, 1436, 7, 2456, 1466, 2456, 1495, 2520, 1450, 2543, 1467, 2543, 1495, 2620, 1548, 2688, 1549, 5, 2543, 1467, 2571, 1451, 2601, 1478, 2602, 1509, 2583, 1494, 24, 2477, 1541, 2477, 1509, 2520, 1481, 2520, 1511, 2607, 1570, 2607, 1658, 2586, 1646, 2566, 1660, 2541, 1646, 2520, 1659, 2499, 1647, 2477, 1660, 2456, 1647, 2432, 1660, 2412, 1646, 2390, 1660, 2367, 1646, 2345, 1660, 2325, 1646, 2302, 1660, 2281, 1644, 2281, 1556, 2324, 1586, 2302, 1601, 6, 2520, 1541, 2498, 1525, 2433, 1571, 2411, 1556, 2411, 1616, 2391, 1631, 10, 2412, 1646, 2433, 1633, 2433, 1600, 2499, 1556, 2519, 1571, 2540, 1556, 2543, 1616, 2520, 1601, 2499, 1618, 2477, 1602, 2, 2455, 1617, 2499, 1586, 2, 2640, 1566, 2668, 1549, 4, 2566, 1541, 2566, 1633, 2586, 1617, 2586, 1586, 2, 2476, 1450, 2476, 1481, 2, 2522, 1633, 2543, 1647, 2, 2477, 1633, 2500, 1648, 25, 2136, 1514, 2189, 1513, 2189, 1533, 2237, 1512, 2237, 1543, 2281, 1522, 2281, 1436, 2302, 1424, 2323, 1438, 2345, 1422, 2367, 1437, 2389, 1423, 2413, 1437, 2433, 1423, 2455, 1436, 2476, 1423, 2500, 1437, 2520, 1423, 2543, 1437, 2565, 1423, 2586, 1439, 2609, 1426, 2640, 1473, 2636, 1521, 2694, 1524, 5, 2134, 1555, 2156, 1555, 2156, 1581, 2219, 1557, 2219, 1544, 3, 2193, 1567, 2194, 1592, 2280, 1554, 4, 2600, 1566, 2665, 1610, 2685, 1580, 2652, 1561, 2, 2693, 1522, 2732, 1457, 2, 2732, 1457, 2732, 1598, 2, 2732, 1598, 2686, 1550"
			);

			_mazeOffset = new Vector2(0.4f, -15);

			// This is the only scale here well above the 0.73 range the other stages use.
			_mazeScale = 0.840205f;

			// The smallest _foot among these stages; the others range from 16 to 30.
			_foot = 14;

			_objectRadius = 0.065f;

			_reverseSound = "206_vermeReverse";

			_forwardSound = "206_vermeAvanza";
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			// IsLandscape is not assigned anywhere in this stage, so it keeps whatever value the
			// base leaves.
			BackgroundImage = @"Chapters/Chapter06/Backgrounds/back_20614";

			base.Initialize(controllingPlayer, settings);
		}

		public override void Prepare()
		{
			// These three use GameUI.ToAbsolute on fixed coordinates instead of
			// GetAbsoluteFromAnchor, so they do not shift with the anchor offsets the other stages
			// use.
			Particles.Spawn("0", "Bubble0", Core.UI.GameUI.ToAbsolute(new Vector2(100, 800)), 0f);
			Particles.Spawn("1", "Bubble0", Core.UI.GameUI.ToAbsolute(new Vector2(660, 800)), 0f);
			Particles.Spawn("2", "Bubble0", Core.UI.GameUI.ToAbsolute(new Vector2(950, 670)), 0f);

			base.Prepare();
		}
	}
}
