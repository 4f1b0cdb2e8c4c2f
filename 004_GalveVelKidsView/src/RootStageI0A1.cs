/*
 * Subclass of RootStageI01j that adds no behavior; its constructor only forwards the director.
 */
using GalveVel.Core;
using GalveVel.Core.View;
using Microsoft.Xna.Framework;

namespace GalveVel.Kids.View
{
    public class RootStageI0A1 : RootStageI01j
    {
        public RootStageI0A1(GameDirector director)
            : base(director)
        {
        }
    }
}
