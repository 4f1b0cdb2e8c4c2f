/*
 * Maze stage with three decorative wheel images that spin during play. The constructor sets the
 * inherited maze configuration and spawns a smoke emitter. LoadControls creates the wheels and
 * stores them in _whells, LayoutControls anchors each one at its own offset, and Update turns
 * them. Update and LayoutControls index _whells[0] to _whells[2], so they rely on LoadControls
 * having filled the list first.
 */
using GalveVel.Core;
using GalveVel.Core.Helpers;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;

namespace GalveVel.Kids.View
{
	public class StageZ011D : RootStageZ011
	{
		#region Fields

		/// <summary>
		/// Wheel frames in creation order. Index i matches the image mazes_ruota(i+1), the i-th
		/// offset in LayoutControls, and the spin direction chosen in Update.
		/// </summary>
		List<ImageFrame> _whells;

		#endregion

		#region Constructors

		public StageZ011D(GameDirector director)
			: base(director)
		{
			// Created empty here; LoadControls adds the three wheels.
			_whells = new List<ImageFrame>();

			_objectSprite = "mazes_starter1";
			_object.StartAngle = -1.5707963f;
			_goalSpriteAngle = -1.5707963f;

			_goalSprite = "mazes_final1";
			_object.Scale = 0.55f;

			_hasGoalMarker = false;

			_goalDistanceTol = 0.3f;

			_startPosition = new Vector2(-169f, -1f);
			_endPosition = new Vector2(267f, -74f);
			_farPosition = new Vector2(-207f, 266f);

			// Maze geometry for this stage, loaded with the same 1f and true arguments as stage C;
			// the concatenated pieces need the same trailing ", " separators.
			_maze.LoadFromString(1f, true,
				"10, 2380, 1541, 2458, 1541, 2458, 1676, 2433, 1676, 2433, 1731, 2406, 1731, 2406, 1758, 2380, 1758, 2380, 1784, 2354, 1784, " +
				"3, 2432, 1541, 2432, 1490, 2380, 1490, " +
				"5, 2406, 1490, 2406, 1461, 2380, 1461, 2380, 1435, 2355, 1435, " +
				"4, 2354, 1540, 2354, 1408, 2279, 1408, 2279, 1594, " +
				"2, 2409, 1515, 2329, 1515, " +
				"2, 2329, 1408, 2329, 1486, " +
				"3, 2433, 1596, 2433, 1568, 2279, 1568, " +
				"4, 2328, 1569, 2328, 1543, 2303, 1543, 2303, 1434, " +
				"5, 2407, 1596, 2302, 1596, 2302, 1623, 2252, 1623, 2252, 1433, " +
				"3, 2252, 1407, 2174, 1407, 2174, 1434, " +
				"5, 2198, 1541, 2198, 1434, 2148, 1434, 2148, 1515, 2121, 1515, " +
				"5, 2147, 1461, 2122, 1461, 2122, 1487, 2095, 1487, 2095, 1541, " +
				"6, 2174, 1461, 2174, 1541, 2068, 1541, 2068, 1676, 2172, 1676, 2172, 1729, " +
				"2, 2456, 1624, 2407, 1624, " +
				"2, 2354, 1811, 2354, 1703, " +
				"5, 2354, 1730, 2380, 1730, 2380, 1703, 2405, 1703, 2405, 1649, " +
				"2, 2433, 1650, 2354, 1650, " +
				"7, 2379, 1649, 2379, 1623, 2327, 1623, 2327, 1649, 2226, 1649, 2226, 1596, 2095, 1596, " +
				"5, 2381, 1678, 2329, 1678, 2329, 1781, 2304, 1781, 2304, 1649, " +
				"3, 2325, 1812, 2173, 1812, 2173, 1763, " +
				"3, 2277, 1812, 2277, 1757, 2249, 1757, " +
				"2, 2251, 1729, 2251, 1784, " +
				"4, 2276, 1728, 2276, 1677, 2251, 1677, 2251, 1648, " +
				"3, 2276, 1704, 2224, 1704, 2224, 1783, " +
				"3, 2224, 1624, 2121, 1624, 2121, 1649, " +
				"3, 2095, 1649, 2199, 1649, 2199, 1758, " +
				"3, 2171, 1783, 2148, 1783, 2148, 1703, " +
				"5, 2148, 1758, 2121, 1758, 2121, 1729, 2095, 1729, 2095, 1678, " +
				"2, 2122, 1677, 2122, 1703, " +
				"2, 2226, 1408, 2226, 1488, " +
				"2, 2251, 1514, 2199, 1514, " +
				"3, 2224, 1541, 2224, 1568, 2069, 1568, " +
				"2, 2095, 1622, 2070, 1622, " +
				"2, 2198, 1783, 2198, 1812, " +
				"2, 2226, 1642, 2226, 1675, " +
				"2, 2250, 1405, 2180, 1338, " +
				"2, 2180, 1338, 2320, 1338, "  +
				"2, 2320, 1338, 2279, 1406"
			);
			_mazeOffset = new Vector2(-59.0f, -4.2f);
			_mazeScale = 0.73166f;
			_foot = 17f;

			_objectRadius = 0.09f;

			_reverseSound = "206_coniglioAvanza";
			_forwardSound = "206_coniglioAvanza";

			// The smoke emitter is spawned at construction time, placed with
			// GetAbsoluteFromAnchor(365, 146).
			Particles.Spawn("Smoke", "Smoke1", GetAbsoluteFromAnchor(365f, 146f), 0f);
		}
		#endregion

		#region Base Class Overrides
		public override void LoadControls()
		{
			// Builds three wheels with IDs Whell0 to Whell2 and images mazes_ruota1 to
			// mazes_ruota3. Each goes into both _whells and the UI control list before
			// base.LoadControls runs.
			for (int i = 0; i < 3; ++i)
			{
				ImageFrame whell = new ImageFrame();
				whell.ID = "Whell" + i;
				whell.Image = "mazes_ruota" + (i + 1);
				_whells.Add(whell);
				this.UI.Controls.Add(whell);
			}

			base.LoadControls();
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			this.IsLandscape = false;

			this.BackgroundImage = "Chapters/Mazes01/Backgrounds/back_1D";
			_successJingle = "20625_vittoria";

			base.Initialize(controllingPlayer, settings);
		}

		public override void Update(GameTime gameTime)
		{
			float t = (float)gameTime.ElapsedGameTime.TotalSeconds;

			// Even-indexed wheels (0 and 2) turn positively and wheel 1 turns negatively, all at
			// 0.5 angle units per second. For a 1/60 s frame, each angle changes by about 0.0083.
			for (int i = 0; i < 3; ++i)
				_whells[i].Angle += (i % 2 == 0 ? 1f : -1f) * t / 2f;

			base.Update(gameTime);
		}

		protected override void LayoutControls()
		{
			// Anchor offsets for the wheels, matched to _whells by index.
			Vector2[] cs ={
					new Vector2(+432, -301),
					new Vector2(370.5f, +179),
					new Vector2(353.7f, +109f),
				};

			for (int i = 0; i < 3; ++i)
			{
				var c = _whells[i];
				// All three wheels share the same fixed anchoring arguments, including 0.85f; only
				// the X and Y offsets from cs differ.
				AnchorControl(c, "", 0.85f, 0, cs[i].X, cs[i].Y, "", true);
			}

			base.LayoutControls();
		}

		#endregion
	}

}
