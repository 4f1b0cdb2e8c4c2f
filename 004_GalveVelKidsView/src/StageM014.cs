/*
 * Declares a root for fourteen-pair memory stages and five stages that build their card lists in a
 * loop. RootStageM014 sets a 6-second _showCardsDuration, the StarsRed effect, _scale and a
 * _totalPair of 14. Each LoadControls starts _cardsName empty, appends fourteen names from a
 * shared suffix table, then calls base.LoadControls. StageM0141 uses a background image; the other
 * four set BackgroundColor instead.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;


using GalveVel.Core.View;
using GalveVel.Core.UI;

namespace GalveVel.Kids.View
{
	public class RootStageM014 : RootStageM01
	{
		public RootStageM014(GameDirector director)
			: base(director)
		{
			this._showCardsDuration = 6f;
			this._rightPairEffect = "StarsRed";
            this._scale = 0.8863636f; 
			this._totalPair = 14;
		}
	}

	#region Scenario 11 Colors

	public class StageM0141 : RootStageM014
	{
		public StageM0141(GameDirector director)
			: base(director)
		{

		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			this.BackgroundImage = "Chapters/Memory01/Backgrounds/back_M0145";
			this.BackgroundMusic = "main_theme";
			base.Initialize(controllingPlayer, settings);
		}

		public override void LoadControls()
		{
			this._hideCard = "memory_CcartaCoperta5";
			// Starts empty so the loop can build the list with +=.
			this._cardsName = "";
			// Fourteen suffixes, 1 to 9 then A to E, one per pair; the loop bound of 14 must stay
			// equal to this array's length, since a larger bound indexes past the end and a
			// smaller one drops names.
			char[] suffixs = { '1', '2', '3', '4', '5', '6', '7', '8', '9', 'A', 'B', 'C', 'D', 'E' };
			for(int i = 0; i < 14; i++)
				this._cardsName += "memory_Celemento5" + suffixs[i] + ",";			
			base.LoadControls();
		}
	}

	public class StageM0142 : RootStageM014
	{
		public StageM0142(GameDirector director)
			: base(director)
		{

		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			// A flat color replaces the background image used by StageM0141.
			this.BackgroundColor = Color.LightBlue;
			this.BackgroundMusic = "main_theme_piano";
			base.Initialize(controllingPlayer, settings);
		}

		public override void LoadControls()
		{
			// Hidden-card numbers do not follow stage order: StageM0145 uses set 1 and StageM0141
			// set 5, with each card prefix matching its hidden-card number.
			this._hideCard = "memory_CcartaCoperta2";
			this._cardsName = "";
			char[] suffixs = { '1', '2', '3', '4', '5', '6', '7', '8', '9', 'A', 'B', 'C', 'D', 'E' };
			for (int i = 0; i < 14; i++)
				this._cardsName += "memory_Celemento2" + suffixs[i] + ",";
			base.LoadControls();
		}
	}

	public class StageM0143 : RootStageM014
	{
		public StageM0143(GameDirector director)
			: base(director)
		{

		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			this.BackgroundColor = Color.LawnGreen;
			this.BackgroundMusic = "main_theme_piano";
			base.Initialize(controllingPlayer, settings);
		}

		public override void LoadControls()
		{
			this._hideCard = "memory_CcartaCoperta3";
			this._cardsName = "";
			char[] suffixs = { '1', '2', '3', '4', '5', '6', '7', '8', '9', 'A', 'B', 'C', 'D', 'E' };
			for (int i = 0; i < 14; i++)
				this._cardsName += "memory_Celemento3" + suffixs[i] + ",";
			base.LoadControls();
		}
	}

	public class StageM0144 : RootStageM014
	{
		public StageM0144(GameDirector director)
			: base(director)
		{

		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			this.BackgroundColor = Color.DeepSkyBlue;
			this.BackgroundMusic = "main_theme";
			base.Initialize(controllingPlayer, settings);
		}

		public override void LoadControls()
		{
			this._hideCard = "memory_CcartaCoperta4";
			this._cardsName = "";
			char[] suffixs = { '1', '2', '3', '4', '5', '6', '7', '8', '9', 'A', 'B', 'C', 'D', 'E' };
			for (int i = 0; i < 14; i++)
				this._cardsName += "memory_Celemento4" + suffixs[i] + ",";
			base.LoadControls();
		}
	}

	public class StageM0145 : RootStageM014
	{
		public StageM0145(GameDirector director)
			: base(director)
		{

		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			this.BackgroundColor = Color.Orange;
			this.BackgroundMusic = "main_theme_piano";
			base.Initialize(controllingPlayer, settings);
		}

		public override void LoadControls()
		{
			this._hideCard = "memory_CcartaCoperta1";
			this._cardsName = "";
			char[] suffixs = { '1', '2', '3', '4', '5', '6', '7', '8', '9', 'A', 'B', 'C', 'D', 'E' };
			for (int i = 0; i < 14; i++)
				this._cardsName += "memory_Celemento1" + suffixs[i] + ",";
			base.LoadControls();
		}
	}

	#endregion
}
