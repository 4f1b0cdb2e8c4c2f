/*
 * Sets up one portrait maze stage. The object and goal sprite are turned a quarter turn, and the
 * foot value and object radius are larger than in the other Z011 stages. Initialize then sets
 * portrait orientation and the background before the base initialization.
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
	public class StageZ011L
		: RootStageZ011
	{
        #region Constructors

        public StageZ011L(GameDirector director)
            : base(director)
        {
            // Game maze
            _objectSprite = "mazes_starter7";
            // -Pi/2 is a quarter turn, and the goal sprite uses the same angle, so both start
            // pointing the same way.
            _object.StartAngle = -MathHelper.PiOver2;
            _goalSpriteAngle = -MathHelper.PiOver2;
            _object.Scale = 0.5f;
            _hasGoalMarker = false;
            _goalDistanceTol = 0.5f;

            _startPosition = new Vector2(190f, -139f);
            _endPosition = new Vector2(-260f, 156f);
            _farPosition = new Vector2(-300f, -117f);
            // Passes true as the second argument, as StageZ011H does, where StageZ011G, StageZ011I
            // and StageZ011M pass false.
            _maze.LoadFromString(1, true, "11, 1998, 1864, 1891, 1864, 1861, 1817, 1887, 1774, 1861, 1723, 1889, 1677, 1861, 1630, 1887, 1586, 1861, 1535, 1888, 1490, 1859, 1439, 12, 2160, 1457, 2179, 1489, 2150, 1537, 2188, 1537, 2217, 1584, 2188, 1630, 2217, 1679, 2188, 1725, 2217, 1770, 2188, 1819, 2217, 1864, 2058, 1864, 3, 2117, 1490, 1940, 1490, 1909, 1439, 4, 2152, 1537, 1914, 1537, 1944, 1583, 2161, 1583, 2, 1914, 1630, 2124, 1630, 6, 2160, 1676, 1997, 1676, 1971, 1633, 1915, 1725, 1944, 1770, 1915, 1816, 2, 1889, 1677, 1944, 1677, 4, 2188, 1725, 1970, 1725, 1998, 1770, 2160, 1770, 2, 1968, 1816, 2188, 1816, 3, 1911, 1440, 2219, 1440, 2219, 1584, 2, 1998, 1864, 2060, 1864");
            _mazeOffset = new Vector2(18f, 0.36f);
            _mazeScale = 0.73166f;
            // 30 here, against 17 in the other Z011 stages.
            _foot = 30f;
            _objectRadius = 0.15f;
            // Same sound for both directions.
            _reverseSound = "206_fusaGatto";
            _forwardSound = "206_fusaGatto";
        }

        #endregion

        #region Public Methods

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            // False, unlike the landscape Z011 stages, so this maze uses portrait orientation.
            this.IsLandscape = false;

            // Set the background image
            this.BackgroundImage = "Chapters/Mazes01/Backgrounds/back_1L";

            // Initialize base class
            base.Initialize(controllingPlayer, settings);
        }

        #endregion
    }
}
