using GalveVel.Core.View;
using GalveVel.Kids.Logic;

namespace GalveVel.Kids.View
{
	/// <summary>
	/// Logica di base di uno stage con piano.
	/// </summary>
	public class RootStage204b : PlayView
	{
		/// <summary>
		/// The base stage needs no setup of its own; subclasses build the keyboard.
		/// </summary>
		public RootStage204b(GameDirector director)
			: base(director)
		{
			
		}

		/// <summary>
		/// Piano stages have no goal to reach, so play never ends on its own.
		/// </summary>
		protected override GoalStatus CheckGoalStatus ()
		{
			return GoalStatus.ContinuePlaying;
		}
	}
}
