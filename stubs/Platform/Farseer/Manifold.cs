// Small replacement for Farseer Physics (no package is served): the points of a contact.
using Microsoft.Xna.Framework;

namespace FarseerPhysics.Collision
{
    /// <summary>
    /// Contact points of two touching fixtures: a circle touches another shape in one point.
    /// </summary>
    public struct Manifold
    {
        /// <summary>
        /// Gets the number of contact points (0 or 1 here).
        /// </summary>
        public int PointCount;

        /// <summary>Unit normal from fixture A towards fixture B, world coordinates.</summary>
        internal Vector2 Normal;

        /// <summary>Contact point, world coordinates.</summary>
        internal Vector2 Point;
    }
}
