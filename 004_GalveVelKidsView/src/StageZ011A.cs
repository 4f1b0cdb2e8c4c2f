/*
 * Sets up a maze stage on RootStageZ011 whose moved object has the largest radius and step of
 * these stages and no separate goal sprite. The constructor writes the inherited fields and the
 * outline. Initialize selects the background and the jingle. Prepare starts a "snow" effect
 * falling from the top, and each override calls its base version last.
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
    public class StageZ011A : RootStageZ011
    {
        /// <summary>
        /// The _object and _maze dereferences depend on the base constructor having run first.
        /// </summary>
        public StageZ011A(GameDirector director)
            : base(director)
        {
            // Unlike its siblings, this stage assigns no _goalSprite, so the goal sprite stays at
            // whatever the base provides.
            _objectSprite = "20624_elementbegin";
            _object.Scale = 0.4f;

            // A tighter tolerance than the 0.5 used by StageZ0118.
            _goalDistanceTol = 0.4f;

            _hasGoalMarker = false;

            // Going from (72, -29) to (-396, 10) moves 468 units toward negative x, so the goal
            // lies to the left of the start.
            _endPosition = new Vector2(-396, 10);
            _startPosition = new Vector2(72, -29);

            // Follows the count-then-pairs layout. The "14" group is a zigzag along y 1444 to 1469
            // between x 1791 and 2247.
            _maze.LoadFromString(
                1,
                false,
                "14, 2247, 1595, 2247, 1467, 2206, 1444, 2166, 1469, 2123, " +
                "1445, 2082, 1466, 2039, 1445, 1999, 1468, 1956, 1444, 1917, " +
                "1469, 1874, 1444, 1832, 1467, 1791, 1444, 1791, 1613, " +
                "4, 1827, 1465, 1875, 1490, 1873, 1581, 1915, 1556, " +
                "3, 1874, 1534, 1915, 1511, 1957, 1535, " +
                "2, 1957, 1487, 1957, 1582, " +
                "3, 1791, 1579, 1832, 1557, 1832, 1510, " +
                "18, 1916, 1696, 1916, 1649, 1833, 1602, 1833, 1649, " +
                "1791, 1671, 1791, 1852, 1832, 1832, 1872, 1853, " +
                "1915, 1831, 1957, 1853, 1999, 1830, 2041, 1854, " +
                "2081, 1830, 2124, 1852, 2166, 1830, 2205, 1853, " +
                "2247, 1830, 2247, 1647, " +
                "4, 1874, 1626, 1916, 1602, 1999, 1649, 1999, 1740, " +
                "2, 1873, 1670, 1873, 1810, " +
                "3, 1874, 1762, 1958, 1718, 1958, 1671, " +
                "9, 1915, 1740, 1957, 1763, 1957, 1809, 1997, 1785, " +
                "2040, 1810, 2040,1488, 1999, 1511, 1999, 1604, 1957, 1625, " +
                "2, 1832, 1693, 1832, 1832, " +
                "8, 2041, 1626, 2082, 1649, 2082, 1786, 2123, 1809, 2165, " +
                "1785, 2165, 1738, 2206, 1717, 2206, 1670, " +
                "6, 2207, 1581, 2207, 1488, 2165, 1510, 2165, 1604, " +
                "2122, 1626, 2122, 1764, " +
                "4, 2082, 1466, 2082, 1604, 2123, 1580, 2123, 1487, " +
                "5, 2124, 1717, 2165, 1694, 2165, 1647, 2205, 1625, " +
                "2246, 1647, " +
                "3, 2205, 1762, 2205, 1809, 2164, 1832, " +
                "2, 2246, 1593, 2547, 1456, " +
                "2, 2246, 1648, 2554, 1787");

            _mazeOffset = new Vector2(201, 6.52f);
            _mazeScale = 0.7296f;

            // At 30, the largest step among these stages.
            _foot = 30;

            // At 0.12, the largest object radius here, matching the small scale of 0.4.
            _objectRadius = 0.12f;

            _reverseSound = "206_focaReverse"; 
            _forwardSound = "206_focaAvanza";
        }

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            BackgroundImage = "Chapters/Mazes01/Backgrounds/back_1A";

            _successJingle = "20624_vittoria";

            base.Initialize(controllingPlayer, settings);
        }

        public override void Prepare()
        {
            // Only the particle name, "snow", and the two numbers differ from the feather and
            // banana effects in the sibling stages.
            _rainEffect.Start("snow",
                EntranceDirection.FromTop, 5, 0.9f);

            base.Prepare();
        }
    }
}
