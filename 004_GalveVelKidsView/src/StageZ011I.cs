/*
 * Sets up one landscape maze stage and decorates it with flower particles. The constructor
 * overrides the inherited maze settings, including a custom trace colour and a tight goal
 * tolerance. Initialize picks the background before the base initialization, and Prepare spawns
 * the flower effects before the base preparation.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using GalveVel.Core;
using GalveVel.Core.View;
using GalveVel.Core.UI;
using GalveVel.Core.Render;
using GalveVel.Core.Helpers;
using GalveVel.Kids;
using GalveVel.Kids.UI;
using GalveVel.Kids.View;

namespace GalveVel.Kids.View
{
	public class StageZ011I
		: RootStageZ011
	{
        #region Constructors

        /// <summary>
        /// The base constructor runs first, so every value assigned here replaces what it set, and
        /// _object must already exist for its StartAngle and Scale to be written.
        /// </summary>
        public StageZ011I(GameDirector director)
            : base(director)
        {
            // Game maze
            _objectSprite = "mazes_starter6";
            _object.StartAngle = 0f;
            _goalSpriteAngle = 0f;
            // Replaces the inherited trace colour with LightSalmon for this stage.
            _traceColor = Color.LightSalmon;
            _object.Scale = 0.55f;
            _hasGoalMarker = true;
            // Smaller than the 0.58 and 0.7 set by StageZ011H and StageZ011G.
            _goalDistanceTol = 0.25f;

            _startPosition = new Vector2(55f, -137f);
            _endPosition = new Vector2(-244f, 86f);
            _farPosition = new Vector2(-300f, -117f);
            _maze.LoadFromString(1, false, "57, 1823, 1444, 1843, 1444, 1855, 1416, 1876, 1416, 1886, 1443, 1907, 1443, 1917, 1417, 1938, 1417, 1949, 1442, 1971, 1442, 1980, 1417, 2001, 1417, 2012, 1443, 2034, 1443, 2044, 1469, 2034, 1496, 2044, 1523, 2034, 1550, 2045, 1574, 2032, 1601, 2042, 1628, 2034, 1655, 2011, 1655, 2001, 1682, 1979, 1682, 1969, 1656, 1948, 1656, 1940, 1682, 1918, 1682, 1907, 1655, 1886, 1655, 1875, 1682, 1854, 1682, 1844, 1656, 1823, 1656, 1813, 1682, 1791, 1682, 1781, 1656, 1760, 1656, 1749, 1683, 1728, 1683, 1718, 1655, 1698, 1655, 1685, 1683, 1667, 1683, 1654, 1657, 1667, 1629, 1655, 1604, 1665, 1577, 1686, 1577, 1697, 1603, 1718, 1603, 1728, 1576, 1749, 1576, 1761, 1603, 1749, 1630, 1727, 1630, 2, 1697, 1603, 1687, 1631, 10, 1969, 1656, 1981, 1630, 2001, 1631, 2011, 1603, 2001, 1577, 1981, 1577, 1971, 1603, 1950, 1603, 1938, 1630, 1916, 1630, 2, 2001, 1577, 2012, 1549, 24, 2002, 1522, 1980, 1522, 1971, 1550, 1950, 1550, 1938, 1524, 1916, 1524, 1906, 1550, 1887, 1550, 1874, 1524, 1854, 1524, 1844, 1550, 1823, 1550, 1813, 1524, 1792, 1524, 1781, 1550, 1760, 1550, 1750, 1524, 1727, 1524, 1717, 1552, 1697, 1552, 1687, 1524, 1667, 1524, 1658, 1549, 1633, 1549, 3, 1624, 1576, 1602, 1576, 1593, 1604, 11, 1940, 1574, 1917, 1574, 1908, 1604, 1887, 1604, 1876, 1576, 1854, 1576, 1844, 1604, 1824, 1604, 1812, 1576, 1793, 1576, 1781, 1550, 3, 1824, 1604, 1813, 1630, 1791, 1630, 2, 1793, 1576, 1783, 1601, 2, 1624, 1576, 1627, 1602, 3, 1844, 1656, 1854, 1630, 1876, 1630, 3, 2012, 1494, 2002, 1471, 2012, 1443, 17, 2002, 1471, 1981, 1471, 1970, 1498, 1950, 1498, 1938, 1470, 1917, 1470, 1907, 1498, 1887, 1498, 1876, 1471, 1854, 1471, 1844, 1497, 1823, 1497, 1812, 1472, 1791, 1472, 1780, 1498, 1760, 1498, 1750, 1470, 16, 1667, 1524, 1656, 1497, 1665, 1472, 1656, 1442, 1665, 1417, 1687, 1417, 1697, 1444, 1718, 1444, 1728, 1417, 1749, 1417, 1760, 1444, 1781, 1444, 1790, 1417, 1814, 1417, 1832, 1397, 1817, 1375, 5, 1728, 1470, 1717, 1499, 1697, 1499, 1687, 1471, 1665, 1471, 6, 1657, 1497, 1635, 1497, 1625, 1525, 1605, 1525, 1594, 1496, 1590, 1496, 2, 1656, 1442, 1632, 1442, 3, 1655, 1604, 1626, 1604, 1617, 1632, 2, 2001, 1416, 1876, 1374, 2, 1876, 1374, 1953, 1313, 2, 1953, 1313, 1758, 1313, 2, 1758, 1313, 1816, 1374, 2, 1591, 1495, 1550, 1562, 2, 1592, 1603, 1575, 1582");
            _mazeOffset = new Vector2(-81.1f, -14.5f);
            _mazeScale = 0.73166f;
            _foot = 17f;
            _objectRadius = 0.1f;
            // Forward and reverse use the same sound.
            _reverseSound = "206_vermeAvanza";
            _forwardSound = "206_vermeAvanza";
        }

        #endregion

        #region Public Methods

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            // Landscape is set before base.Initialize, together with the background, so both are
            // in place when the base initialization runs.
            this.IsLandscape = true;

            // Set the background image
            this.BackgroundImage = "Chapters/Mazes01/Backgrounds/back_1I";

            // Initialize base class
            base.Initialize(controllingPlayer, settings);
        }

        public override void Prepare()
        {
            // The two Flowers0 effects get the distinct names 0 and 1 and are placed at (-350,
            // -130) and (350, 170) from the anchor.
            Particles.Spawn("0", "Flowers0", GetAbsoluteFromAnchor(-350f, -130f), 0f);
            Particles.Spawn("1", "Flowers0", GetAbsoluteFromAnchor(350f, 170f), 0f);

            // Flowers1 is spawned without a name and with -3.14 as its last argument, where the
            // named spawns above pass 0.
            Particles.Spawn("Flowers1", GetAbsoluteFromAnchor(270f, -230f), -3.14f);

            // Effects are spawned before base.Prepare runs.
            base.Prepare();
        }

        #endregion
    }
}
