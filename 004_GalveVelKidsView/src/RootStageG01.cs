/*
 * Declares RootStageG01, which adds nothing to RootStage2161 and only forwards the director to the
 * base constructor.
 */
using GalveVel.Core.View;
using GalveVel.Kids.View;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;

namespace GalveVel.Kids.View
{
	public class RootStageG01 : RootStage2161
	{		
		public RootStageG01(GameDirector director)
			: base(director)
		{
		}
	}
}
