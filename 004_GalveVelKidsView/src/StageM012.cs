/*
 * Declares a root for six-pair memory stages and ten stages built on it. RootStageM012's
 * constructor sets a 4-second _showCardsDuration, the Stars5 pair effect, _scale and a _totalPair
 * of 6, which each subclass inherits through its empty constructor. Each Initialize sets a
 * background image and music before base.Initialize, and each LoadControls sets _hideCard and a
 * six-name _cardsName before base.LoadControls; unlike the StageM011 group, no _chestName is
 * assigned. Art switches between two backgrounds and between two asset name patterns.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using GalveVel.Core.UI;
using GalveVel.Core.View;

namespace GalveVel.Kids.View
{
	public class RootStageM012 : RootStageM01
	{
		public RootStageM012(GameDirector director)
			: base(director)
		{
			this._showCardsDuration = 4f;
			this._rightPairEffect = "Stars5";
            // Set after base(director) runs, so this value replaces whatever RootStageM01 assigned
            // to _scale.
            this._scale = 0.8863636f;
			// Six pairs; every _cardsName list in this file holds six names, the same as this
			// count.
			this._totalPair = 6;
		}
	}

	public class StageM0121 : RootStageM012
	{
		/// <summary>
		/// Empty constructor: all tuning comes from RootStageM012.
		/// </summary>
		public StageM0121(GameDirector director)
			: base(director)
		{
			
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			this.BackgroundImage = "Chapters/Memory01/Backgrounds/back_M0122";
			this.BackgroundMusic = "main_theme";
			base.Initialize(controllingPlayer, settings);
		}

		public override void LoadControls()
		{			
			this._hideCard = "memory_BcartaCoperta6";
			// Six comma-separated names for the sixth memory_B set, matching memory_BcartaCoperta6
			// as _hideCard.
			this._cardsName = "memory_Belemento61,memory_Belemento62,memory_Belemento63,memory_Belemento64,memory_Belemento65, memory_Belemento66";
			base.LoadControls();
		}
	}

	public class StageM0122 : RootStageM012
	{
		public StageM0122(GameDirector director)
			: base(director)
		{

		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			this.BackgroundImage = "Chapters/Memory01/Backgrounds/back_M0122";
			this.BackgroundMusic = "main_theme_piano";
			base.Initialize(controllingPlayer, settings);
		}

		public override void LoadControls()
		{
			// Switches to the 21022 asset names: _hideCard ends in _X and the six cards in _A
			// through _F.
			this._hideCard = "21022_X";
			this._cardsName = "21022_A,21022_B,21022_C,21022_D,21022_E,21022_F";
			base.LoadControls();
		}
	}

	public class StageM0123 : RootStageM012
	{
		public StageM0123(GameDirector director)
			: base(director)
		{

		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			// back_M0121 and back_M0122 are the two backgrounds this group switches between.
			this.BackgroundImage = "Chapters/Memory01/Backgrounds/back_M0121";
			this.BackgroundMusic = "main_theme_piano";
			base.Initialize(controllingPlayer, settings);
		}

		public override void LoadControls()
		{
			// Same pattern as StageM0122 with the 21023 prefix.
			this._hideCard = "21023_X";
			this._cardsName = "21023_A,21023_B,21023_C,21023_D,21023_E,21023_F";
			base.LoadControls();
		}
	}

	public class StageM0124 : RootStageM012
	{
		public StageM0124(GameDirector director)
			: base(director)
		{

		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			this.BackgroundImage = "Chapters/Memory01/Backgrounds/back_M0122";
			this.BackgroundMusic = "main_theme_piano";
			base.Initialize(controllingPlayer, settings);
		}

		public override void LoadControls()
		{
			// Same six-letter card pattern with the 21024 prefix.
			this._hideCard = "21024_X";
			this._cardsName = "21024_A,21024_B,21024_C,21024_D,21024_E,21024_F";
			base.LoadControls();
		}
	}

	public class StageM0125 : RootStageM012
	{
		public StageM0125(GameDirector director)
			: base(director)
		{

		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			this.BackgroundImage = "Chapters/Memory01/Backgrounds/back_M0121";
			this.BackgroundMusic = "main_theme_piano";
			base.Initialize(controllingPlayer, settings);
		}

		public override void LoadControls()
		{
			// Returns to the memory_B pattern: set 1, with the cards memory_Belemento11 through
			// memory_Belemento16.
			this._hideCard = "memory_BcartaCoperta1";
			this._cardsName = "memory_Belemento11,memory_Belemento12,memory_Belemento13,memory_Belemento14,memory_Belemento15,memory_Belemento16";
			base.LoadControls();
		}
	}

	public class StageM0126 : RootStageM012
	{
		public StageM0126(GameDirector director)
			: base(director)
		{

		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			this.BackgroundImage = "Chapters/Memory01/Backgrounds/back_M0122";
			// StageM0126 through StageM0129 all use main_theme, as does StageM0121; the other five
			// stages use main_theme_piano.
			this.BackgroundMusic = "main_theme";
			base.Initialize(controllingPlayer, settings);
		}

		public override void LoadControls()
		{
			this._hideCard = "memory_BcartaCoperta2";
            this._cardsName = "memory_Belemento21,memory_Belemento22,memory_Belemento23,memory_Belemento24,memory_Belemento25, memory_Belemento26";
			base.LoadControls();
		}
	}
	public class StageM0127 : RootStageM012
	{
		public StageM0127(GameDirector director)
			: base(director)
		{

		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			this.BackgroundImage = "Chapters/Memory01/Backgrounds/back_M0121";
			this.BackgroundMusic = "main_theme";
			base.Initialize(controllingPlayer, settings);
		}

		public override void LoadControls()
		{
			this._hideCard = "memory_BcartaCoperta3";
			// Set 3 of the memory_B pattern; the hidden-card suffix matches the card set number.
			this._cardsName = "memory_Belemento31,memory_Belemento32,memory_Belemento33,memory_Belemento34,memory_Belemento35, memory_Belemento36";
			base.LoadControls();
		}
	}

	public class StageM0128 : RootStageM012
	{
		public StageM0128(GameDirector director)
			: base(director)
		{

		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			this.BackgroundImage = "Chapters/Memory01/Backgrounds/back_M0122";
			this.BackgroundMusic = "main_theme";
			base.Initialize(controllingPlayer, settings);
		}

		public override void LoadControls()
		{			
			this._hideCard = "memory_BcartaCoperta4";
			this._cardsName = "memory_Belemento41,memory_Belemento42,memory_Belemento43,memory_Belemento44,memory_Belemento45, memory_Belemento46";
			base.LoadControls();
		}
	}

	public class StageM0129 : RootStageM012
	{
		public StageM0129(GameDirector director)
			: base(director)
		{

		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			this.BackgroundImage = "Chapters/Memory01/Backgrounds/back_M0121";
			this.BackgroundMusic = "main_theme";
			base.Initialize(controllingPlayer, settings);
		}

		public override void LoadControls()
		{
			this._hideCard = "memory_BcartaCoperta5";
			// Set 5, the last of the memory_B sets in stage order; set 6 belongs to StageM0121.
			this._cardsName = "memory_Belemento51,memory_Belemento52,memory_Belemento53,memory_Belemento54,memory_Belemento55, memory_Belemento56";
			base.LoadControls();
		}
	}

	/// <summary>
	/// Uses the 21021 assets, completing the 21021 to 21024 run with StageM0122 to StageM0124.
	/// </summary>
	public class StageM012A : RootStageM012
	{
		public StageM012A(GameDirector director)
			: base(director)
		{

		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			this.BackgroundImage = "Chapters/Memory01/Backgrounds/back_M0121";
			this.BackgroundMusic = "main_theme_piano";
			base.Initialize(controllingPlayer, settings);
		}

		public override void LoadControls()
		{
			this._hideCard = "21021_X";
			this._cardsName = "21021_A,21021_B,21021_C,21021_D,21021_E,21021_F";
			base.LoadControls();
		}
	}
}
