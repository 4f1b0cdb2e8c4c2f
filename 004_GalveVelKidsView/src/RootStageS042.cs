/*
 * Adds nothing to RootStageS04b; the constructor just forwards the director to it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GalveVel.Core.View;

namespace GalveVel.Kids.View
{
	public class RootStageS042 : RootStageS04b
	{
        public RootStageS042(GameDirector director) : base(director) { }
    }
}
