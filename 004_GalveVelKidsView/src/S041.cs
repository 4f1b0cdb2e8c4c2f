/*
 * Sets up chapter four's shadow stages. RootStageS04a adds nothing to RootStage201, and
 * RootStageS041a sets six matches and a 0.65 scale. Each of the three stages below lowers the
 * match count to four. In LayoutControls it supplies four element sprites, four shadow sprites and
 * a position for each, then calls the base layout. These stages use Alignment.Free and, unlike the
 * S031 stages, give positions for shadows as well as for elements.
 */
using Microsoft.Xna.Framework;
using GalveVel.Core.View;
using GalveVel.Kids.View;

namespace GalveVel.Kids.View
{
	// ----------------------------------------------------------------------
	// S041A
	public class RootStageS04a : RootStage201
	{
		public RootStageS04a(GameDirector director)
			: base(director)
		{
		}
	}

	// ----------------------------------------------------------------------
	// S041A
	public class RootStageS041a : RootStageS04a
	{
		public RootStageS041a(GameDirector director)
			: base(director)
		{
			// Every stage below replaces six with four, so this value only holds for a subclass
			// that leaves _totalMatches alone.
			_totalMatches = 6;
			_scale = 0.65f;
		}
	}

	// ----------------------------------------------------------------------
	// S0411
	public class StageS0411 : RootStageS041a
	{
		public StageS0411(GameDirector director)
			: base(director)
		{
			// Four matches, one for each entry in the four-entry arrays below.
			_totalMatches = 4;
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			#region Init the graphic resources.

			this.BackgroundImage = "Chapters/Stickers04/Backgrounds/back_S0411";

			#endregion

			#region Init the multi media resources.

			this.BackgroundMusic = "main_theme";

			#endregion


			base.Initialize(controllingPlayer, settings);
		}

		#region Layout

		protected override void LayoutControls()
		{
			// Layout all controls of the stage here...
			_alignment = Alignment.Free;

			// Repeats the 0.65 already set in RootStageS041a's constructor.
			_scale = 0.65f;

			// Index i here pairs with index i in _shadowsSprite and in both position arrays, so
			// all four arrays must stay the same length.
			_elementsSprite = new string[]
			{
				"201_cavallo0",
				"201_cavallo1",
				"201_cavallo2",
                "201_cavallo3",
			};

			_shadowsSprite = new string[]
			{
				"201_ombra_cavallo0",
				"201_ombra_cavallo1",
				"201_ombra_cavallo2",
                "201_ombra_cavallo3",
			};


			// The elements form a row near y = -147 in a scrambled x order. Index 0 is at x 312
			// while its shadow is at x -321, so same-index pairs do not start above each other.
			_elementsPosition = new Vector2[]
			{
				new Vector2(312.0f, -149.0f),
                new Vector2(105.0f,-147.0f),
                new Vector2(-326.0f, -146.0f),
                new Vector2(-113.0f,-145.0f),
			};

			// The shadows form a lower row near y = 160, ordered left to right from x -321 to 322.
			_shadowsPosition = new Vector2[]
			{
				new Vector2(-321.0f, 160.0f),
                new Vector2(-109.0f,159.0f),
                new Vector2(107.0f,161.0f),
                new Vector2(322.0f, 160.0f),
			};

			// Called last, after all four arrays are set.
			base.LayoutControls();
		}

		#endregion
	}

	// ----------------------------------------------------------------------
	// S0412
	public class StageS0412 : RootStageS041a
	{
		public StageS0412(GameDirector director)
			: base(director)
		{
			_totalMatches = 4;
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			#region Init the graphic resources.

			this.BackgroundImage = "Chapters/Stickers04/Backgrounds/back_S0412";

			#endregion

			#region Init the multi media resources.

			this.BackgroundMusic = "main_theme";

			#endregion


			base.Initialize(controllingPlayer, settings);
		}

		#region Layout

		protected override void LayoutControls()
		{
			// Layout all controls of the stage here...
			_alignment = Alignment.Free;

			_scale = 0.65f;

			_elementsSprite = new string[]
			{
				"201_torta1",
				"201_torta2",
				"201_torta3",
                "201_torta4",
			};

			_shadowsSprite = new string[]
			{
				"201_ombra_torta1",
				"201_ombra_torta2",
				"201_ombra_torta3",
                "201_ombra_torta4",
			};


            // A row near y = -121. Index 1 is at x 310, while shadow index 1 sits at x -107.
            _elementsPosition = new Vector2[]
			{
				new Vector2(96.0f, -121.0f),
                new Vector2(310.0f,-121.0f),
                new Vector2(-110.0f, -118.0f),
                new Vector2(-322.0f,-124.0f),
			};

			// Shadows run left to right near y = 170, with y varying from 166 to 176.
			_shadowsPosition = new Vector2[]
			{
				new Vector2(-318.0f, 170.0f),
                new Vector2(-107.0f,169.0f),
                new Vector2(103.0f,176.0f),
                new Vector2(322.0f, 166.0f),
			};

			base.LayoutControls();
		}

		#endregion
	}

	// ----------------------------------------------------------------------
	// S0413
	public class StageS0413 : RootStageS041a
	{
		public StageS0413(GameDirector director)
			: base(director)
		{
			_totalMatches = 4;
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			#region Init the graphic resources.

			this.BackgroundImage = "Chapters/Stickers04/Backgrounds/back_S0413";

			#endregion

			#region Init the multi media resources.

			this.BackgroundMusic = "main_theme";

			#endregion


			base.Initialize(controllingPlayer, settings);
		}

		#region Layout

		protected override void LayoutControls()
		{
			// Layout all controls of the stage here...
			_alignment = Alignment.Free;

			_scale = 0.65f;

			_elementsSprite = new string[]
			{
				"201_dinosauro1",
				"201_dinosauro2",
				"201_dinosauro3",
                "201_dinosauro4",
			};

			_shadowsSprite = new string[]
			{
				"201_ombra_dinosauro1",
				"201_ombra_dinosauro2",
				"201_ombra_dinosauro3",
                "201_ombra_dinosauro4",
			};


			// Element y values vary more here, from -171 to -150. Index 3 at x 308 is the only one
			// already above its shadow's x of 311.
			_elementsPosition = new Vector2[]
			{
				new Vector2(95f, -171f),
                new Vector2(-301f, -164f),
                new Vector2(-106f, -164f),
                new Vector2(308f, -150f),
			};

			// Shadow y values range from 142 to 164, left to right across the lower half.
			_shadowsPosition = new Vector2[]
			{
				new Vector2(-318f, 153f),
                new Vector2(-98f,164f),
                new Vector2(110f,145f),
                new Vector2(311f, 142f),
			};

			// Runs after all the arrays are assigned, so the base layout reads this stage's data.
			base.LayoutControls();
		}

		#endregion
	}
}
