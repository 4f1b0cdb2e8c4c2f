/*
 * Sets up chapter three's sticker stages in two families. The RootStage201 line (RootStageS03a,
 * then RootStageS031a) fixes a spawn particle, six matches and a default scale. Each StageS031x
 * below picks a background in Initialize, and in LayoutControls fills three index-parallel arrays:
 * positions, per-element scales and sprite names. The RootStageS01b line (RootStageS03b,
 * RootStageS032) sets a 45-second clock, and StageS0321 gives it a pool of twenty images. Every
 * override assigns its fields first and calls the base method last, so the base runs with this
 * stage's values already in place.
 */
using Microsoft.Xna.Framework;
using GalveVel.Core.View;
using GalveVel.Kids.View;

namespace GalveVel.Kids.View
{
	// ----------------------------------------------------------------------
	// S031 A
	public class RootStageS03a : RootStage201
	{
		public RootStageS03a(GameDirector director)
			: base(director)
		{
			// Set only at this level, so every S031 stage inherits this particle name;
			// RootStageS04a in the chapter four stages assigns none.
			_spawnParticle = "Spawn6";
		}
	}

	// ----------------------------------------------------------------------
	// S0311
	public class RootStageS031a : RootStageS03a
	{
		public RootStageS031a(GameDirector director)
			: base(director)
		{
			// Six matches line up with the six entries that each StageS031x lays out.
			_totalMatches = 6;
			// Default for the whole family. Stages that assign _scale in LayoutControls overwrite
			// it, while StageS031A, S031B and S031C assign none there and keep this 0.65.
			_scale = 0.65f;
		}
	}

	// ----------------------------------------------------------------------
	// S0311
	public class StageS0311 : RootStageS031a
	{
		public StageS0311(GameDirector director)
			: base(director)
		{
			// Same value RootStageS031a already assigned, so this stage stays at six even if the
			// parent's count were changed.
			_totalMatches = 6;
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			#region Init the graphic resources.

			// The path is the Chapters/Stickers03/Backgrounds/back_ prefix plus the stage code,
			// the pattern every StageS031x follows.
			this.BackgroundImage = "Chapters/Stickers03/Backgrounds/back_S0311";

			#endregion

			#region Init the multi media resources.

			this.BackgroundMusic = "main_theme";

			#endregion


			// Comes after both property assignments, so the base runs with this stage's background
			// and music.
			base.Initialize(controllingPlayer, settings);
		}

		#region Layout

		/// <summary>
		/// Replaces the inherited layout data with this stage's own, then passes control to the
		/// base layout.
		/// </summary>
		protected override void LayoutControls()
		{
			// Layout all controls of the stage here...
			_alignment = Alignment.ElementsAligned;

			// 0.89 overwrites the 0.65 from RootStageS031a's constructor once this method runs;
			// this is the only StageS031x that raises it.
			_scale = 0.89f;

			// Index i here, in _elementsScale and in _elementsSprite describes one element, so all
			// three must keep six entries in the same order. For example, index 0 is
			// stickers_ciabatta at (-372, 139) with scale 0.3.
			_elementsPosition = new Vector2[]
			{
				new Vector2(-372.0f, 139.0f),
				new Vector2(255.0f, -7.0f),
				new Vector2(109.0f, 96.0f),
				new Vector2(-120.0f, 5.0f),
				new Vector2(54.0f, -223.0f),
                new Vector2(-244.0f, 63.0f),
            };

            // Per-element scales from 0.3 to 0.63, kept separately from the stage-wide _scale set
            // above.
            _elementsScale = new float[]
            {
                0.3f,
                0.45f,
                0.55f,
                0.39f,
                0.61f,
                0.63f,
            };

			// Reordering this list without reordering the two arrays above would give sprites
			// other elements' positions and sizes.
			_elementsSprite = new string[]
			{
				"stickers_ciabatta",
				"stickers_monte",
				"stickers_onda",
				"stickers_palma",
				"stickers_pappagallo",
				"stickers_brasiliano",
			};


			// Runs only after all three arrays are assigned, so the base layout reads this stage's
			// data.
			base.LayoutControls();
		}

		#endregion
	}

	// ----------------------------------------------------------------------
	// S0312
	public class StageS0312 : RootStageS031a
	{
		/// <summary>
		/// No _totalMatches here, so the six from RootStageS031a applies.
		/// </summary>
		public StageS0312(GameDirector director)
			: base(director)
		{
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			#region Init the graphic resources.

			this.BackgroundImage = "Chapters/Stickers03/Backgrounds/back_S0312";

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
			_alignment = Alignment.ElementsAligned;

			// Repeats the 0.65 the constructor chain already set.
			_scale = 0.65f;

			// Assigned before the positions, unlike StageS0311. The order makes no difference,
			// because the base layout is called only after all the arrays are set. Index 2,
			// stickers_lampada, is the largest at 0.94 and sits at (344, -213).
			_elementsScale = new float[]
			{
				0.76f,
				0.73f,
				0.94f,
				0.51f,
				0.42f,
				0.36f
			};

			_elementsPosition = new Vector2[]
			{
				new Vector2(124.0f, 52.0f),
				new Vector2(325.0f, 48.0f),
				new Vector2(344.0f, -213.0f),
				new Vector2(-196.0f, -19.0f),
				new Vector2(-366.0f, -236.0f),
                new Vector2(-58.0f, -29.0f),
            };

			// Sprite i takes position i and scale i; for instance stickers_torcia gets (-58, -29)
			// at 0.36.
			_elementsSprite = new string[]
			{
				"stickers_cinese",
				"stickers_dragone",
				"stickers_lampada",
				"stickers_porticatoCinese",
				"stickers_scritta",
				"stickers_torcia",
            };


			base.LayoutControls();
		}

		#endregion
	}

	// ----------------------------------------------------------------------
	// S0313
	public class StageS0313 : RootStageS031a
	{
		public StageS0313(GameDirector director)
			: base(director)
		{
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			#region Init the graphic resources.

			this.BackgroundImage = "Chapters/Stickers03/Backgrounds/back_S0313";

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
			_alignment = Alignment.ElementsAligned;

			_scale = 0.65f;

			// Index 3, stickers_finestra, gets 0.19, the smallest element scale in these stages,
			// and sits at (28, -107).
			_elementsScale = new float[]
			{
				0.45f,
				0.59f,
				0.48f,
				0.19f,
				0.3f,
				0.47f
			};

			_elementsPosition = new Vector2[]
			{
				new Vector2(-368f, -8f),
				new Vector2(-324f, -176f),
				new Vector2(-208f, 30f),
				new Vector2(28f, -107f),
				new Vector2(139f, 96f),
                new Vector2(-304f, 121f),
            };

			// Six names to match the six positions and scales above.
			_elementsSprite = new string[]
			{
				"stickers_cappello",
				"stickers_edificio1",
				"stickers_edificio2",
				"stickers_finestra",
				"stickers_pane",
				"stickers_tavolozza",
            };


			base.LayoutControls();
		}

		#endregion
	}

	// ----------------------------------------------------------------------
	// S0314
	public class StageS0314 : RootStageS031a
	{
		public StageS0314(GameDirector director)
			: base(director)
		{
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			#region Init the graphic resources.

			this.BackgroundImage = "Chapters/Stickers03/Backgrounds/back_S0314";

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
			_alignment = Alignment.ElementsAligned;

			_scale = 0.65f;

			_elementsScale = new float[]
			{
				0.4f,
				0.65f,
				0.49f,
				0.24f,
				0.88f,
				0.23f
			};

			// Integer and decimal literals both become float here. Index 0, stickers_albero, sits
			// at (353, -113) with scale 0.4.
			_elementsPosition = new Vector2[]
			{
                new Vector2(353f, -113f),
                new Vector2(-326f, -206f),
				new Vector2(4.0f, 58.0f),
				new Vector2(135.0f, -58.0f),
				new Vector2(208.0f, 15.0f),
                new Vector2(-84f, -54f),
            };

			_elementsSprite = new string[]
			{
				"stickers_albero",
				"stickers_edificio3",
				"stickers_gonna",
				"stickers_salsiccia",
				"stickers_tedesco",
				"stickers_pretzel",
            };


			base.LayoutControls();
		}

		#endregion
	}

	// ----------------------------------------------------------------------
	// S0315
	public class StageS0315 : RootStageS031a
	{
		public StageS0315(GameDirector director)
			: base(director)
		{
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			#region Init the graphic resources.

			// Sets the same inherited properties as the other stages, only without the this.
			// prefix.
			BackgroundImage = "Chapters/Stickers03/Backgrounds/back_S0315";

			#endregion

			#region Init the multi media resources.

			BackgroundMusic = "main_theme";

			#endregion


			base.Initialize(controllingPlayer, settings);
		}

		#region Layout

		protected override void LayoutControls()
		{
			// Layout all controls of the stage here...
			_alignment = Alignment.ElementsAligned;

			_scale = 0.65f;

			// Index 4, stickers_giapponese, gets 1.23, so a per-element scale may exceed 1.
			_elementsScale = new float[]
			{
				0.69f,
				0.75f,
				0.69f,
				0.49f,
				1.23f,
				0.66f
			};

			_elementsPosition = new Vector2[]
			{
				new Vector2(-211f, 31f),
				new Vector2(55f, -125f),
				new Vector2(-336f, 128f),
				new Vector2(-314f, 36.0f),
				new Vector2(231.0f, -9.0f),
                new Vector2(-8.0f, 95.0f),
            };

			_elementsSprite = new string[]
			{
				"stickers_bonsai",
				"stickers_fiori",
				"stickers_lanterna",
				"stickers_rastrello",
				"stickers_giapponese",
				"stickers_pentola",
            };


			base.LayoutControls();
		}

		#endregion
	}

	// ----------------------------------------------------------------------
	// S0316
	public class StageS0316 : RootStageS031a
	{
		public StageS0316(GameDirector director)
			: base(director)
		{
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			#region Init the graphic resources.

			this.BackgroundImage = "Chapters/Stickers03/Backgrounds/back_S0316";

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
			_alignment = Alignment.ElementsAligned;

			_scale = 0.65f;

			// Index 1, stickers_cappello2, is the smallest here at 0.22 and sits at (-225, 3).
			_elementsScale = new float[]
			{
				0.84f,
				0.22f,
				0.73f,
				0.32f,
				0.45f,
				0.31f
			};

			_elementsPosition = new Vector2[]
			{
				new Vector2(-308f, -132f),
				new Vector2(-225f, 3f),
                new Vector2(238f, -209f),
                new Vector2(-336f, 118f),
                new Vector2(-96f, 88f),
                new Vector2(40f, 6f),
            };

			_elementsSprite = new string[]
			{
				"stickers_campanileItalia",
				"stickers_cappello2",
				"stickers_uccello",
				"stickers_indicatore",
				"stickers_pettine",
                "stickers_porticatoItalia",
            };


			base.LayoutControls();
		}

		#endregion
	}

	// ----------------------------------------------------------------------
	// S0317
	public class StageS0317 : RootStageS031a
	{
		public StageS0317(GameDirector director)
			: base(director)
		{
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			#region Init the graphic resources.

			this.BackgroundImage = "Chapters/Stickers03/Backgrounds/back_S0317";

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
			_alignment = Alignment.ElementsAligned;

			_scale = 0.65f;

			_elementsScale = new float[]
			{
				0.7f,
				0.4f,
				0.89f,
				0.54f,
				0.85f,
				0.5f
			};

			// Index 3, stickers_nuvola, sits at (-104, -290), the most negative y among these
			// stages.
			_elementsPosition = new Vector2[]
			{
				new Vector2(378f, -114f),
				new Vector2(345f, 124f),
				new Vector2(174f, -90f),
				new Vector2(-104.0f, -290.0f),
                new Vector2(110.0f, 120.0f),
                new Vector2(78f, 51f),
            };

			_elementsSprite = new string[]
			{
				"stickers_campanileRegnoUnito",
				"stickers_cespuglio",
				"stickers_edificio4",
				"stickers_nuvola",
				"stickers_ponteRegnoUnito",
                "stickers_treno",
            };


			base.LayoutControls();
		}

		#endregion
	}

	// ----------------------------------------------------------------------
	// S0318
	public class StageS0318 : RootStageS031a
	{
		public StageS0318(GameDirector director)
			: base(director)
		{
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			#region Init the graphic resources.

			this.BackgroundImage = "Chapters/Stickers03/Backgrounds/back_S0318";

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
			_alignment = Alignment.ElementsAligned;

			_scale = 0.65f;

			// Index 0, stickers_edificio5, gets 1.34, the largest element scale in this file, and
			// sits at (16, -142).
			_elementsScale = new float[]
			{
				1.34f,
				0.41f,
				0.29f,
				0.27f,
				0.21f,
				0.51f,
			};

			_elementsPosition = new Vector2[]
			{
				new Vector2(16f, -142f),
				new Vector2(77f, 95f),
				new Vector2(233f, 118f),
				new Vector2(323f, 106f),
				new Vector2(-299f, -188f),
                new Vector2(-93f, -143f),
            };

			_elementsSprite = new string[]
			{
				"stickers_edificio5",
				"stickers_coperta",
				"stickers_luna",
				"stickers_stella",
				"stickers_strumento",
                "stickers_ventaglio",
            };


			base.LayoutControls();
		}

		#endregion
	}

	// ----------------------------------------------------------------------
	// S0319
	public class StageS0319 : RootStageS031a
	{
		public StageS0319(GameDirector director)
			: base(director)
		{
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			#region Init the graphic resources.

			this.BackgroundImage = "Chapters/Stickers03/Backgrounds/back_S0319";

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
			_alignment = Alignment.ElementsAligned;

			_scale = 0.65f;

			// Index 5, stickers_scoiattolo, gets 1.11 at (-305, 15); the other five stay between
			// 0.49 and 0.71.
			_elementsScale = new float[]
			{
				0.51f,
				0.71f,
				0.49f,
				0.58f,
				0.6f,
				1.11f,
			};

			_elementsPosition = new Vector2[]
			{
				new Vector2(-127f, -41f),
				new Vector2(206f, 50f),
				new Vector2(101f, -80f),
				new Vector2(-78f, 121f),
				new Vector2(359f, 64f),
                new Vector2(-305f, 15f),
            };

			_elementsSprite = new string[]
			{
				"stickers_alberoGiallo",
				"stickers_cappelloUSA",
				"stickers_edificio6",
				"stickers_mela",
				"stickers_americano",
                "stickers_scoiattolo",
            };


			base.LayoutControls();
		}

		#endregion
	}

	// ----------------------------------------------------------------------
	// S031A
	public class StageS031A : RootStageS031a
	{
		public StageS031A(GameDirector director)
			: base(director)
		{
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			#region Init the graphic resources.

			this.BackgroundImage = "Chapters/Stickers03/Backgrounds/back_S031A";

			#endregion

			#region Init the multi media resources.

			this.BackgroundMusic = "main_theme";

			#endregion


			base.Initialize(controllingPlayer, settings);
		}

		#region Layout

		/// <summary>
		/// No _scale assignment in this override, so the 0.65 from RootStageS031a's constructor is
		/// kept.
		/// </summary>
		protected override void LayoutControls()
		{
			// Layout all controls of the stage here...
			_alignment = Alignment.ElementsAligned;

            _elementsScale = new float[]
            {
                0.61f,
                0.67f,
                0.87f,
                0.9f,
                0.78f,
                0.65f,
            };

            // Coordinates with fractional parts, such as (266.49, -255.49) for index 1, are kept
            // as given.
            _elementsPosition = new Vector2[]
			{
				new Vector2(140.2f, 106.2f),
				new Vector2(266.49f, -255.49f),
                new Vector2(-333.4f, -25.2f),
                new Vector2(-8.4f, -182.2f),
                new Vector2(-139.4f, 52.8f),
                new Vector2(-229f, -99.4f),
			};

			_elementsSprite = new string[]
			{
				"stickers_india1",
				"stickers_india2",
				"stickers_india3",
				"stickers_india4",
				"stickers_india5",
                "stickers_india6",
            };


			base.LayoutControls();
		}

		#endregion
	}

	// ----------------------------------------------------------------------
	// S031B
	public class StageS031B : RootStageS031a
	{
		public StageS031B(GameDirector director)
			: base(director)
		{
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			#region Init the graphic resources.

			this.BackgroundImage = "Chapters/Stickers03/Backgrounds/back_S031B";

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
			_alignment = Alignment.ElementsAligned;

            // Index 1 gets 1.06 and index 5 gets 1.09, the two largest here; index 3 is the
            // smallest at 0.29.
            _elementsScale = new float[]
            {
                0.42f,
                1.06f,
                0.54f,
                0.29f,
                0.6f,
                1.09f,
            };

            // Index 3 at (309.3, -136.3) lies near index 0 at (196.2, -123.4) in the upper right.
            _elementsPosition = new Vector2[]
			{
				new Vector2(196.2f, -123.4f),
				new Vector2(317.6f, -75.6f),
                new Vector2(-320.6f, -156f),
                new Vector2(309.3f, -136.3f),
                new Vector2(-88.6f, 69.6f),
                new Vector2(-51.4f, -147.4f),
			};

			_elementsSprite = new string[]
			{
				"stickers_mongolia1",
				"stickers_mongolia2",
				"stickers_mongolia3",
				"stickers_mongolia4",
				"stickers_mongolia5",
                "stickers_mongolia6",
            };


			base.LayoutControls();
		}

		#endregion
	}

	// ----------------------------------------------------------------------
	// S031C
	public class StageS031C : RootStageS031a
	{
		public StageS031C(GameDirector director)
			: base(director)
		{
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			#region Init the graphic resources.

			this.BackgroundImage = "Chapters/Stickers03/Backgrounds/back_S031C";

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
			_alignment = Alignment.ElementsAligned;

            _elementsScale = new float[]
            {
                0.49f,
                0.83f,
                0.49f,
                0.5f,
                0.43f,
                0.62f,
            };

            _elementsPosition = new Vector2[]
			{
				new Vector2(225.0f, 114.2f),
				new Vector2(134.8f, -45.2f),
				new Vector2(-39.8f, -136.0f),
                new Vector2(354.0f, -138.2f),
                new Vector2(-316.6f, -144.0f),
                new Vector2(-184.2f, -138.6f),
            };

			// The names are numbered 1 to 6, so index i holds the sprite numbered i + 1.
			_elementsSprite = new string[]
			{
				"stickers_thailandia1",
				"stickers_thailandia2",
				"stickers_thailandia3",
				"stickers_thailandia4",
				"stickers_thailandia5",
                "stickers_thailandia6",
            };


			base.LayoutControls();
		}

		#endregion
	}

	// ----------------------------------------------------------------------
	// S032
	public class RootStageS03b : RootStageS01b
	{
		public RootStageS03b(GameDirector director)
			: base(director)
		{
            // The same 45-second clock that RootStageS02b sets, applied here to the chapter three
            // timed stage.
            _clockDuration = 45.0f;
		}
	}

	// ----------------------------------------------------------------------
	// S032
	public class RootStageS032 : RootStageS03b
	{
		/// <summary>
		/// Adds nothing to RootStageS03b.
		/// </summary>
		public RootStageS032(GameDirector director)
			: base(director)
		{
		}
	}

	// ----------------------------------------------------------------------
	// S0321
	public class StageS0321 : RootStageS032
	{
		public StageS0321(GameDirector director)
			: base(director)
		{
            // Twenty names in alphabetical order; StageS0321 needs no LayoutControls, since this
            // pool is its whole content.
            _images = new string[]
            {
                "stickers_ananas",
                "stickers_anguria",
                "stickers_banana",
                "stickers_bibita",
                "stickers_caffe",
                "stickers_caramella",
                "stickers_ciambella",
                "stickers_ciliegia",
                "stickers_cioccolata",
                "stickers_fico",
                "stickers_fungo",
                "stickers_gelato",
                "stickers_muffin",
                "stickers_pera",
                "stickers_pollo",
                "stickers_teiera",
                "stickers_torta",
                "stickers_uova",
                "stickers_uva",
                "stickers_yoghurt",
            };
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			#region Init the graphic resources.

			this.BackgroundImage = "Chapters/Stickers03/Backgrounds/back_S031D";

			#endregion

			#region Init the multi media resources.

			this.BackgroundMusic = "main_theme";

			#endregion


			// Called after the background and music are set, as in every stage here.
			base.Initialize(controllingPlayer, settings);
		}
	}
}
