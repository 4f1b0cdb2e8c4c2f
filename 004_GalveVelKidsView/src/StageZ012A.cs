/*
 * Sets up one portrait maze stage as a subclass of RootStageZ012 that holds only data. The
 * constructor overwrites the inherited sprites, angles, positions, maze text and sizing, along
 * with the two sounds. This happens after the base constructor, so these values win. Initialize
 * disables landscape mode and names the background before passing control to the base.
 */
using GalveVel;

using GalveVel.Core;
using GalveVel.Core.Logic;
using GalveVel.Core.View;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;

namespace GalveVel.Kids.View
{
	public class StageZ012A : RootStageZ012
	{ 
		public StageZ012A(GameDirector director)
			: base(director)
		{
			_objectSprite = "mazes_starter12";
			_object.StartAngle = 0;
			_goalSpriteAngle = 0;
			_goalSprite = "mazes_WhiteBall";
			_object.Scale = 0.7f;
			_hasGoalMarker = false;

			_goalDistanceTol = 0.1f;

			// The start (141, 183) and end (−8.6, −187) are 370 units apart vertically.
			_startPosition = new Vector2(141, 183);
			_endPosition = new Vector2(-8.6f, -187);
			// Uses the same far position as StageZ0129.
			_farPosition = new Vector2(300, -170);

			// Loaded with the second argument false, once for each instance during construction.
			_maze.LoadFromString(1f, false, "5, 2442, 1484, 1869, 1484, 1869, 1859, 2278, 1859, 2278, 1636, 6, 1905, 1859, 1905, 1746, 1941, 1746, 1941, 1708, 1975, 1708, 1975, 1748, 3, 1905, 1820, 2053, 1820, 2053, 1780, 3, 2053, 1748, 2053, 1558, 1979, 1558, 5, 1903, 1711, 1903, 1524, 2318, 1524, 2318, 1596, 2199, 1596, 4, 2130, 1563, 2130, 1820, 2244, 1820, 2244, 1705, 2, 2240, 1674, 2240, 1598, 3, 2240, 1634, 2168, 1634, 2168, 1710, 4, 2166, 1742, 2166, 1785, 2206, 1785, 2206, 1670, 3, 2089, 1524, 2089, 1563, 2280, 1563, 2, 2091, 1861, 2091, 1593, 4, 1905, 1632, 2017, 1632, 2017, 1598, 1943, 1598, 2, 1941, 1634, 1941, 1525, 5, 1939, 1820, 1939, 1782, 2018, 1782, 2018, 1674, 1943, 1674, 2, 2132, 1594, 2168, 1594, 6, 2316, 1828, 2316, 1860, 2428, 1860, 2428, 1484, 2168, 1484, 2168, 1525, 6, 2280, 1782, 2354, 1782, 2354, 1519, 2388, 1519, 2388, 1596, 2354, 1598, 3, 2318, 1782, 2318, 1634, 2356, 1634, 3, 2349, 1823, 2390, 1823, 2390, 1632, 2, 2316, 1860, 2316, 1898, 2, 2316, 1898, 2277, 1898, 2, 2277, 1898, 2277, 1859");
			// Its y offset of 28.66 is the largest among these stages; the scale matches the other
			// portrait stages.
			_mazeOffset = new Vector2(2.56f, 28.66f);
			_mazeScale = 0.73166f;
			_foot = 17;
			_objectRadius = 0.14f;

			_reverseSound = "206_principeReverse";
			_forwardSound = "206_principeAvanza";
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			// IsLandscape and BackgroundImage are both assigned before base.Initialize so the base
			// reads this stage's values.
			IsLandscape = false;

			BackgroundImage = "Chapters/Mazes01/Backgrounds/back_2A";

			base.Initialize(controllingPlayer, settings);
		}
	}
}
