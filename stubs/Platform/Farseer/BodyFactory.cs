// Small replacement for Farseer Physics (no package is served): creates bodies with one shape.
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;

namespace FarseerPhysics.Factories
{
    public static class BodyFactory
    {
        /// <summary>
        /// Creates a static body at position holding a circle of the given radius centred on the
        /// body; its mass is density times the circle's area.
        /// </summary>
        public static Body CreateCircle(World world, float radius, float density, Vector2 position)
        {
            var body = new Body(world, position);
            body.AddFixture(ShapeKind.Circle, radius, Vector2.Zero, Vector2.Zero, density);
            return body;
        }

        /// <summary>
        /// Creates a static body at the origin holding the segment from start to end.
        /// </summary>
        public static Body CreateEdge(World world, Vector2 start, Vector2 end)
        {
            var body = new Body(world, Vector2.Zero);
            body.AddFixture(ShapeKind.Edge, 0f, start, end, 0f);
            return body;
        }
    }
}
