/*
 * Adds nothing to RootStageI01b; this distinct type's constructor only forwards the director to
 * RootStageI01b.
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
	public class RootStageI021 : RootStageI01b
	{	
		public RootStageI021(GameDirector director) : base(director)
		{
			
		}
	}
}
