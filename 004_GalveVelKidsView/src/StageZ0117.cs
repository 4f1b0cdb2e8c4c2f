/*
 * Sets up one maze stage on top of RootStageZ011, using only members it inherits from that base.
 * The constructor writes the base's protected fields: the sprites, the start and end points, the
 * maze outline string, the maze placement, the step size, the object radius and the movement
 * sounds. Initialize chooses the background image and the success jingle before it hands over to
 * the base. Prepare adds three bubble particle emitters and then runs the base preparation. Each
 * override stores its values first and calls the base version last.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;

using GalveVel.Core.View;
using GalveVel.Core.UI;

using GalveVel.Kids;
using GalveVel.Kids.UI;

namespace GalveVel.Kids.View
{
    /// <summary>
    /// Declares no fields or methods of its own beyond these three overrides. Every value below
    /// lands in an inherited member, so a typo in a field name shows up as a compile error rather
    /// than a silent new field.
    /// </summary>
    public class StageZ0117 : RootStageZ011
    {
        /// <summary>
        /// The base constructor runs before this body, so _object and _maze must already exist
        /// after base(director) for the dereferences below to succeed.
        /// </summary>
        public StageZ0117(GameDirector director)
            : base(director)
        {
            // The asset names share the 20625 prefix with the success jingle chosen in Initialize.
            // Keep all three in step if the stage is re-themed.
            _objectSprite = "20625_elementbegin";
            _goalSprite = "20625_elementend";
            // Turns the goal-marker flag off, as every other stage in this folder does.
            _hasGoalMarker = false;

            // Both points use the same Vector2 space. Going from (-16, -80) to (-6, 267) moves 10
            // units in x and 347 in y, so the route runs almost entirely along the y axis.
            _startPosition = new Vector2(-16, -80);
            _endPosition = new Vector2(-6, 267);

            // Draws the moved object at half size. The sibling stages use 0.4 or 0.53.
            _object.Scale = 0.5f;

            // The outline string is a run of groups. Each group is a count n followed by n x,y
            // pairs. For example, "2, 1516, 1632, 1753, 1480" lists the two points (1516,1632) and
            // (1753,1480), and the "46" group carries 92 numbers. Changing a count without
            // changing its pairs shifts every later group. Spacing varies, as in "1785,1788" and
            // "1677,1633", but every value stays comma-separated.
            _maze.LoadFromString(
                1,
                false,
                "2, 1516, 1632, 1753, 1480, " +
                "2, 1498, 1613, 1389, 1478, " +
                "46, 1535, 1940, 1549, 1923, 1573, 1923, 1586, 1938, 1609, " +
                "1938, 1622, 1924, 1643, 1924, 1658, 1940, 1678, 1940, 1694, " +
                "1924, 1712, 1924, 1728, 1941, 1750, 1941, 1765, 1924, 1785, " +
                "1924, 1785, 1898, 1802, 1881, 1802, 1862, 1787, 1846, " +
                "1787, 1825, 1801, 1810, 1801, 1785,1788, 1770, 1788, 1748, " +
                "1800, 1734, 1800, 1710, 1787, 1695, 1787, 1671, 1800, 1657, " +
                "1800, 1636, 1785, 1620, 1763, 1620, 1749, 1636, 1729, 1636, " +
                "1714, 1619, 1691, 1619, 1677,1633, 1658, 1633, 1644, 1618, " +
                "1621, 1618, 1606, 1634, 1587, 1634, 1572, 1618, 1550, 1618, " +
                "1537, 1632, 1518, 1632, " +
                "44, 1504, 1618, 1480, 1618, 1466, 1633, 1446, 1633, 1433, " +
                "1618, 1409, 1618, 1395, 1634, 1374, 1634, 1359, 1618, 1338, " +
                "1618, 1324, 1633, 1304, 1633, 1291,1619, 1266, 1619, 1251, " +
                "1635, 1251, 1657, 1267, 1675, 1267, 1693, 1253, 1709, 1253, " +
                "1731, 1269, 1748, 1269, 1770, 1253, 1787, 1253, 1810, 1267, " +
                "1825, 1267, 1847, 1253, 1862, 1253, 1883, 1268, 1900, 1268, " +
                "1920, 1288, 1920, 1304, 1937, 1323, " +
                "1937, 1338, 1921, 1358, 1921, 1374, 1938,1396, 1938, 1409, " +
                "1924, 1429, 1924, 1445, 1941, 1466, 1941, 1481, 1925, 1499, " +
                "1925, 1511, 1939, " +
                "22, 1339, 1674, 1324, 1657, 1303, 1657, 1289, 1672, 1289, " +
                "1695, 1304, 1711, 1304, 1732, 1324, 1732, 1324, 1710, 1338, " +
                "1695, 1360, 1695, 1360, 1671, 1373, 1657, 1393, 1657, 1408, " +
                "1673, 1408, 1694, 1430, 1694, 1430, 1673, 1444, 1658, 1465, " +
                "1658, 1479, 1673, 1479, 1694, " +
                "8, 1551, 1749, 1536, 1733, 1516, 1733, 1516, 1711, 1500, " +
                "1695, 1500, 1673, 1515, 1657, 1515, 1633, " +
                "37, 1516, 1733, 1501, 1749, 1481, 1749, 1466, 1733, 1466, " +
                "1711, 1444, 1711, 1444, 1733, 1430, 1748, 1410, 1748, 1396, " +
                "1733, 1396, 1711, 1373, 1711, 1373, 1732, 1359, 1747, 1338, " +
                "1747, 1338, 1769, 1359, 1769, 1376, 1787, 1376, 1807, 1396, " +
                "1807, 1396, 1786, 1410, 1771, 1430, 1771, 1445, 1787, 1445, " +
                "1807, 1465, 1807, 1465, 1788, 1480, 1772, 1500, 1772, 1514, " +
                "1788, 1514, 1807, 1537, 1807, 1537, 1788, 1551, 1772, 1570, " +
                "1772, 1584, 1788, 1584, 1809, " +
                "6, 1570, 1772, 1570, 1748, 1585, 1732, 1608, 1732, 1622, " +
                "1748, 1622, 1770, " +
                "4, 1538, 1658, 1552, 1673, 1552, 1693, 1537, 1709, " +
                "5, 1587, 1657, 1571, 1674, 1571, 1695, 1587, 1711, 1587, 1732, " +
                "5, 1607, 1657, 1622, 1674, 1622, 1695, 1608, 1710, 1608, 1732, " +
                "17, 1623, 1671, 1643, 1671, 1656, 1657, 1677, 1657, 1692, " +
                "1673, 1714, 1673, 1729, 1657, 1748, 1657, 1763, 1673, 1763, " +
                "1694, 1749, 1708, 1727, 1708, 1714, 1694, 1693, 1694, 1679, " +
                "1708, 1658, 1708, 1645, 1694, " +
                "2, 1552, 1673, 1571, 1673, " +
                "2, 1466, 1633, 1466, 1658, " +
                "5, 1290, 1748, 1290, 1771, 1304, 1785, 1325, 1785, 1339, 1770, " +
                "3, 1303, 1785, 1303, 1807, 1323, 1807, " +
                "56, 1268, 1822, 1289, 1822, 1289, 1846, 1303, 1860, 1323, " +
                "1860, 1336, 1846, 1336, 1825, 1360, 1825, 1360, 1848, 1373, " +
                "1862, 1395, 1862, 1408, 1848, 1408, 1825, 1430, 1825, 1430, " +
                "1847, 1444, 1861, 1465, 1861, 1478, 1847, 1478, 1825, 1502, " +
                "1825, 1502, 1846, 1516, 1861, 1536, 1861, 1549, 1847, 1549, " +
                "1825, 1572, 1825, 1572, 1848, 1585, 1862, 1609, 1862, 1622, " +
                "1848, 1622, 1823, 1643, 1823, 1643, 1848, 1657, 1862, 1657, " +
                "1883, 1643, 1899, 1623, 1899, 1609, 1884, 1585, 1884, 1571, " +
                "1899, 1552, 1899, 1538, 1883, 1514, 1883, 1500, 1898, 1479, " +
                "1898, 1467, 1885, 1443, 1885, 1430, 1899, 1409, 1899, 1396, " +
                "1885, 1372, 1885, 1358, 1899, 1340, 1899, 1325, 1883, 1303, " +
                "1883, 1289, 1898, " +
                "7, 1643, 1770, 1643, 1748, 1656, 1734, 1677, 1734, 1692, " +
                "1750, 1692, 1770, 1678, 1785, " +
                "12, 1692, 1750, 1715, 1750, 1730, 1734, 1749, 1734, 1763, " +
                "1749, 1763, 1770, 1749, 1785, 1749, 1810, 1727, 1810, 1714, " +
                "1824, 1694, 1824, 1680, 1808, " +
                "3, 1694, 1770, 1715, 1770, 1730, 1786, " +
                "2, 1763, 1749, 1788, 1749, " +
                "3, 1608, 1786, 1608, 1807, 1623, 1823, " +
                "3, 1658, 1787, 1658, 1809, 1644, 1823, " +
                "9, 1694, 1824, 1694, 1846, 1677, 1864, 1677, 1882, 1693, " +
                "1900, 1714, 1900, 1729, 1885, 1729, 1862, 1715, 1847, " +
                "3, 1729, 1885, 1748, 1885, 1764, 1901, " +
                "3, 1762, 1825, 1762, 1847, 1787, 1847, " +
                "2, 1762, 1847, 1748, 1862");

            // Placement values for the outline. The same 0.7286 scale appears in StageZ0118 and
            // StageZ011B, while StageZ0119 and StageZ011A use 0.7311 and 0.7296.
            _mazeOffset = new Vector2(12, -96);
            _mazeScale = 0.7286f;

            // Step size for this stage. The siblings use 15 (StageZ0118), 20 or 30 (StageZ011A).
            _foot = 20;

            // A small fractional radius, unlike the large coordinates above. The siblings range
            // from 0.07 to 0.12.
            _objectRadius = 0.07f;

            // Reverse and forward sound names are set as a pair, and each stage swaps both
            // together.
            _reverseSound = "206_subReverse";
            _forwardSound = "206_subAvanza";
        }

		/// <summary>
		/// The background path and jingle are assigned ahead of the base call, so they are already
		/// set whenever base.Initialize reads them.
		/// </summary>
		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
            BackgroundImage = "Chapters/Mazes01/Backgrounds/back_1B";

            _successJingle = "20625_vittoria";

            base.Initialize(controllingPlayer, settings);
		}

        public override void Prepare()
        {
            // Three emitters share the "Bubble0" template but get distinct ids "0", "1" and "2".
            // They sit at the same height, 800, and are spread at x 100, 660 and 950. Each layout
            // position goes through GameUI.ToAbsolute before spawning.
            Particles.Spawn("0", "Bubble0", GameUI.ToAbsolute(new Vector2(100, 800)), 0f);
            Particles.Spawn("1", "Bubble0", GameUI.ToAbsolute(new Vector2(660, 800)), 0f);
            Particles.Spawn("2", "Bubble0", GameUI.ToAbsolute(new Vector2(950, 800)), 0f);

            // The particles are spawned before base.Prepare, matching the order the sibling stages
            // use with their rain effects.
            base.Prepare();
        }
    }
}
