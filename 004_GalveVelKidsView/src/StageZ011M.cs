/*
 * Sets up one landscape maze stage with its own goal sprite and a far position that differs from
 * the other Z011 stages. Prepare surrounds it with flower and pond-bubble particles before the
 * base preparation runs. Initialize sets orientation and background before the base
 * initialization.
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
	public class StageZ011M
		: RootStageZ011
	{
        #region Constructors

        public StageZ011M(GameDirector director)
            : base(director)
        {
            // Game maze
            _objectSprite = "mazes_starter8";
            _object.StartAngle = 0f;
            _goalSpriteAngle = 0f;
            // Replaces the inherited goal sprite; the other Z011 stages leave it unset.
            _goalSprite = "mazes_final8";
            _object.Scale = 0.5f;
            _hasGoalMarker = false;
            _goalDistanceTol = 0.25f;

            // Start (-180, -4) and end (46, 3) are nearly level, 226 apart in x and 7 in y.
            _startPosition = new Vector2(-180f, -4f);
            _endPosition = new Vector2(46f, 3f);
            // (-200, -170) instead of the (-300, -117) that the other Z011 stages use.
            _farPosition = new Vector2(-200f, -170f);
            _maze.LoadFromString(1, false, "9, 1883, 1557, 1883, 1393, 2297, 1393, 2297, 1749, 1883, 1749, 1883, 1581, 1938, 1581, 1938, 1439, 1992, 1439, 5, 1911, 1629, 1911, 1416, 2021, 1416, 2021, 1440, 2241, 1440, 4, 2051, 1394, 2051, 1416, 2273, 1416, 2273, 1464, 2, 1940, 1464, 2024, 1464, 2, 2217, 1442, 2217, 1633, 8, 2218, 1609, 2245, 1609, 2245, 1654, 2216, 1654, 2216, 1701, 2272, 1701, 2272, 1723, 1914, 1723, 3, 1940, 1721, 1940, 1606, 1967, 1606, 4, 1967, 1489, 1967, 1630, 2162, 1630, 2162, 1584, 3, 1996, 1513, 2189, 1513, 2189, 1584, 7, 1995, 1464, 1995, 1488, 2051, 1488, 2051, 1465, 2189, 1465, 2189, 1489, 2217, 1489, 3, 2077, 1489, 2134, 1489, 2134, 1465, 3, 1968, 1535, 1995, 1535, 1995, 1606, 2, 2024, 1514, 2024, 1629, 2, 2162, 1488, 2162, 1558, 3, 2245, 1464, 2245, 1536, 2298, 1536, 3, 2272, 1537, 2272, 1677, 2299, 1677, 3, 2272, 1514, 2272, 1489, 2298, 1489, 3, 2217, 1559, 2245, 1559, 2245, 1584, 3, 2163, 1608, 2189, 1608, 2189, 1654, 3, 1913, 1652, 1913, 1700, 1884, 1700, 4, 1966, 1702, 2162, 1702, 2162, 1679, 2216, 1679, 2, 1996, 1631, 1996, 1676, 2, 1967, 1677, 2105, 1677, 2, 1940, 1653, 1968, 1653, 2, 2023, 1654, 2162, 1654, 2, 2134, 1655, 2134, 1700, 2, 2189, 1701, 2189, 1722, 2, 2245, 1678, 2245, 1702, 2, 1882, 1557, 1791, 1422, 2, 1791, 1422, 1791, 1704, 2, 1791, 1704, 1882, 1581");
            _mazeOffset = new Vector2(-87.9f, 6f);
            _mazeScale = 0.73166f;
            _foot = 17f;
            _objectRadius = 0.08f;
            _reverseSound = "206_versoRana";
            // Forward and reverse share one sound.
            _forwardSound = "206_versoRana";
        }

        #endregion

        #region Public Methods

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            this.IsLandscape = true;

            // Set the background image
            this.BackgroundImage = "Chapters/Mazes01/Backgrounds/back_1M";

            // Initialize base class
            base.Initialize(controllingPlayer, settings);
        }

        public override void Prepare()
        {
            // Each effect gets its own name: 0 and 2 for the flowers, and 1, 3, 4, 6 and 5 for the
            // bubbles. The names are not in spawn order, but none repeats.
            Particles.Spawn("0", "Flowers0", GetAbsoluteFromAnchor(290f, -280f), 0f);
            Particles.Spawn("2", "Flowers0", GetAbsoluteFromAnchor(-350f, 290f), 0f);

            // Five PondBubble effects, all with 0 as the last argument, sit at fixed anchor
            // offsets in all four quadrants plus (60, 60) near the middle.
            Particles.Spawn("1", "PondBubble", GetAbsoluteFromAnchor(200f, -230f), 0f);
            Particles.Spawn("3", "PondBubble", GetAbsoluteFromAnchor(-150f, -150f), 0f);
            Particles.Spawn("4", "PondBubble", GetAbsoluteFromAnchor(-220f, 200f), 0f);
            Particles.Spawn("6", "PondBubble", GetAbsoluteFromAnchor(250f, 200f), 0f);
            Particles.Spawn("5", "PondBubble", GetAbsoluteFromAnchor(60f, 60f), 0f);

            // The particles exist before base.Prepare runs.
            base.Prepare();
        }

        #endregion
    }
}
