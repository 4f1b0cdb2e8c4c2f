/*
 * Configures a portrait maze stage on top of RootStageZ012. The constructor sets the sprites and
 * their start angles, the start, end and far positions, the maze text and sizing, and a forward
 * and a reverse sound, all after the base constructor has run. Initialize switches off landscape
 * mode and sets the background before calling the base.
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
	public class StageZ0127 : RootStageZ012
	{ 
		public StageZ0127(GameDirector director)
			: base(director)
		{
			_objectSprite = "mazes_starter9";
			// Sets a member of the base-built object, so _object must exist when the base
			// constructor returns.
			_object.StartAngle = 0;
			_goalSpriteAngle = 0;
			_goalSprite = "mazes_WhiteBall";
			_object.Scale = 0.7f;
			_hasGoalMarker = false;

			_goalDistanceTol = 0.1f;

			_startPosition = new Vector2(250, -174);
			_endPosition = new Vector2(-4, 179);
			// Unlike StageZ0123 to StageZ0126, this stage also assigns _farPosition.
			_farPosition = new Vector2(-200, -170);

			_maze.LoadFromString(1f, false, "5, 2497, 1466, 1994, 1466, 1994, 1854, 2539, 1854, 2539, 1459, 3, 2211, 1465, 2211, 1660, 2432, 1660, 5, 2030, 1739, 2030, 1506, 2176, 1506, 2176, 1624, 2211, 1624, 4, 2248, 1584, 2248, 1505, 2360, 1505, 2360, 1465, 2, 2539, 1501, 2391, 1501, 2, 2502, 1502, 2502, 1740, 2, 2465, 1502, 2465, 1778, 11, 2466, 1695, 2431, 1695, 2431, 1814, 2031, 1814, 2031, 1775, 2068, 1775, 2068, 1545, 2140, 1545, 2140, 1661, 2176, 1661, 2176, 1698, 6, 2140, 1738, 2140, 1699, 2214, 1699, 2214, 1776, 2360, 1776, 2360, 1813, 3, 2248, 1659, 2248, 1737, 2359, 1737, 2, 2248, 1697, 2394, 1697, 2, 2394, 1661, 2394, 1777, 2, 2247, 1621, 2432, 1621, 4, 2465, 1542, 2285, 1542, 2285, 1583, 2396, 1583, 2, 2359, 1621, 2359, 1584, 2, 2430, 1543, 2430, 1585, 2, 2502, 1773, 2502, 1852, 2, 2465, 1812, 2503, 1812, 2, 2106, 1546, 2106, 1623, 2, 2105, 1661, 2105, 1774, 2, 2105, 1774, 2175, 1774, 2, 2175, 1774, 2175, 1733, 2, 2498, 1466, 2536, 1466");
			_mazeOffset = new Vector2(-0.42f, 5.49f);
			_mazeScale = 0.73166f;
			_foot = 17;
			_objectRadius = 0.14f;

			// Both sound names are simple overrides and are shared unchanged with StageZ0128,
			// StageZ0129 and StageZ012A.
			_reverseSound = "206_principeReverse";
			_forwardSound = "206_principeAvanza";
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			// Both IsLandscape and BackgroundImage are set before base.Initialize, so the base
			// reads this stage's values.
			IsLandscape = false;

			BackgroundImage = "Chapters/Mazes01/Backgrounds/back_27";

			base.Initialize(controllingPlayer, settings);
		}
	}
}
