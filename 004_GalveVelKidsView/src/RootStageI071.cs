/*
 * Subclass of RootStageI01g that adds no behavior; its constructor only forwards the director.
 */
using GalveVel.Core;
using GalveVel.Core.View;
using Microsoft.Xna.Framework;

namespace GalveVel.Kids.View
{
    public class RootStageI071 : RootStageI01g
    {
        public RootStageI071(GameDirector director)
            : base(director)
        {

        }
    }
}
