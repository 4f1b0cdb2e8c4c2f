/*
 * Declares ten memory stages on RootStageM011 that differ only in art, music and card names. Each
 * Initialize fills BackgroundImage and BackgroundMusic before calling base.Initialize, and each
 * LoadControls fills _chestName, _hideCard and a comma-separated _cardsName before calling
 * base.LoadControls, so the values are set before the base call runs. The first four stages also
 * copy _scale into _chestScale in their constructors; the last six leave _chestScale as the base
 * sets it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using GalveVel.Core.UI;
using GalveVel.Core.View;

namespace GalveVel.Kids.View
{
	public class StageM0111:RootStageM011
	{
		public StageM0111(GameDirector director)
			:base(director)
		{
			// Runs after the base constructor, so it copies whatever _scale that constructor left;
			// later changes to _scale are not carried into _chestScale.
			this._chestScale = this._scale;
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			// Set before base.Initialize so both values are already in place when the base setup
			// runs.
			this.BackgroundImage = "Chapters/Memory01/Backgrounds/back_M0111";
			this.BackgroundMusic = "main_theme_piano";
			base.Initialize(controllingPlayer, settings);
		}

		/// <summary>
		/// Fields are assigned first so they already hold this stage's names when base.LoadControls
		/// runs.
		/// </summary>
		public override void LoadControls()
		{
			this._chestName = "memory_11_Contenitore";
			this._hideCard = "memory_11_X";
			// Four names in one comma-separated string with no spaces; each stage in this group
			// uses the same layout.
			this._cardsName = "memory_11_A,memory_11_B,memory_11_C,memory_11_D";
			base.LoadControls();
		}
	}

	public class StageM0112:RootStageM011
	{
		public StageM0112(GameDirector director)
			:base(director)
		{
			// Same copy as in StageM0111, done after the base constructor.
			this._chestScale = this._scale;
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			// StageM0112, StageM0114, StageM0116, StageM0118 and StageM011A use back_M0112; the
			// other five use back_M0111.
			this.BackgroundImage = "Chapters/Memory01/Backgrounds/back_M0112";
			this.BackgroundMusic = "main_theme_piano";
			base.Initialize(controllingPlayer, settings);
		}

		public override void LoadControls()
		{
			this._chestName = "memory_12_Contenitore";
			this._hideCard = "memory_12_X";
			this._cardsName = "memory_12_A,memory_12_B,memory_12_C,memory_12_D";
			base.LoadControls();
		}
	}

	public class StageM0113:RootStageM011
	{
		public StageM0113(GameDirector director)
			:base(director)
		{
			this._chestScale = this._scale;
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			this.BackgroundImage = "Chapters/Memory01/Backgrounds/back_M0111";
			this.BackgroundMusic = "main_theme_piano";
			base.Initialize(controllingPlayer, settings);
		}

		public override void LoadControls()
		{
			this._chestName = "memory_13_Contenitore";
			this._hideCard = "memory_13_X";
			this._cardsName = "memory_13_A,memory_13_B,memory_13_C,memory_13_D";
			base.LoadControls();
		}
	}

	public class StageM0114:RootStageM011
	{
		public StageM0114(GameDirector director)
			:base(director)
		{
			this._chestScale = this._scale;
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			this.BackgroundImage = "Chapters/Memory01/Backgrounds/back_M0112";
			this.BackgroundMusic = "main_theme_piano";
			base.Initialize(controllingPlayer, settings);
		}

		public override void LoadControls()
		{
			this._chestName = "memory_14_Contenitore";
			this._hideCard = "memory_14_X";
			this._cardsName = "memory_14_A,memory_14_B,memory_14_C,memory_14_D";
			base.LoadControls();
		}
	}

	/// <summary>
	/// Unlike StageM0111 through StageM0114, this constructor does not set _chestScale, so the
	/// value from the base constructor stands.
	/// </summary>
	public class StageM0115:RootStageM011
	{
		public StageM0115(GameDirector director)
			:base(director)
		{
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			this.BackgroundImage = "Chapters/Memory01/Backgrounds/back_M0111";
			this.BackgroundMusic = "main_theme_piano";
			base.Initialize(controllingPlayer, settings);
		}

		public override void LoadControls()
		{
			// Chest and hidden-card names switch here from the memory_1x pattern to
			// memory_Acontenitore1 and memory_AcartaCoperta1, with the trailing digit counting up
			// through StageM011A.
			this._chestName = "memory_Acontenitore1";
			this._hideCard = "memory_AcartaCoperta1";
			this._cardsName = "memory_Asapone,memory_Avasca,memory_Aasciugamano,memory_Aspazzolino";
			base.LoadControls();
		}
	}

	public class StageM0116:RootStageM011
	{
		public StageM0116(GameDirector director)
			:base(director)
		{
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			this.BackgroundImage = "Chapters/Memory01/Backgrounds/back_M0112";
			// From this stage on the music is main_theme rather than main_theme_piano.
			this.BackgroundMusic = "main_theme";
			base.Initialize(controllingPlayer, settings);
		}

		public override void LoadControls()
		{
			this._chestName = "memory_Acontenitore2";
			this._hideCard = "memory_AcartaCoperta2";
			this._cardsName = "memory_Aarmadio,memory_Adivano,memory_Aletto,memory_Afinestra";
			base.LoadControls();
		}
	}

	public class StageM0117:RootStageM011
	{
		public StageM0117(GameDirector director)
			: base(director)
		{
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			this.BackgroundImage = "Chapters/Memory01/Backgrounds/back_M0111";
			this.BackgroundMusic = "main_theme";
			base.Initialize(controllingPlayer, settings);
		}

		public override void LoadControls()
		{
			this._chestName = "memory_Acontenitore3";
			this._hideCard = "memory_AcartaCoperta3";
			this._cardsName = "memory_Aaltalena,memory_Abicicletta,memory_Apalla,memory_Ascivolo";
			base.LoadControls();
		}
	}

	public class StageM0118 : RootStageM011
	{
		public StageM0118(GameDirector director)
			: base(director)
		{
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			this.BackgroundImage = "Chapters/Memory01/Backgrounds/back_M0112";
			this.BackgroundMusic = "main_theme";
			base.Initialize(controllingPlayer, settings);
		}

		public override void LoadControls()
		{
			this._chestName = "memory_Acontenitore4";
			this._hideCard = "memory_AcartaCoperta4";
			this._cardsName = "memory_Acostume,memory_Amaglietta,memory_Apantaloni,memory_Ascarpe";
			base.LoadControls();
		}
	}

	public class StageM0119 : RootStageM011
	{
		public StageM0119(GameDirector director)
			: base(director)
		{
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			this.BackgroundImage = "Chapters/Memory01/Backgrounds/back_M0111";
			this.BackgroundMusic = "main_theme";
			base.Initialize(controllingPlayer, settings);
		}

		public override void LoadControls()
		{
			this._chestName = "memory_Acontenitore5";
			this._hideCard = "memory_AcartaCoperta5";
			this._cardsName = "memory_Abiscotti,memory_Acaramella,memory_Agelato,memory_Atorta";
			base.LoadControls();
		}
	}

	/// <summary>
	/// Last stage of the group; it follows the StageM0116 pattern with the sixth chest and
	/// hidden-card names and back_M0112.
	/// </summary>
	public class StageM011A : RootStageM011
	{
		public StageM011A(GameDirector director)
			: base(director)
		{
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			this.BackgroundImage = "Chapters/Memory01/Backgrounds/back_M0112";
			this.BackgroundMusic = "main_theme";
			base.Initialize(controllingPlayer, settings);
		}

		public override void LoadControls()
		{
			this._chestName = "memory_Acontenitore6";
			this._hideCard = "memory_AcartaCoperta6";
			this._cardsName = "memory_Abicchiere,memory_Aciotola,memory_Ateiera,memory_Aposate";
			base.LoadControls();
		}
	}
}
