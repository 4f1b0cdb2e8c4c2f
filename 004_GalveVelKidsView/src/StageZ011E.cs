/*
 * Maze stage that shows a goal marker, starts the object at angle 0 and adds drifting sand. The
 * constructor only fills inherited configuration fields. Prepare spawns two sand emitters placed
 * relative to the viewport height, and Initialize sets the background and the success jingle; both
 * call their base method last. Its Initialize leaves IsLandscape untouched, and its maze is loaded
 * with false as the second argument, where stages C, D and F pass true.
 */
using GalveVel.Core;
using GalveVel.Core.Helpers;
using GalveVel.Core.View;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GalveVel.Kids.View
{
	public class StageZ011E : RootStageZ011
	{
		#region Constructors

		public StageZ011E(GameDirector director)
			: base(director)
		{
			_objectSprite = "mazes_starter2";
			_object.StartAngle = 0f;
			_goalSpriteAngle = 0f;
			_object.Scale = 0.33f;

			_hasGoalMarker = true;

			_goalDistanceTol = 0.3f;

			_startPosition = new Vector2(-40f, -117f);
			_endPosition = new Vector2(100, +120f);
			_farPosition = new Vector2(-300f, -117f);

			_maze.LoadFromString(1f, false,
				"8, 1933, 1621, 1933, 1589, 2207, 1589, 2207, 1825, 2038, 1825, 2038, 1859, 1968, 1859, 1968, 1927, " +
				"3, 2207, 1758, 2141, 1758, 2141, 1656, " +
				"5, 2174, 1724, 2174, 1622, 2105, 1622, 2105, 1791, 2173, 1791, " +
				"3, 2104, 1757, 2003, 1757, 2003, 1827, " +
				"2, 2003, 1791, 2068, 1791, " +
				"3, 2071, 1756, 2071, 1723, 1967, 1723, " +
				"3, 1931, 1825, 1969, 1825, 1969, 1621, " +
				"3, 1968, 1691, 2037, 1691, 2037, 1656, " +
				"8, 1968, 1656, 1931, 1656, 1931, 1724, 1793, 1724, 1793, 1990, 2037, 1990, 2037, 1890, 2007, 1890, " +
				"4, 2002, 1927, 2002, 1959, 1898, 1959, 1898, 1991, " +
				"8, 1969, 1891, 1897, 1891, 1897, 1926, 1828, 1926, 1828, 1824, 1865, 1824, 1865, 1757, 1826, 1757, " +
				"4, 1967, 1758, 1931, 1758, 1931, 1791, 1896, 1791, " +
				"4, 1863, 1894, 1863, 1859, 1933, 1859, 1933, 1890, " +
				"2, 1898, 1860, 1898, 1823, " +
				"2, 1896, 1726, 1896, 1759, " +
				"2, 1794, 1793, 1826, 1793, " +
				"2, 2001, 1589, 2001, 1659, " +
				"2, 2070, 1587, 2070, 1683, " +
				"2, 2001, 1622, 2036, 1622, " +
				"2, 1828, 1960, 1828, 1990, " +
				"2, 1863, 1927, 1863, 1961, " +
				"2, 1932, 1924, 1932, 1960, " +
				"2, 1932, 1620, 1732, 1522, " +
				"2, 1732, 1522, 1732, 1708, " +
				"2, 1732, 1708, 1930, 1656"
			);
			_mazeOffset = new Vector2(-35.5f, -42.6f);
			_mazeScale = 0.73166f;
			_foot = 17f;

			_objectRadius = 0.1f;

			_reverseSound = "206_versoDromedario";
			_forwardSound = "206_versoDromedario";
		}
		#endregion

		#region Base Class Overrides
		public override void Prepare()
		{
			// Viewport height in pixels, read each time Prepare runs, so the sand rows follow the
			// current screen size.
			float h = GalveVel.Core.GameContext.Current.Viewport.Height;

			// These emitters use raw positions, not GetAbsoluteFromAnchor. X is slightly negative
			// (-75 and -90), and Y is 30% and 70% of the height: for example, 230.4 and 537.6 on a
			// 768-pixel viewport.
			Particles.Spawn("DesertSand0", "Sand0", new Vector2(-75f, h * 0.30f), 0f);
			Particles.Spawn("DesertSand2", "Sand0", new Vector2(-90f, h * 0.70f), 0f);

			base.Prepare();
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			this.BackgroundImage = "Chapters/Mazes01/Backgrounds/back_1E";
			_successJingle = "20625_vittoria";

			base.Initialize(controllingPlayer, settings);
		}
		#endregion
	}
}
