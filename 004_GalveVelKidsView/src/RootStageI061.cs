/*
 * Memory stage with the same setup as RootStageI01f; its constructor only passes the director on.
 */
using GalveVel.Core.View;
using GalveVel.Core.UI;
using GalveVel.Core.Input;
using Microsoft.Xna.Framework;
using GalveVel.Kids.Logic;

namespace GalveVel.Kids.View
{
	public class RootStageI061 : RootStageI01f
	{
		
		public RootStageI061(GameDirector director)
			: base(director)
		{
            
        }
	}
}
