/*
 * Sets up one maze stage of the RootStageZ012 branch, so it inherits main_theme music and end
 * particles from RootStageZ01b. The constructor overrides the object and goal sprites, positions,
 * tolerance and maze data, and adds one special position. Initialize only sets the background.
 * Orientation, start angle, far position and the move sounds are left to the base classes.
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
	public class StageZ0121
		: RootStageZ012
	{
        #region Constructors

        public StageZ0121(GameDirector director)
            : base(director)
        {
            // Uses the same begin and end sprites as StageZ0122.
            _objectSprite = "2063_elementbegin124";
            _goalSprite = "2063_elementend12";
            _object.Scale = 0.4f;
            _startPosition = new Vector2(252.5f, -153.3f);
            _endPosition = new Vector2(-245f, -18.06f);
            // 0.1, below the 0.25 to 0.7 that the Z011 stages set.
            _goalDistanceTol = 0.1f;
            _hasGoalMarker = false;
            // Appends to the inherited list, so the list must already exist after the base
            // constructor, and any entries it already holds stay ahead of this one.
            _specialPositions.Add(new Vector2(-123.7f, -162));

            _maze.LoadFromString(1, false, "5, 2760, 1625, 2760, 1587, 2232, 1587, 2232, 1767, 2362, 1767, 5, 2257, 1806, 2232, 1806, 2232, 2023, 2759, 2023, 2759, 1677, 4, 2260, 1662, 2260, 1623, 2312, 1623, 2312, 1803, 3, 2338, 1586, 2338, 1731, 2387, 1731, 3, 2363, 1696, 2470, 1696, 2470, 1623, 3, 2442, 1660, 2442, 1621, 2597, 1621, 4, 2365, 1623, 2392, 1623, 2392, 1662, 2338, 1662, 2, 2416, 1588, 2416, 1696, 4, 2653, 1623, 2653, 1662, 2549, 1662, 2549, 1806, 10, 2258, 1913, 2339, 1913, 2339, 1876, 2389, 1876, 2389, 1768, 2469, 1768, 2469, 1876, 2495, 1876, 2495, 1914, 2549, 1914, 3, 2600, 1732, 2600, 1985, 2624, 1985, 3, 2548, 1768, 2520, 1768, 2520, 1841, 5, 2652, 1697, 2574, 1697, 2574, 1842, 2496, 1842, 2496, 1659, 2, 2442, 1842, 2468, 1842, 2, 2627, 1587, 2627, 1659, 2, 2627, 1734, 2627, 1770, 3, 2599, 1733, 2732, 1734, 2732, 1806, 6, 2363, 1952, 2363, 1913, 2470, 1913, 2470, 1986, 2443, 1986, 2443, 1950, 5, 2233, 1950, 2338, 1950, 2338, 1986, 2391, 1986, 2391, 1949, 3, 2417, 1986, 2417, 1804, 2440, 1804, 3, 2416, 1765, 2416, 1732, 2519, 1732, 2, 2521, 1623, 2521, 1663, 2, 2520, 1695, 2548, 1695, 2, 2679, 1587, 2679, 1697, 2, 2706, 1662, 2732, 1662, 4, 2732, 1624, 2732, 1698, 2706, 1698, 2706, 1731, 2, 2704, 1588, 2704, 1626, 6, 2653, 2022, 2653, 1951, 2627, 1951, 2627, 1912, 2652, 1912, 2652, 1804, 6, 2626, 1804, 2706, 1804, 2706, 1843, 2733, 1843, 2733, 1913, 2705, 1913, 2, 2678, 1840, 2678, 1987, 2, 2679, 1876, 2702, 1876, 2, 2680, 1951, 2758, 1951, 2, 2733, 1951, 2733, 1987, 2, 2705, 1984, 2705, 2019, 2, 2521, 1878, 2625, 1878, 4, 2549, 1879, 2549, 1986, 2574, 1986, 2574, 1912, 3, 2470, 1950, 2522, 1950, 2522, 2022, 2, 2495, 1983, 2495, 2022, 5, 2232, 1876, 2259, 1876, 2259, 1840, 2313, 1840, 2313, 1878, 3, 2338, 1767, 2338, 1842, 2362, 1842, 2, 2234, 1696, 2286, 1696, 3, 2286, 1658, 2286, 1732, 2260, 1732, 2, 2285, 1802, 2285, 1840, 2, 2284, 1875, 2284, 1913, 2, 2258, 1985, 2258, 2022, 2, 2311, 1985, 2311, 2024, 2, 2285, 1951, 2285, 1989, 2, 2363, 1803, 2390, 1803, 2, 2417, 1878, 2441, 1878, 3, 2652, 1769, 2680, 1769, 2680, 1804, 2, 2703, 1769, 2732, 1769, 2, 2627, 1840, 2653, 1840, 2, 2232, 1765, 2232, 1809, 2, 2759, 1678, 2759, 1586");
            _mazeOffset = new Vector2(-1.5f, -4.8f);
            // 0.7286, slightly different from the 0.73166 of the Z011 stages and the 0.7306 of
            // StageZ0122.
            _mazeScale = 0.7286f;
            // The integer 26 is widened to float; StageZ0122 also uses 26, against 17 or 30 in the
            // Z011 stages.
            _foot = 26;
            _objectRadius = 0.1f;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// There is no IsLandscape assignment here, unlike in the Z011 stages, so orientation is
        /// whatever the base classes set.
        /// </summary>
        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            // Set the background image
            this.BackgroundImage = "Chapters/Mazes01/Backgrounds/back_21";

            // Initialize base class
            base.Initialize(controllingPlayer, settings);
        }

        #endregion
    }
}
