/*
 * Adds nothing to RootStageI01a; this distinct type's constructor only forwards the director to
 * RootStageI01a.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Input;
using GalveVel.Core;
using GalveVel.Core.Helpers;
using GalveVel.Core.View;
using GalveVel.Core.UI;
using GalveVel.Kids.Logic;
using GalveVel.Kids.View;

namespace GalveVel.Kids.View
{
	public class RootStageI011 : RootStageI01a
	{	
		public RootStageI011(GameDirector director) : base(director)
		{
			
		}
		
	}
}
