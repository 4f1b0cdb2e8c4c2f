using GalveVel.Core.View;
using GalveVel.Kids.Logic;

namespace GalveVel.Kids.View
{
	/// <summary>
	/// Logica di base di uno stage con il disegno.
	/// </summary>
	public class RootStage205 : PlayView
	{
		/// <summary>
		/// The base drawing stage needs no setup of its own.
		/// </summary>
		public RootStage205 (GameDirector director)
			: base (director)
		{
			
		}

		/// <summary>
		/// Drawing stages have no goal, so play never ends on its own.
		/// </summary>
		protected override GoalStatus CheckGoalStatus ()
		{
			return GoalStatus.ContinuePlaying;
		}

	}
}
