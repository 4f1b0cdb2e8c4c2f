/*
 * Builds a chain of stage types on RootStage201. RootStageS02a only forwards the director,
 * RootStageS021 adds six matches and a 0.65 scale, and ten stages from StageS0211 to StageS021A
 * derive from it. Each stage sets a background image and main_theme music in Initialize before
 * calling the base. In LayoutControls each assigns shadow alignment, a scale, six positions and
 * six sprite names, then calls base.LayoutControls(). StageS0212 also anchors an extra image frame
 * before that call.
 */
using GalveVel.Core.UI;
using GalveVel.Core.View;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalveVel.Core;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Input.Touch;

namespace GalveVel.Kids.View
{
	/// <summary>
	/// Adds no members; the constructor only forwards the director to RootStage201.
	/// </summary>
	public class RootStageS02a : RootStage201
	{
		public RootStageS02a(GameDirector director) : base(director)
		{

		}
	}

	public class RootStageS021 : RootStageS02a
	{
		/// <summary>
		/// These defaults reach every stage below, but each of them assigns _scale again in
		/// LayoutControls, so this 0.65 holds only until that method runs; _totalMatches = 6 stays
		/// untouched.
		/// </summary>
		public RootStageS021(GameDirector director)
			: base(director)
		{
			_totalMatches = 6;
			_scale = 0.65f;
		}
	}

	public class StageS0211 : RootStageS021
	{
		public StageS0211(GameDirector director) : base(director)
		{
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			// Background and music are set before base.Initialize so they are already in place
			// when the base runs; every stage in this file uses main_theme.
			BackgroundImage = "Chapters/Stickers02/Backgrounds/back_S0211";
			BackgroundMusic = "main_theme";

			base.Initialize(controllingPlayer, settings);
		}

		protected override void LayoutControls()
		{
			_alignment = Alignment.ShadowsAligned;
			// Restates the 0.65 already set by the RootStageS021 constructor.
			_scale = 0.65f;

			// Coordinates span x from -235 to 210 and y from -260 to 110.
			_elementsPosition = new Vector2[6] {
				new Vector2(-220, -113),
				new Vector2(210, -106),
				new Vector2(125, -260),
				new Vector2(-235, -240),
				new Vector2(35, -80),
				new Vector2(-35, 110)
			};

			// Six sprite names, the same count as the positions above and the six matches set by
			// RootStageS021.
			_elementsSprite = new string[6] {
				"201_bicchiere",
				"201_bottiglia",
				"201_piatto",
				"201_presina",
				"201_pentola",
				"201_pollo"
			};

			// Called last so alignment, scale, positions and sprites are all assigned before the
			// base layout runs.
			base.LayoutControls();
		}
	}

	/// <summary>
	/// The only stage in this file that anchors _extraElement in addition to its six elements.
	/// </summary>
	public class StageS0212 : RootStageS021
	{
		public StageS0212(GameDirector director) : base(director)
		{

		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			BackgroundImage = "Chapters/Stickers02/Backgrounds/back_S0212";
			BackgroundMusic = "main_theme";

			base.Initialize(controllingPlayer, settings);
		}

		protected override void LayoutControls()
		{
			_alignment = Alignment.ShadowsAligned;
			_scale = 0.65f;

			// Coordinates span x from -268 to 322 and y from -220 to 180.
			_elementsPosition = new Vector2[6] {
				new Vector2(170, 57),
				new Vector2(166, -57),
				new Vector2(-268, -210),
				new Vector2(322, -220),
				new Vector2(0, 93),
				new Vector2(117, 180)
			};

			_elementsSprite = new string[6] {
				"201_comodino",
				"201_lampada",
				"201_cuscino",
				"201_foglioConDisegno",
				"201_orsacchiotto",
				"201_giocattolini"
			};


			// The scale argument is _scale * 2.4, here 0.65 * 2.4 = 1.56, which is why _scale is
			// assigned above this call.
			AnchorControl<ImageFrame>(_extraElement, "", _scale * 2.4f, 0, 313, 20, "201_fondoMobile", true);
			_extraElement.IsEnabled = false;
			_extraElement.IsVisible = true;
			// _elements[2] is read before base.LayoutControls(), so _elements must already hold at
			// least three entries; the extra frame copies its render depth, as in StageS0116.
			_extraElement.RenderDepth = _elements[2].RenderDepth;

			base.LayoutControls();
		}
	}

	public class StageS0213 : RootStageS021
	{
		public StageS0213(GameDirector director) : base(director)
		{

		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			BackgroundImage = "Chapters/Stickers02/Backgrounds/back_S0213";
			BackgroundMusic = "main_theme";

			base.Initialize(controllingPlayer, settings);
		}

		protected override void LayoutControls()
		{
			_alignment = Alignment.ShadowsAligned;
			_scale = 0.65f;

			// x spans -272 to 247 and y spans -159 to 187.
			_elementsPosition = new Vector2[6] {
				new Vector2(156, -157),
				new Vector2(99, -109),
				new Vector2(0, 145),
				new Vector2(247, -25),
				new Vector2(-272, 187),
				new Vector2(-165, -159)
			};

			_elementsSprite = new string[6] {
				"201_specchio",
				"201_tubetto",
				"201_sgabello",
				"201_phon",
				"201_tappetino",
				"201_spazzolini"
			};

			base.LayoutControls();
		}
	}

	public class StageS0214 : RootStageS021
	{
		public StageS0214(GameDirector director) : base(director)
		{
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			BackgroundImage = "Chapters/Stickers02/Backgrounds/back_S0214";
			BackgroundMusic = "main_theme";

			base.Initialize(controllingPlayer, settings);
		}

		protected override void LayoutControls()
		{
			_alignment = Alignment.ShadowsAligned;
			_scale = 0.65f;

			// x spans -403 to 350, the widest range in this file; four of the six y values lie
			// between -217 and -240.
			_elementsPosition = new Vector2[6] {
				new Vector2(268, -217),
				new Vector2(-403, -62),
				new Vector2(350, -240),
				new Vector2(-98, -229),
				new Vector2(31, -240),
				new Vector2(-318, 105)
			};

			_elementsSprite = new string[6] {
				"201_guanti",
				"201_scatola",
				"201_spruzzatore",
				"201_latta",
				"201_tanica",
				"201_stivali"
			};

			base.LayoutControls();
		}
	}

	public class StageS0215 : RootStageS021
	{
		public StageS0215(GameDirector director) : base(director)
		{
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			BackgroundImage = "Chapters/Stickers02/Backgrounds/back_S0215";
			BackgroundMusic = "main_theme";

			base.Initialize(controllingPlayer, settings);
		}

		protected override void LayoutControls()
		{
			_alignment = Alignment.ShadowsAligned;
			// 0.45 is the smallest scale in this file, below the 0.65 default from RootStageS021.
			_scale = 0.45f;

			// x spans -333 to 288 and y spans -144 to 80.
			_elementsPosition = new Vector2[6] {
				new Vector2(78, -104),
				new Vector2(-333, 80),
				new Vector2(288, 42),
				new Vector2(223, -45),
				new Vector2(-310, -24),
				new Vector2(-39, -144)
			};

			_elementsSprite = new string[6] {
				"201_cetriolo",
				"201_banane",
				"201_ciambella",
				"201_dolce",
				"201_pesce2",
				"201_melanzana"
			};

			base.LayoutControls();
		}
	}

	public class StageS0216 : RootStageS021
	{
		public StageS0216(GameDirector director) : base(director)
		{
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			BackgroundImage = "Chapters/Stickers02/Backgrounds/back_S0216";
			BackgroundMusic = "main_theme";

			base.Initialize(controllingPlayer, settings);
		}

		protected override void LayoutControls()
		{
			_alignment = Alignment.ShadowsAligned;
			// The first stage in this file to raise the scale to 0.89; StageS0217 through
			// StageS021A use the same value.
			_scale = 0.89f;

			_elementsPosition = new Vector2[6] {
				new Vector2(85, 37),
				new Vector2(36, -217),
				new Vector2(137, -232),
				new Vector2(-273, -44),
				new Vector2(207, 53),
				new Vector2(-106, -194)
			};

			_elementsSprite = new string[6] {
				"201_carriola",
				"201_cassola",
				"201_innaffiatoio",
				"201_pala",
				"201_recipiente2",
				"201_scalpello"
			};

			base.LayoutControls();
		}
	}

	public class StageS0217 : RootStageS021
	{
		public StageS0217(GameDirector director) : base(director)
		{
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			BackgroundImage = "Chapters/Stickers02/Backgrounds/back_S0217";
			BackgroundMusic = "main_theme";

			base.Initialize(controllingPlayer, settings);
		}

		protected override void LayoutControls()
		{
			_alignment = Alignment.ShadowsAligned;
			_scale = 0.89f;

			// x spans -285 to 312 and y spans -183 to 68.
			_elementsPosition = new Vector2[6] {
				new Vector2(46, 16),
				new Vector2(-188, 68),
				new Vector2(-13, -127),
				new Vector2(-285, -183),
				new Vector2(312, 47),
				new Vector2(298, -145)
			};

			_elementsSprite = new string[6] {
				"201_cappello",
				"201_cassa",
				"201_cavalloDondolo",
				"201_ragno",
				"201_sveglia",
				"201_tromba"
			};

			base.LayoutControls();
		}
	}

	public class StageS0218 : RootStageS021
	{
		public StageS0218(GameDirector director) : base(director)
		{
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			BackgroundImage = "Chapters/Stickers02/Backgrounds/back_S0218";
			BackgroundMusic = "main_theme";

			base.Initialize(controllingPlayer, settings);
		}

		protected override void LayoutControls()
		{
			_alignment = Alignment.ShadowsAligned;
			_scale = 0.89f;

			// x spans -307 to 309 and y spans -257 to 75.
			_elementsPosition = new Vector2[6] {
				new Vector2(83, -142),
				new Vector2(275, 75),
				new Vector2(-307, -147),
				new Vector2(-303, 42),
				new Vector2(309, -225),
				new Vector2(-52, -257)
			};

			_elementsSprite = new string[6] {
				"201_costruzione",
				"201_dondolo",
				"201_fontana",
				"201_giostra",
				"201_palla",
				"201_cestino"
			};

			base.LayoutControls();
		}
	}

	public class StageS0219 : RootStageS021
	{
		public StageS0219(GameDirector director) : base(director)
		{
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			BackgroundImage = "Chapters/Stickers02/Backgrounds/back_S0219";
			BackgroundMusic = "main_theme";

			base.Initialize(controllingPlayer, settings);
		}

		protected override void LayoutControls()
		{
			_alignment = Alignment.ShadowsAligned;
			_scale = 0.89f;

			// x spans -286 to 244 and y spans -192 to 87.
			_elementsPosition = new Vector2[6] {
				new Vector2(-30, -118),
				new Vector2(229, -192),
				new Vector2(-122, -150),
				new Vector2(-286, -136),
				new Vector2(-220, 87),
				new Vector2(244, 63)
			};

			// These sprite names use the stickers_ prefix instead of the 201_ prefix used by every
			// other stage in this file.
			_elementsSprite = new string[6] {
				"stickers_mummia",
				"stickers_quadro",
				"stickers_sarcofago",
				"stickers_statua1",
				"stickers_statua2",
				"stickers_statua3"
			};

			base.LayoutControls();
		}
	}

	public class StageS021A : RootStageS021
	{
		public StageS021A(GameDirector director) : base(director)
		{
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			BackgroundImage = "Chapters/Stickers02/Backgrounds/back_S021A";
			BackgroundMusic = "main_theme";

			base.Initialize(controllingPlayer, settings);
		}

		protected override void LayoutControls()
		{
			_alignment = Alignment.ShadowsAligned;
			_scale = 0.89f;

			// x spans -193 to 344 and y spans -270 to 134; -270 is the lowest y in this file.
			_elementsPosition = new Vector2[6] {
				new Vector2(-193, 129),
				new Vector2(174, -66),
				new Vector2(97, 134),
				new Vector2(207, -169),
				new Vector2(344, -133),
				new Vector2(64, -270)
			};

			_elementsSprite = new string[6] {
				"201_asseStiro",
				"201_detersivo",
				"201_lavatrice",
				"201_scatole",
				"201_sedia",
				"201_valigia"
			};

			base.LayoutControls();
		}
	}
}
