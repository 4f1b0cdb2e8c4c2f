/*
 * Declares a root for ten-pair memory stages and ten stages grouped by scenario regions.
 * RootStageM013 sets a 5-second _showCardsDuration, the Stars4 effect, _scale and a _totalPair of
 * 10; subclasses inherit these through empty constructors. Each stage sets its background image
 * and music before base.Initialize, then a numbered memory_DcartaCoperta _hideCard and ten
 * memory_Delemento names before base.LoadControls. The k-th stage uses hidden card k and cards
 * numbered 10k+1 through 10k+10, so StageM0133, the third, uses memory_Delemento31 to
 * memory_Delemento40.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using GalveVel.Core.UI;
using GalveVel.Core.View;

namespace GalveVel.Kids.View
{
	public class RootStageM013 : RootStageM01
	{
		public RootStageM013(GameDirector director)
			: base(director)
		{
			// Sits between the 4 seconds of RootStageM012 and the 6 seconds of RootStageM014.
			this._showCardsDuration = 5f;
			this._rightPairEffect = "Stars4";
            this._scale = 0.8863636f;
			// Ten pairs, matching the ten names each stage below puts in _cardsName.
			this._totalPair = 10;
		}
	}

	#region Scenario 3 Friends

	/// <summary>
	/// Empty constructor; pair count, timing and effect all come from RootStageM013.
	/// </summary>
	public class StageM0131 : RootStageM013
	{
		public StageM0131(GameDirector director)
			: base (director)
		{

		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			// Uses back_M0131; the group mixes back_M0131 and back_M0132 without a strict
			// alternation.
			this.BackgroundImage = "Chapters/Memory01/Backgrounds/back_M0131";
			this.BackgroundMusic = "main_theme_piano";
			base.Initialize(controllingPlayer, settings);
		}

		public override void LoadControls()
		{
			// The hidden-card number matches the card set: set 1 here, with memory_Delemento11 to
			// memory_Delemento20.
			this._hideCard = "memory_DcartaCoperta1";
			// Split over two literals joined with +; the first ends in a comma and a space so the
			// join keeps the separator between memory_Delemento15 and memory_Delemento16. Entries
			// here are separated by a comma and a space, unlike the StageM011 group.
			this._cardsName = "memory_Delemento11, memory_Delemento12, memory_Delemento13, memory_Delemento14, memory_Delemento15, "+
				"memory_Delemento16, memory_Delemento17, memory_Delemento18, memory_Delemento19, memory_Delemento20";			
			base.LoadControls();
		}
	}

	public class StageM0132 : RootStageM013
	{
		public StageM0132(GameDirector director)
			: base(director)
		{

		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			this.BackgroundImage = "Chapters/Memory01/Backgrounds/back_M0132";
			this.BackgroundMusic = "main_theme_piano";
			base.Initialize(controllingPlayer, settings);
		}

		public override void LoadControls()
		{
			this._hideCard = "memory_DcartaCoperta2";
			// Set 2: cards 21 through 30, in the same two-literal layout.
			this._cardsName = "memory_Delemento21, memory_Delemento22, memory_Delemento23, memory_Delemento24, memory_Delemento25, "+
				"memory_Delemento26, memory_Delemento27, memory_Delemento28, memory_Delemento29, memory_Delemento30";
			base.LoadControls();
		}
	}

	#endregion

	#region Scenario 4 Work
		
	/// <summary>
	/// Second scenario region; same structure as the previous two stages, with sets 3 and 4.
	/// </summary>
	public class StageM0133 : RootStageM013
	{
		public StageM0133(GameDirector director)
			: base(director)
		{

		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			this.BackgroundImage = "Chapters/Memory01/Backgrounds/back_M0131";
			this.BackgroundMusic = "main_theme_piano";
			base.Initialize(controllingPlayer, settings);
		}

		public override void LoadControls()
		{
			this._hideCard = "memory_DcartaCoperta3";
			// Set 3, cards 31 through 40.
			this._cardsName = "memory_Delemento31, memory_Delemento32, memory_Delemento33, memory_Delemento34, memory_Delemento35, " +
				"memory_Delemento36, memory_Delemento37, memory_Delemento38, memory_Delemento39, memory_Delemento40";
			base.LoadControls();
		}
	}

	public class StageM0134 : RootStageM013
	{
		public StageM0134(GameDirector director)
			: base(director)
		{

		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			this.BackgroundImage = "Chapters/Memory01/Backgrounds/back_M0132";
			this.BackgroundMusic = "main_theme_piano";
			base.Initialize(controllingPlayer, settings);
		}

		public override void LoadControls()
		{
			this._hideCard = "memory_DcartaCoperta4";
			this._cardsName = "memory_Delemento41, memory_Delemento42, memory_Delemento43, memory_Delemento44, memory_Delemento45, " +
				"memory_Delemento46, memory_Delemento47, memory_Delemento48, memory_Delemento49, memory_Delemento50";
			base.LoadControls();
		}
	}

	#endregion

	#region Scenario 5 Sport

	/// <summary>
	/// Sport region: sets 5 and 6, with StageM0135 and StageM0136 both on back_M0131.
	/// </summary>
	public class StageM0135 : RootStageM013
	{
		public StageM0135(GameDirector director)
			: base(director)
		{

		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			this.BackgroundImage = "Chapters/Memory01/Backgrounds/back_M0131";
			this.BackgroundMusic = "main_theme_piano";			
			base.Initialize(controllingPlayer, settings);
		}

		public override void LoadControls()
		{
			this._hideCard = "memory_DcartaCoperta5";
			this._cardsName = "memory_Delemento51, memory_Delemento52, memory_Delemento53, memory_Delemento54, memory_Delemento55, " +
				"memory_Delemento56, memory_Delemento57, memory_Delemento58, memory_Delemento59, memory_Delemento60";
			base.LoadControls();
		}
	}

	public class StageM0136 : RootStageM013
	{
		public StageM0136(GameDirector director)
			: base(director)
		{

		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			this.BackgroundImage = "Chapters/Memory01/Backgrounds/back_M0131";
			// The first five stages use main_theme_piano; from StageM0136 on the music is
			// main_theme.
			this.BackgroundMusic = "main_theme";			
			base.Initialize(controllingPlayer, settings);
		}

		public override void LoadControls()
		{
			this._hideCard = "memory_DcartaCoperta6";
			this._cardsName = "memory_Delemento61, memory_Delemento62, memory_Delemento63, memory_Delemento64, memory_Delemento65, " +
				"memory_Delemento66, memory_Delemento67, memory_Delemento68, memory_Delemento69, memory_Delemento70";
			base.LoadControls();
		}
	}

	#endregion

	#region Scenario 7 Way to school

	/// <summary>
	/// The last region holds four stages, StageM0137 to StageM013A, with sets 7 to 10.
	/// </summary>
	public class StageM0137 : RootStageM013
	{
		public StageM0137(GameDirector director)
			: base(director)
		{

		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			this.BackgroundImage = "Chapters/Memory01/Backgrounds/back_M0132";
			this.BackgroundMusic = "main_theme";
			base.Initialize(controllingPlayer, settings);
		}

		public override void LoadControls()
		{
			this._hideCard = "memory_DcartaCoperta7";
			this._cardsName = "memory_Delemento71, memory_Delemento72, memory_Delemento73, memory_Delemento74, memory_Delemento75, " +
				"memory_Delemento76, memory_Delemento77, memory_Delemento78, memory_Delemento79, memory_Delemento80";
			base.LoadControls();
		}
	}

	public class StageM0138 : RootStageM013
	{
		public StageM0138(GameDirector director)
			: base(director)
		{

		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			// StageM0138 and StageM0139 both use back_M0131.
			this.BackgroundImage = "Chapters/Memory01/Backgrounds/back_M0131";
			this.BackgroundMusic = "main_theme";
			base.Initialize(controllingPlayer, settings);
		}

		public override void LoadControls()
		{
			this._hideCard = "memory_DcartaCoperta8";
			this._cardsName = "memory_Delemento81, memory_Delemento82, memory_Delemento83, memory_Delemento84, memory_Delemento85, " +
				"memory_Delemento86, memory_Delemento87, memory_Delemento88, memory_Delemento89, memory_Delemento90";
			base.LoadControls();
		}
	}

	public class StageM0139 : RootStageM013
	{
		public StageM0139(GameDirector director)
			: base(director)
		{

		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			this.BackgroundImage = "Chapters/Memory01/Backgrounds/back_M0131";
			this.BackgroundMusic = "main_theme";
			base.Initialize(controllingPlayer, settings);
		}

		public override void LoadControls()
		{
			this._hideCard = "memory_DcartaCoperta9";
			// Set 9 ends at memory_Delemento100, the first three-digit name.
			this._cardsName = "memory_Delemento91, memory_Delemento92, memory_Delemento93, memory_Delemento94, memory_Delemento95, " +
				"memory_Delemento96, memory_Delemento97, memory_Delemento98, memory_Delemento99, memory_Delemento100";
			base.LoadControls();
		}
	}

	/// <summary>
	/// Tenth stage, using set 10: memory_DcartaCoperta10 and cards 101 through 110.
	/// </summary>
	public class StageM013A : RootStageM013
	{
		public StageM013A(GameDirector director)
			: base(director)
		{

		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			this.BackgroundImage = "Chapters/Memory01/Backgrounds/back_M0132";
			this.BackgroundMusic = "main_theme";
			base.Initialize(controllingPlayer, settings);
		}

		public override void LoadControls()
		{
			this._hideCard = "memory_DcartaCoperta10";
			// The first literal again ends with a comma and a space so memory_Delemento105 and
			// memory_Delemento106 stay separated.
			this._cardsName = "memory_Delemento101, memory_Delemento102, memory_Delemento103, memory_Delemento104, memory_Delemento105, " +
				"memory_Delemento106, memory_Delemento107, memory_Delemento108, memory_Delemento109, memory_Delemento110";
			base.LoadControls();
		}
	}

	#endregion
}
