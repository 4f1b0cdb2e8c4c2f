/*
 * Maze stage with three swinging light spots and a set of lines drawn around the moving object.
 * LoadControls builds one Light per spot, adds each spot's circle image to the UI, calls
 * base.LoadControls and then attaches CanvasPanel_Render to the inherited _canvasPanel. Update
 * advances each light's phase and moves its image. The render handler draws a yellow segment near
 * the object's body, plus two black lines from the bottom of the view to the segment's ends.
 * _lights is only created in LoadControls, so Update must not run before it.
 */
using GalveVel.Core;
using GalveVel.Core.Helpers;
using GalveVel.Core.Render;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using System.Collections.Generic;

namespace GalveVel.Kids.View
{
	public class StageZ011F : RootStageZ011
	{
		#region Fields

		/// <summary>
		/// One entry per light spot, created in LoadControls and read by Update every frame.
		/// </summary>
		private List<Light> _lights;

		#endregion

		#region Constructors

		public StageZ011F(GameDirector director)
			: base(director)
		{
			_objectSprite = "mazes_starter3";
			// As in stages C and D, both the start angle and the goal sprite angle are -π/2.
			_object.StartAngle = -1.5707963f;

			_goalSpriteAngle = -1.5707963f;
			_object.Scale = 0.6f;
			_hasGoalMarker = false;

			_goalDistanceTol = 0.3f;

			_traceColor = Color.Yellow;

			_startPosition = new Vector2(207f, 151f);
			_endPosition = new Vector2(-5f, -220f);
			_farPosition = new Vector2(-300f, -117f);

			_maze.LoadFromString(1f, true,
				"23, 2121, 1947, 2152, 1947, 2170, 1928, 2198, 1928, 2214, 1948, 2243, 1948, 2262, 1929, 2287, 1929, 2306, 1947, 2333, 1947, 2355, 1927, 2381, 1927, 2398, 1947, 2424, 1947, 2444, 1928, 2444, 1899, 2426, 1882, 2426, 1855, 2446, 1835, 2446, 1806, 2427, 1789, 2427, 1759, 2443, 1742, " +
				"48, 2106, 1900, 2106, 1898, 2121, 1883, 2121, 1854, 2105, 1837, 2105, 1805, 2123, 1787, 2123, 1759, 2107, 1743, 2107, 1712, 2124, 1695, 2124, 1664, 2105, 1646, 2105, 1618, 2124, 1599, 2124, 1569, 2106, 1552, 2106, 1526, 2126, 1506, 2126, 1476, 2107, 1458, 2107, 1431, 2127, 1412, 2155, 1412, 2172, 1429, 2197, 1429, 2216, 1410, 2245, 1410, 2265, 1430, 2289, 1430, 2308, 1411, 2336, 1411, 2352, 1427, 2379, 1427, 2396, 1409, 2430, 1409, 2450, 1429, 2450, 1458, 2430, 1478, 2430, 1505, 2447, 1522, 2447, 1553, 2428, 1572, 2428, 1600, 2443, 1615, 2443, 1648, 2427, 1663, 2427, 1695, " +
				"4, 2121, 1883, 2150, 1883, 2170, 1901, 2195, 1901, " +
				"27, 2400, 1854, 2400, 1880, 2381, 1898, 2352, 1898, 2334, 1881, 2307, 1881, 2289, 1899, 2262, 1898, 2245, 1881, 2245, 1855, 2264, 1835, 2290, 1835, 2306, 1855, 2333, 1855, 2357, 1834, 2357, 1809, 2335, 1787, 2307, 1787, 2289, 1806, 2262, 1806, 2243, 1787, 2243, 1760, 2264, 1739, 2291, 1739, 2311, 1760, 2400, 1760, 2400, 1787, " +
				"2, 2262, 1929, 2262, 1898, " +
				"20, 2243, 1760, 2214, 1760, 2195, 1741, 2169, 1740, 2169, 1711, 2148, 1694, 2148, 1663, 2171, 1646, 2171, 1617, 2150, 1600, 2150, 1571, 2171, 1553, 2171, 1524, 2149, 1507, 2149, 1477, 2171, 1458, 2199, 1458, 2216, 1478, 2243, 1478, 2260, 1458, " +
				"15, 2196, 1711, 2216, 1693, 2216, 1664, 2196, 1647, 2196, 1616, 2219, 1598, 2219, 1569, 2199, 1551, 2199, 1524, 2216, 1504, 2243, 1504, 2262, 1526, 2262, 1551, 2243, 1571, 2243, 1599, " +
				"5, 2216, 1693, 2244, 1693, 2260, 1712, 2287, 1712, 2309, 1691, " +
				"5, 2243, 1667, 2263, 1645, 2288, 1645, 2288, 1618, 2261, 1618, " +
				"8, 2262, 1551, 2292, 1551, 2308, 1572, 2308, 1601, 2335, 1601, 2353, 1619, 2353, 1647, 2336, 1664, " +
				"19, 2353, 1712, 2380, 1712, 2399, 1693, 2399, 1665, 2380, 1647, 2380, 1619, 2398, 1600, 2398, 1569, 2380, 1553, 2380, 1526, 2400, 1506, 2400, 1478, 2382, 1459, 2357, 1459, 2338, 1477, 2311, 1477, 2311, 1507, 2333, 1507, 2351, 1525, " +
				"2, 2357, 1459, 2357, 1429, " +
				"3, 2206, 1834, 2170, 1834, 2170, 1806, " +
				"4, 2400, 1787, 2381, 1806, 2381, 1835, 2400, 1854, " +
				"3, 2170, 1806, 2206, 1806, 2206, 1834, " +
				"2, 2105, 1898, 1996, 1794, " +
				"2, 1996, 1794, 1996, 2031, " +
				"2, 1996, 2031, 2121, 1947, " +
				"2, 2442, 1741, 2474, 1734, " +
				"2, 2427, 1693, 2471, 1695"
			);
			_mazeOffset = new Vector2(26.7f, 74);
			_mazeScale = 0.73166f;
			// _foot is 27 here, against 17 in stages C, D and E.
			_foot = 27f;

			_objectRadius = 0.07f;

			_reverseSound = "206_pizzaAvanza";
			_forwardSound = "206_pizzaReverse";
		}
		#endregion

		#region Base Class Overrides

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			this.IsLandscape = true;

			this.BackgroundImage = "Chapters/Mazes01/Backgrounds/back_1F";
			_successJingle = "20626_vittoria";

			base.Initialize(controllingPlayer, settings);
		}

		public override void LoadControls()
		{
			_lights = new List<Light>();

			// For each light, X and Y are the pivot in reference coordinates and Z is the base
			// angle as a multiple of -π/4 (-π/4, -3π/4 and -3π/2). W is the first argument passed
			// to AdjustSizeByImage.
			Vector4[] ls =
			{
				new Vector4(120, GameUI.ReferenceHeight - 100, -0.7853982f * 1f, 2.2f),
				new Vector4(GameUI.ReferenceWidth / 2 - 50, GameUI.ReferenceHeight / 2 - 50, -0.7853982f * 3f, 1.8f),
				new Vector4(GameUI.ReferenceWidth - 200, 400, -0.7853982f * 6f, 2f)
			};

			for(int i = 0; i < 3; ++i)
			{
				Light light = new Light();

				light.Image = new ImageFrame();
				light.Image.Image = "circle";
				light.Image.ID = "Light" + i;
				light.Image.AdjustSizeByImage(ls[i].W, float.MaxValue, float.MaxValue);
				// Blends 40% of the way from white to yellow, then multiplies by 0.4. That
				// multiplication scales every channel, alpha included, so the spot is faint.
				light.Image.ImageColor = Color.Lerp(Color.White, Color.Yellow, 0.4f) * 0.4f;
				this.UI.Controls.Add(light.Image);

				// Pivot and radius are converted from reference units with GameUI.ToAbsolute; the
				// radius is drawn with Randomizer.RandomInt(80, 120) before conversion.
				light.Pivot = GameUI.ToAbsolute(ls[i].X, ls[i].Y);
				light.Radius = GameUI.ToAbsolute(Randomizer.RandomInt(80, 120));
				light.Angle = ls[i].Z;
				// A random starting phase of up to 2π puts the three lights' swings out of step
				// with one another.
				light.t = Randomizer.RandomFloat(6.2831855f);
				light.AngleSpan = 1f;

				_lights.Add(light);
			}

			base.LoadControls();

			// The render handler is attached only after base.LoadControls has run, and from then
			// on it draws on each render of the canvas panel.
			_canvasPanel.Render += CanvasPanel_Render;
		}

		private void CanvasPanel_Render(object sender, CanvasRenderEventArgs e)
		{
			// Twice the centre of the viewport bounds, which equals the viewport size when the
			// bounds start at the origin.
			Vector2 view = GameContext.Current.Viewport.Bounds.Center.ToVector2() * 2;
			// Average of the width and height ratios against 1024×768. For example, 2048×1536
			// gives (2 + 2) / 2 = 2, and 1024×768 gives 1.
			float factor = (view.X / 1024f + view.Y / 768f) / 2;

			// A and B sit 30 pixels right and left of the bottom centre of the view. At 1024×768
			// they are (542, 768) and (482, 768).
			Vector2 A = new Vector2(view.X / 2 + 30 * 1, view.Y);
			Vector2 B = new Vector2(view.X / 2 - 30 * 1, view.Y);

			// Centre of the yellow segment: the object's body position mapped to viewport pixels,
			// then shifted by (-48, 10) times factor.
			Vector2 c = FromSimToViewport(_object.Body.Position) + new Vector2(-48, 10) * factor;
			float rcAngle = 1.2f;
			// rep is the direction angle from c toward the midpoint of A and B.
			float rep = MathCommon.GetAngleFromDirection((A + B) / 2 - c);
			// p0 and p1 lie 25×factor pixels from c in opposite directions along the fixed angle
			// 1.2, so the segment is 50×factor long and does not turn with the object.
			Vector2 p0 = c + MathCommon.GetDirectionFromAngle(rcAngle) * 25 * 1 * factor;
			Vector2 p1 = c + MathCommon.GetDirectionFromAngle(rcAngle + MathHelper.Pi) * 25 * 1 * factor;

			// When rep is below 1.14, the ends are swapped, so A joins the end that was p1 and B
			// joins the end that was p0.
			if (rep < 1.14f)
			{
				Vector2 tmp = p0;
				p0 = p1;
				p1 = tmp;
			}

			// The yellow segment is drawn at the adjacent depth behind e.RenderDepth, while the
			// two black lines use e.RenderDepth itself.
			e.SpriteBatch.DrawLine(p0, p1, Color.Yellow, 4, e.RenderDepth.GetAdjacentZ(AdjacentDepth.Back));
			e.SpriteBatch.DrawLine(A, p0, Color.Black, 2, e.RenderDepth);
			e.SpriteBatch.DrawLine(B, p1, Color.Black, 2, e.RenderDepth);
		}

		public override void Update(GameTime gameTime)
		{
			float t = (float)gameTime.ElapsedGameTime.TotalSeconds;

			foreach (Light light in _lights)
			{
				// The phase grows by 2 per second, so t / 3 advances by 2/3 per second and the
				// swing repeats every 3π ≈ 9.4 seconds.
				light.t += t * 2;

				// Each light sits Radius away from its Pivot, in the direction Angle +
				// AngleSpan·sin(t/3). With AngleSpan set to 1, it sweeps ±1 around its base angle.
				light.Position = light.Pivot + light.Radius * MathCommon.GetDirectionFromAngle(light.Angle + light.AngleSpan * (float)Math.Sin(light.t / 3f));
				// Half the image width and height are subtracted before Move, so Position marks
				// the centre of the circle image rather than its corner.
				light.Image.Move(light.Position - new Vector2(light.Image.Width / 2, light.Image.Height / 2));
			}

			base.Update(gameTime);
		}

		#endregion

		/// <summary>
		/// Mutable state for one swinging light. Pivot, Radius, Angle and AngleSpan are set once in
		/// LoadControls, while t and Position change in every Update.
		/// </summary>
		public class Light
		{
			public float Radius;
			public Vector2 Pivot;
			public Vector2 Position;
			/// <summary>
			/// Phase of the swing, fed into sin(t / 3) in Update.
			/// </summary>
			public float t;
			public float Angle;
			public float AngleSpan;
			public ImageFrame Image;
		}
	}

}
