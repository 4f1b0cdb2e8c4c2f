/*
 * Configures a RootStage2061 maze stage whose goal marker uses the same sprite name as the moving
 * object. The constructor supplies maze data, positions, offset, scale, sizes and sounds.
 * Initialize sets only the background and leaves IsLandscape unassigned. Prepare starts the
 * inherited _rainEffect from the top, tinted light pink, instead of spawning particles, and then
 * calls base.Prepare.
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
	public class Stage20616 : RootStage2061
	{
		public Stage20616(GameDirector director)
			: base(director)
		{
			_objectSprite = "20616_elementbegin";

			_object.Scale = 0.4f;

			_farPosition = new Vector2(-156, -28);

			// Start (-17, -49.6) and end (119, 4) are only 136 units apart in x, while
			// _farPosition (-156, -28) lies on the opposite side of the start.
			_startPosition = new Vector2(-17, -49.6f);

			_endPosition = new Vector2(119, 4);

			// Same string as _objectSprite, so the goal marker and the object share one sprite
			// name.
			_goalMarkerSprite = "20616_elementbegin";

			_maze.LoadFromString
			(
				1.0f,
				false,
				"2, 2105, 2410, 1768, 2479, 2, 2105, 2377, 1768, 2291, 6, 2106, 2378, 2106, 2254, 2477, 2254, 2477, 2628, 2106, 2628, 2106, 2409, 2, 2184, 2405, 2184, 2358, 6, 2262, 2525, 2137, 2525, 2137, 2452, 2137, 2428, 2137, 2405, 2156, 2405, 3, 2376, 2461, 2376, 2525, 2293, 2525, 6, 2159, 2381, 2136, 2381, 2136, 2285, 2376, 2285, 2376, 2430, 2357, 2430, 3, 2375, 2310, 2159, 2310, 2159, 2256, 4, 2109, 2334, 2351, 2334, 2351, 2356, 2161, 2356, 2, 2209, 2357, 2209, 2478, 4, 2161, 2478, 2329, 2478, 2329, 2405, 2350, 2405, 2, 2351, 2382, 2413, 2382, 3, 2328, 2357, 2328, 2380, 2260, 2380, 2, 2329, 2454, 2351, 2454, 4, 2378, 2477, 2352, 2477, 2352, 2501, 2184, 2501, 2, 2107, 2452, 2183, 2452, 2, 2161, 2428, 2161, 2453, 2, 2184, 2430, 2209, 2430, 4, 2161, 2499, 2161, 2556, 2412, 2556, 2412, 2258, 2, 2350, 2254, 2350, 2286, 2, 2298, 2478, 2298, 2500, 4, 2328, 2445, 2272, 2445, 2272, 2413, 2300, 2413, 3, 2440, 2328, 2440, 2452, 2476, 2452, 4, 2413, 2282, 2440, 2282, 2440, 2301, 2475, 2301, 3, 2210, 2405, 2240, 2405, 2240, 2380, 3, 2439, 2556, 2439, 2476, 2414, 2476, 6, 2301, 2557, 2301, 2609, 2328, 2609, 2328, 2583, 2439, 2584, 2439, 2627, 2, 2272, 2557, 2272, 2630, 3, 2161, 2552, 2161, 2592, 2107, 2592, 2, 2191, 2559, 2191, 2627, 2, 2108, 2554, 2141, 2554"
			);

			_mazeOffset = new Vector2(-247.5f, 56.88f);

			_mazeScale = 0.7327f;

			_foot = 17;

			_objectRadius = 0.075f;

			_reverseSound = "206_cuoreReverse";

			_forwardSound = "206_cuoreAvanza";
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			BackgroundImage = @"Chapters/Chapter06/Backgrounds/back_20616";

			base.Initialize(controllingPlayer, settings);
		}

		public override void Prepare()
		{
			// The values after the direction, 3.3f and 0.6f, are the same ones Stage20621 passes.
			_rainEffect.Start("200_coriandolo0_0", EntranceDirection.FromTop, 3.3f, 0.6f);
			// The color array is assigned after Start has been called but still before
			// base.Prepare. With one entry, only light pink is supplied.
			_rainEffect.Colors = new Color[] { Color.LightPink };

			base.Prepare();
		}
	}
}
