/*
 * Configures a family of stages that share one base setup and differ in scenario number, game type
 * and, for one stage, win handling. RootStageA011's constructor runs before each subclass body, so
 * every subclass starts from its values and then calls SetScenario with its own number. Where a
 * subclass sets _gameType, it does so before SetScenario, so the game type is already in place
 * when that call runs.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using GalveVel.Core;
using GalveVel.Core.UI;
using GalveVel.Core.View;

namespace GalveVel.Kids.View
{
	public class RootStageA011 : RootStageA01
	{
		public RootStageA011(GameDirector director)
			: base(director)
		{
			this._backgroundsRoot = "Chapters/Paths01/Backgrounds/";
			this._scale = 0.88f;
			this._numberImage = "21503_bollinoBianco";
			// Ten matches, a _range of 20 and a 9-second _hintCountdown are the values that set
			// this group apart from the A012 group.
			this._totalMatches = 10;
			this._range = 20;
			this._hintCountdown = 9f;
		}
	}

	public class StageA0111 : RootStageA011
	{
		public StageA0111(GameDirector director)
			: base(director)
		{
			this._gameType = GameType.MultiplyDivide;
			this.SetScenario(1);
		}
	}
	
	public class StageA0112 : RootStageA011
	{
		public StageA0112(GameDirector director)
			: base(director)
		{
			// Sets no _gameType, so this stage keeps whatever value the base setup gives it,
			// unlike its siblings.
			this.SetScenario(2);
		}

		/// <summary>
		/// Recolors the entry at index _currMatches - 1 in both _shadowsImage and _shadows before
		/// the base win handling runs, so _currMatches must be at least 1; with _currMatches of 3,
		/// index 2 is changed.
		/// </summary>
		protected override void AdjustAtWin()
		{
			(this._shadowsImage[this._currMatches - 1] as GameControl).FontColor = Color.Black;
			(this._shadows[this._currMatches - 1] as GameControl).FontColor = Color.Black;
			(this._shadows[this._currMatches - 1] as GameControl).ImageColor = Color.Transparent;
			
			base.AdjustAtWin();
		}
	}

	public class StageA0113 : RootStageA011
	{
		public StageA0113(GameDirector director)
			: base(director)
		{
			this._gameType = GameType.MultiplyDivide;
			this.SetScenario(6);
		}
	}

	public class StageA0114 : RootStageA011
	{
		public StageA0114(GameDirector director)
			: base(director)
		{
			this._gameType = GameType.MultiplyDivide;
			this.SetScenario(7);
		}
	}

	public class StageA0115 : RootStageA011
	{
		public StageA0115(GameDirector director)
			: base(director)
		{
			this._gameType = GameType.Mixed;
			this.SetScenario(8);
		}
	}

	public class StageA0116 : RootStageA011
	{
		public StageA0116(GameDirector director)
			: base(director)
		{
			this._gameType = GameType.Mixed;
			this.SetScenario(9);
		}
	}
}
