/*
 * Keeps match counters for a play view and reports success once the match count reaches one past
 * the total; RootStage2021 adds nothing to it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using GalveVel.Core.Render;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using GalveVel.Kids.Logic;
using GalveVel.Core.Helpers;

namespace GalveVel.Kids.View
{
	public class RootStage202 : PlayView
	{
		#region Fields

		protected int _totalMatches;
		/// <summary>
		/// Starts at 0 in the constructor, and nothing in this class increments it.
		/// </summary>
		protected int _currMatches;

		#endregion

		#region Constructors

		public RootStage202(GameDirector director)
			: base(director)
		{			
			this._currMatches = 0;
		}

		#endregion

		

		#region GameView Members

		public override void LoadControls()
		{
			base.LoadControls();
		}

		public override void Update(GameTime gameTime)
		{
			base.Update(gameTime);
		}

		#endregion

		#region PlayView Members

		/// <summary>
		/// Succeeds only on exact equality with _totalMatches + 1, so a total of 4 needs a count of
		/// 5. Any other count, including a higher one, keeps play going.
		/// </summary>
		protected override GoalStatus CheckGoalStatus()
		{
			if (_currMatches == _totalMatches + 1)
				return GoalStatus.YouSucceeded;
			return GoalStatus.ContinuePlaying;
		}

		#endregion
	}

	public class RootStage2021 : RootStage202
	{
		public RootStage2021(GameDirector director)
			: base(director)
		{

		}
	}
}
