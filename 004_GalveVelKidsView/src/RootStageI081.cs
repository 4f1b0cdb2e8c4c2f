/*
 * Subclass of RootStageI01h that adds no behavior; its constructor only forwards the director.
 */
using GalveVel.Core;
using GalveVel.Core.View;
using Microsoft.Xna.Framework;

namespace GalveVel.Kids.View
{
    public class RootStageI081 : RootStageI01h
    {
        public RootStageI081(GameDirector director)
            : base(director)
        {
        }
    }
}
