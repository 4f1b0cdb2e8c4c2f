/*
 * Configures one maze stage on top of RootStage2061. The constructor fills inherited fields with
 * maze data, placement, sizes, positions, trace color and sounds. Initialize picks the background,
 * and Prepare spawns three flower particle emitters. Both overrides do their own work first and
 * call the base last, so these values are already set when the base code runs.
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
	public class Stage20611 : RootStage2061
	{		
		public Stage20611(GameDirector director)
			: base(director)
		{
			// Unlike the sibling stages that turn IsLandscape off in Initialize, this stage sets
			// it in the constructor, which runs before Initialize can be called.
			IsLandscape = false;

			// Relies on the base constructor having created _maze; otherwise this call throws.
			_maze.LoadFromString
			(
				1.0f,
				true,
				"3, 2114, 1197, 2180, 1197, 2180, 1177, 4, 2155, 1132, 2155, 1154, 2134, 1154, 2134, 1197, 4, 2001, 1360, 2001, 1418, 1966, 1418, 1966, 1494, 3, 2031, 1302, 2031, 1359, 2001, 1359, 6, 2191, 1230, 2149, 1230, 2149, 1282, 2070, 1282, 2070, 1302, 1968, 1302, 7, 2168, 1405, 2101, 1405, 2101, 1384, 2042, 1384, 2042, 1454, 2007, 1454, 2006, 1504, 3, 1966, 1300, 1966, 1217, 2082, 1217, 5, 2044, 1248, 2001, 1248, 2001, 1272, 2031, 1272, 2031, 1300, 4, 2114, 1197, 2114, 1248, 2083, 1249, 2083, 1216, 2, 2195, 1289, 2195, 1264, 4, 2269, 1359, 2256, 1359, 2256, 1383, 2214, 1383, 2, 2168, 1301, 2168, 1319, 4, 2369, 1319, 2234, 1319, 2234, 1288, 2194, 1288, 5, 2300, 1414, 2300, 1359, 2269, 1359, 2269, 1334, 2269, 1319, 7, 2168, 1317, 2168, 1340, 2213, 1340, 2212, 1446, 2077, 1445, 2077, 1422, 2042, 1422, 2, 2102, 1339, 2033, 1340, 3, 2102, 1320, 2102, 1359, 2168, 1359, 5, 2182, 1264, 2239, 1264, 2239, 1155, 2190, 1155, 2189, 1120, 2, 2189, 1119, 2348, 913, 2, 2154, 1132, 1973, 911"
			);

			_mazeOffset = new Vector2(-263, -21);

			_foot = 30;

			_objectRadius = 0.084f;

			_objectSprite = "20611_elementbegin";

			_object.Scale = 0.4f;

			_mazeScale = 0.7327f;

			_startPosition = new Vector2(-107, -5);

			// Derived from the start point: (-107, -5) minus (70, 0) gives (-177, -5), so editing
			// _startPosition also moves this point.
			_farPosition = _startPosition - new Vector2(70, 0);

			_endPosition = new Vector2(303, 183);

			_traceColor = Color.DarkCyan;

			_reverseSound = "206_farfallaReverse";

			_forwardSound = "206_farfallaAvanza";
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			// Assigned before base.Initialize, so the path is already set when the base code runs.
			BackgroundImage =@"Chapters/Chapter06/Backgrounds/back_20611";

			base.Initialize(controllingPlayer, settings);
		}

		public override void Prepare()
		{
			// Positions are anchor-relative and converted through GetAbsoluteFromAnchor. All three
			// emitters are spawned before base.Prepare.
			Particles.Spawn("2", "Flowers0", GetAbsoluteFromAnchor(290, -280), 0f);

			Particles.Spawn("0", "Flowers0", GetAbsoluteFromAnchor(110, -230), 0f);

			Particles.Spawn("1", "Flowers0", GetAbsoluteFromAnchor(320, 270), 0f);

			base.Prepare();
		}
	}
}
