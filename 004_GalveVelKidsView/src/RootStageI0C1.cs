/*
 * Declares two subclasses of RootStageI01l that only have constructors, each passing the director
 * unchanged to its base.
 */
using Microsoft.Xna.Framework;
using GalveVel.Core.View;

namespace GalveVel.Kids.View
{
	public class RootStageI0C1 : RootStageI01l
	{
		public RootStageI0C1(GameDirector director)
			: base(director)
		{
		}
	}

	public class StageI01C1 : RootStageI0C1
	{
		public StageI01C1(GameDirector director)
			: base(director)
		{
		}
	}

}
