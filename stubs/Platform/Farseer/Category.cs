// Small replacement for Farseer Physics (no package is served): collision categories.
using System;

namespace FarseerPhysics.Dynamics
{
    /// <summary>
    /// Collision categories as bit flags. Two fixtures collide when each one's categories meet
    /// the other's CollidesWith mask. New fixtures are in Cat1 and collide with All.
    /// </summary>
    [Flags]
    public enum Category
    {
        None = 0,
        All = int.MaxValue,
        Cat1 = 1,
        Cat2 = 2
    }
}
