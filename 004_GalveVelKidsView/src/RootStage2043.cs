/*
 * Passes the director to RootStage204b and adds no behaviour of its own.
 */
using GalveVel.Core.View;

namespace GalveVel.Kids.View
{
	public class RootStage2043 : RootStage204b
	{
		public RootStage2043 (GameDirector director)
			: base(director)
		{		
		
		}
	}
}
