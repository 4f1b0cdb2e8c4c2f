/*
 * Defines a RootStage2061 maze stage whose object starts rotated by a quarter turn and which uses
 * a yellow goal marker sprite. The constructor supplies all the stage data. Initialize turns
 * IsLandscape off and sets the background before the base call. Prepare spawns two Smoke0 emitters
 * before base.Prepare. Unlike most sibling stages, start and end differ mainly in y, from -155 to
 * 213.
 */
using GalveVel.Core;
using GalveVel.Core.View;
using GalveVel.Core.UI;
using GalveVel.Kids.UI;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace GalveVel.Kids.View
{
	public class Stage20613 : RootStage2061
	{
		public Stage20613(GameDirector director)
			: base(director)
		{
			_objectSprite = "20613_elementbegin";

			_object.Scale = 0.45f;

			// -MathHelper.PiOver2 is -π/2, about -1.5708 radians, which is a quarter turn in the
			// negative direction.
			_object.StartAngle = -MathHelper.PiOver2;

			// Differs from _startPosition (11, -155) by only (-1, -5), far closer than the 70-unit
			// gap used in Stage20611.
			_farPosition = new Vector2(10, -160);

			_startPosition = new Vector2(11, -155);

			_endPosition = new Vector2(6, 213);

			// Only some stages set _goalMarkerSprite; this one names the yellow spot.
			_goalMarkerSprite = "206_spotYellow";

			_maze.LoadFromString
			(
				1.0f,
				true, 
				"11, 2067, 1247, 2067, 1181, 2096, 1181, 2096, 1149, 2245, 1149, 2245, 1180, 2275, 1180, 2275, 1212, 2306, 1212, 2306, 1347, 2331, 1347, 3, 2247, 1378, 2356, 1378, 2356, 1378, 2, 2306, 1280, 2336, 1280, 4, 2127, 1149, 2127, 1247, 2156, 1247, 2156, 1315, 4, 2186, 1150, 2186, 1280, 2217, 1280, 2217, 1414, 6, 2215, 1179, 2215, 1214, 2249, 1214, 2249, 1446, 2185, 1446, 2185, 1314, 3, 2066, 1214, 2036, 1214, 2036, 1281, 4, 2065, 1279, 2007, 1279, 2007, 1376, 1987, 1376, 3, 2037, 1312, 2037, 1411, 2185, 1411, 3, 2095, 1247, 2095, 1313, 2066, 1313, 2, 2096, 1281, 2156, 1281, 2, 2095, 1213, 2126, 1213, 3, 2155, 1180, 2155, 1213, 2186, 1213, 2, 2186, 1247, 2214, 1247, 2, 2247, 1247, 2274, 1247, 2, 2274, 1279, 2274, 1378, 3, 2127, 1312, 2127, 1380, 2155, 1380, 2, 2038, 1346, 2065, 1346, 2, 2128, 1314, 2157, 1314, 2, 2096, 1345, 2185, 1345, 3, 2066, 1379, 2097, 1379, 2097, 1412, 6, 2068, 1578, 2034, 1578, 2034, 1510, 2003, 1510, 2003, 1411, 1985, 1411, 8, 2039, 1477, 2067, 1477, 2067, 1610, 2158, 1610, 2158, 1576, 2217, 1576, 2217, 1610, 2190, 1610, 2, 2128, 1411, 2128, 1447, 4, 2005, 1445, 2098, 1445, 2098, 1512, 2212, 1512, 4, 2097, 1478, 2277, 1478, 2277, 1411, 2304, 1411, 3, 2318, 1492, 2318, 1456, 2350, 1456, 9, 2096, 1576, 2127, 1576, 2127, 1541, 2277, 1541, 2277, 1511, 2335, 1511, 2335, 1411, 2355, 1411, 2357, 1411, 2, 2068, 1542, 2095, 1542, 2, 2157, 1444, 2157, 1478, 2, 2247, 1478, 2247, 1510, 3, 2244, 1576, 2312, 1576, 2312, 1511, 6, 2086, 1611, 2086, 1644, 2248, 1644, 2248, 1610, 2289, 1610, 2289, 1575, 2, 2156, 1147, 2156, 1126, 2, 2355, 1379, 2334, 1278, 2, 2355, 1378, 2410, 1308, 2, 2410, 1308, 2410, 1452, 2, 2410, 1452, 2355, 1410"
			);

			_mazeOffset = new Vector2(-39.5f, -1);

			// This scale differs slightly from the 0.7327 used by Stages 20611, 20612, 20615 and
			// 20616.
			_mazeScale = 0.73169f;

			_foot = 25;

			_objectRadius = 0.1f;

			_reverseSound = "206_dinosauroReverse";

			_forwardSound = "206_dinosauroAvanza";
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			IsLandscape = false;

			BackgroundImage = @"Chapters/Chapter06/Backgrounds/back_20613";

			base.Initialize(controllingPlayer, settings);
		}

		public override void Prepare()
		{
			// These emitters use the keys volcano0 and volcano1 rather than numeric keys. Both use
			// Smoke0 at anchor-relative positions.
			Particles.Spawn("volcano0", "Smoke0", GetAbsoluteFromAnchor(-130, -280), 0f);

			Particles.Spawn("volcano1", "Smoke0", GetAbsoluteFromAnchor(-270, -205), 0f);
			
			base.Prepare();
		}
	}
}
