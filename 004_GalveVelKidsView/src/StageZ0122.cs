/*
 * Sets up another maze stage of the RootStageZ012 branch. It shares StageZ0121's begin and end
 * sprites, foot value and radius, but has its own positions, scale, offset and maze data. It adds
 * two special positions where StageZ0121 adds one, and Initialize sets only the background.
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
	public class StageZ0122
		: RootStageZ012
	{
        #region Constructors

        public StageZ0122(GameDirector director)
            : base(director)
        {
            _objectSprite = "2063_elementbegin124";
            _goalSprite = "2063_elementend12";
            _object.Scale = 0.45f;
            _startPosition = new Vector2(-195f, -165f);
            // Assigned before _endPosition here; the order of these assignments does not matter,
            // since nothing in the constructor reads them.
            _goalDistanceTol = 0.1f;
            _endPosition = new Vector2(231f, 140f);
            // Two entries are appended in order after whatever the base constructor left in the
            // list; the integer y values 156 and 15 are widened to float.
            _specialPositions.Add(new Vector2(-255f, 156));
            _specialPositions.Add(new Vector2(68f, 15));
            _hasGoalMarker = false;
            _maze.LoadFromString(1, false, "5, 1997, 1712, 1910, 1712, 1910, 2040, 2497, 2040, 2497, 1895, 3, 2053, 1677, 1998, 1677, 1998, 1892, 5, 1969, 1897, 1969, 1750, 1939, 1750, 1939, 1929, 2113, 1929, 2, 1997, 1965, 2379, 1965, 9, 2379, 2002, 2379, 1895, 2497, 1895, 2497, 1605, 1998, 1605, 1998, 1641, 2085, 1641, 2085, 1677, 2143, 1677, 3, 2115, 1642, 2233, 1642, 2233, 1751, 4, 2205, 1676, 2205, 1714, 2027, 1714, 2027, 1893, 2, 2057, 1750, 2057, 1926, 2, 2058, 1858, 2172, 1858, 5, 2145, 1856, 2145, 1784, 2217, 1784, 2217, 1822, 2172, 1822, 4, 2204, 1824, 2204, 1895, 2350, 1895, 2350, 1920, 5, 2116, 1823, 2116, 1749, 2291, 1749, 2291, 1859, 2232, 1859, 2, 2253, 1859, 2253, 1787, 2, 2086, 1713, 2086, 1855, 4, 2085, 1893, 2174, 1893, 2174, 1929, 2260, 1929, 2, 2144, 1895, 2144, 1965, 2, 1969, 1930, 1969, 2001, 3, 1929, 1965, 1929, 2002, 2348, 2002, 2, 2174, 1641, 2174, 1714, 3, 2261, 1643, 2438, 1643, 2438, 1859, 3, 2379, 1642, 2379, 1858, 2350, 1858, 3, 2233, 1676, 2350, 1676, 2350, 1822, 3, 2262, 1713, 2321, 1713, 2321, 1892, 3, 2318, 1929, 2291, 1929, 2291, 1964, 2, 2409, 1675, 2409, 1893, 2, 2467, 1606, 2467, 1713, 3, 2467, 1749, 2467, 1786, 2497, 1786, 2, 2467, 1820, 2467, 1893, 2, 1998, 1641, 1998, 1689");
            _mazeOffset = new Vector2(0.14f, 0.64f);
            // 0.7306, between StageZ0121's 0.7286 and the 0.73166 of the Z011 stages.
            _mazeScale = 0.7306f;
            _foot = 26;
            _objectRadius = 0.1f;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Orientation is not set, so it stays as the base classes leave it.
        /// </summary>
        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            // Set the background image
            this.BackgroundImage = "Chapters/Mazes01/Backgrounds/back_22";

            // Initialize base class
            base.Initialize(controllingPlayer, settings);
        }
        #endregion
    }
}
