using Microsoft.Xna.Framework;
using GalveVel.Core.View;

namespace GalveVel.Kids.View
{
	// ----------------------------------------------------------------------
	// S021B - 6 round
	public class StageS021B : RootStageS021
	{
		/// <summary>
		/// StageS021B does not set _totalMatches, so it keeps the value the base sets. The six
		/// entries below must agree with that value.
		/// </summary>
		public StageS021B(GameDirector director)
			: base(director)
		{
		}

		/// <summary>
		/// Both resource paths are assigned before base.Initialize, so the base sees this stage's
		/// background and music and not inherited ones.
		/// </summary>
		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			#region Init the graphic resources.

			// The path is relative to the content root, without a file extension.
			this.BackgroundImage = "Chapters/Stickers02/Backgrounds/back_S021B";

			#endregion

			#region Init the multi media resources.

			this.BackgroundMusic = "main_theme";

			#endregion


			base.Initialize(controllingPlayer, settings);
		}

		#region Layout

		/// <summary>
		/// Every field is assigned before base.LayoutControls runs, because the base builds the
		/// pieces from these values.
		/// </summary>
		protected override void LayoutControls()
		{
			// Layout all controls of the stage here...
			_alignment = Alignment.ShadowsAligned;

			// This single scale applies to every piece. The stage sets no per-element scale array.
			_scale = 0.89f;


			// N.B.
			// In this case, considering that we're displaying shadows,
			// the positions are related to shadows, because they will be places
			// using the z order of elements 
			_elementsPosition = new Vector2[]
			{
				new Vector2(-129.0f, -185.0f),
				new Vector2(-278.0f, -11.0f),
				new Vector2(-60.0f, 103.0f),
                new Vector2(271.0f, 30.0f),
                new Vector2(-299.0f, 135.0f),
                new Vector2(218.0f, -172.0f),
            };

			// Entry i of this array pairs with entry i of _elementsPosition, so both arrays must
			// hold the same count, here 6.
			_elementsSprite = new string[]
			{
				"201_lampada2",
				"201_poltrona1",
				"201_poltrona2",
				"201_recipiente",
				"201_tavolino",
				"201_televisore",
			};


			// This call must stay last so the base reads the arrays filled above.
			base.LayoutControls();
		}

		#endregion
	}

	// ----------------------------------------------------------------------
	// S021C - 5 round
	public class StageS021C : RootStageS021
	{
		public StageS021C(GameDirector director)
			: base(director)
		{
			// This overrides whatever count the base sets. It must equal the 5 sprites and 5
			// positions below.
			_totalMatches = 5;
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			#region Init the graphic resources.

			this.BackgroundImage = "Chapters/Stickers02/Backgrounds/back_S021C";

			#endregion

			#region Init the multi media resources.

			this.BackgroundMusic = "main_theme";

			#endregion


			// The background and music above must be set before this call.
			base.Initialize(controllingPlayer, settings);
		}

		#region Layout

		/// <summary>
		/// Positions and sprites are paired by index. Adding a piece means adding one entry to each
		/// array.
		/// </summary>
		protected override void LayoutControls()
		{
			// Layout all controls of the stage here...
			_alignment = Alignment.ShadowsAligned;

			// This overall scale is set again on every layout, so a value set earlier by a base is
			// replaced here.
			_scale = 0.89f;


			// N.B.
			// In this case, considering that we're displaying shadows,
			// the positions are related to shadows, because they will be places
			// using the z order of elements 
			_elementsPosition = new Vector2[]
			{
				new Vector2(-85.0f, 66.0f),
				new Vector2(-188.0f, -131.0f),
				new Vector2(25.0f, -105.0f),
                new Vector2(232.0f, -200.0f),
                new Vector2(-293.0f, -118.0f),
            };

			// There are five sprites, matching _totalMatches = 5 from the constructor.
			_elementsSprite = new string[]
			{
				"201_autoscontro",
				"201_cavallo1",
				"201_cavallo2",
				"201_ruota",
				"201_tazza",
			};


			// The base reads the arrays above, so this call stays last.
			base.LayoutControls();
		}

		#endregion
	}

	// ----------------------------------------------------------------------
	// S021D - 6 round
	public class StageS021D : RootStageS021
	{
		public StageS021D(GameDirector director)
			: base(director)
		{
			// This must equal the six entries in each array below.
			_totalMatches = 6;
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			#region Init the graphic resources.

			this.BackgroundImage = "Chapters/Stickers02/Backgrounds/back_S021D";

			#endregion

			#region Init the multi media resources.

			this.BackgroundMusic = "main_theme";

			#endregion


			// The background and music above must be set before this call.
			base.Initialize(controllingPlayer, settings);
		}

		#region Layout

		protected override void LayoutControls()
		{
			// Layout all controls of the stage here...
			_alignment = Alignment.ShadowsAligned;

			// This is a smaller scale than the 0.89 used by S021B and S021C.
			_scale = 0.83f;


			// N.B.
			// In this case, considering that we're displaying shadows,
			// the positions are related to shadows, because they will be places
			// using the z order of elements 
			_elementsPosition = new Vector2[]
			{
				new Vector2(-89.0f, -37.0f),
				new Vector2(225.3f, 98.5f),
				new Vector2(302.6f, -268.0f),
				new Vector2(-205.6f, 24.0f),
				new Vector2(80.6f, -195.0f),
				new Vector2(212.6f, -99.6f),
            };

			// Sprite i belongs to position i. Reordering one array without the other moves pieces
			// onto the wrong spots.
			_elementsSprite = new string[]
			{
				"stickers_elementoD1",
				"stickers_elementoD2",
				"stickers_elementoD3",
				"stickers_elementoD4",
				"stickers_elementoD5",
				"stickers_elementoD6",
			};


			// This call must stay last so the base reads the arrays filled above.
			base.LayoutControls();
		}

		#endregion
	}

	// ----------------------------------------------------------------------
	// S021E - 6 round
	public class StageS021E : RootStageS021
	{
		public StageS021E(GameDirector director)
			: base(director)
		{
			// This must equal the six entries in each array below.
			_totalMatches = 6;
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			#region Init the graphic resources.

			this.BackgroundImage = "Chapters/Stickers02/Backgrounds/back_S021E";

			#endregion

			#region Init the multi media resources.

			this.BackgroundMusic = "main_theme";

			#endregion


			// The background and music above must be set before this call.
			base.Initialize(controllingPlayer, settings);
		}

		#region Layout

		protected override void LayoutControls()
		{
			// Layout all controls of the stage here...
			_alignment = Alignment.ShadowsAligned;

			// This is the same overall scale as S021D.
			_scale = 0.83f;


			// N.B.
			// In this case, considering that we're displaying shadows,
			// the positions are related to shadows, because they will be places
			// using the z order of elements 
			_elementsPosition = new Vector2[]
			{
				new Vector2(-299.4f, -268.4f),
				new Vector2(-245.6f, -255.0f),
				new Vector2(-110.2f, -116.2f),
				new Vector2(-33.6f, -248.8f),
				new Vector2(42.2f, -142.0f),
				new Vector2(159.6f, 29.4f),
            };

			// Sprite i belongs to position i, and the count must stay at 6.
			_elementsSprite = new string[]
			{
				"stickers_elementoE1",
				"stickers_elementoE2",
				"stickers_elementoE3",
				"stickers_elementoE4",
				"stickers_elementoE5",
				"stickers_elementoE6",
			};


			// This call must stay last so the base reads the arrays filled above.
			base.LayoutControls();
		}

		#endregion
	}
}
