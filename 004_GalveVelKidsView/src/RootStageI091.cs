/*
 * Subclass of RootStageI01i that adds no behavior; its constructor only forwards the director.
 */
using GalveVel.Core;
using GalveVel.Core.View;
using Microsoft.Xna.Framework;

namespace GalveVel.Kids.View
{
    public class RootStageI091 : RootStageI01i
    {
        public RootStageI091(GameDirector director)
            : base(director)
        {
        }
    }
}
