/*
 * Builds one portrait maze stage by overwriting fields inherited from RootStageZ012 once the base
 * constructor has run. It has the same shape as StageZ0127 and StageZ0128, but with its own
 * sprite, positions, maze text and offset. Initialize turns off landscape mode and sets the
 * background before calling the base.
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
	public class StageZ0129 : RootStageZ012
	{ 
		public StageZ0129(GameDirector director)
			: base(director)
		{
			_objectSprite = "mazes_starter11";
			_object.StartAngle = 0;
			_goalSpriteAngle = 0;
			_goalSprite = "mazes_WhiteBall";
			_object.Scale = 0.7f;
			_hasGoalMarker = false;

			_goalDistanceTol = 0.1f;

			_startPosition = new Vector2(267, 193);
			// The end is 386 units above the start in y (193 to −193) and 247.2 to its left.
			_endPosition = new Vector2(19.8f, -193);
			// Unlike StageZ0127 and StageZ0128, the far position here sits at positive x (300).
			_farPosition = new Vector2(300, -170);

			// Unlike the other portrait stages, this one loads its maze with the second argument
			// true.
			_maze.LoadFromString(1f, true, "6, 1891, 2091, 1891, 1520, 2322, 1520, 2322, 2091, 1934, 2091, 1934, 1594, 3, 1891, 1556, 2278, 1556, 2278, 2055, 4, 2066, 1558, 2066, 1592, 2237, 1592, 2237, 1712, 3, 2239, 1671, 2103, 1671, 2103, 1709, 2, 2190, 1674, 2190, 1939, 4, 2061, 1782, 2061, 1709, 2149, 1709, 2149, 1824, 2, 2197, 1632, 1974, 1632, 3, 1976, 1592, 1976, 1746, 2018, 1746, 3, 2063, 1670, 2018, 1670, 2018, 1937, 5, 1976, 1783, 1976, 1976, 2020, 1976, 2020, 2010, 2237, 2010, 4, 2064, 1819, 2064, 1977, 2236, 1977, 2236, 2089, 4, 1937, 2010, 1974, 2010, 1974, 2049, 2235, 2049, 4, 2107, 1744, 2107, 1937, 2151, 1937, 2151, 1861, 3, 2236, 1744, 2236, 1939, 2278, 1939, 2, 1891, 2091, 1934, 2091");
			_mazeOffset = new Vector2(3.04f, -0.14f);
			_mazeScale = 0.73166f;
			_foot = 17;
			_objectRadius = 0.14f;

			_reverseSound = "206_principeReverse";
			_forwardSound = "206_principeAvanza";
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			// Set ahead of the base call so base.Initialize sees portrait mode.
			IsLandscape = false;

			BackgroundImage = "Chapters/Mazes01/Backgrounds/back_29";

			base.Initialize(controllingPlayer, settings);
		}
	}
}
