// Small replacement for Farseer Physics (no package is served): a contact between two fixtures.
using Microsoft.Xna.Framework;
using FarseerPhysics.Collision;
using FarseerPhysics.Common;

namespace FarseerPhysics.Dynamics.Contacts
{
    /// <summary>
    /// Two touching fixtures, as passed to <see cref="Body.OnCollision"/>.
    /// </summary>
    public class Contact
    {
        internal Contact(Fixture fixtureA, Fixture fixtureB, Vector2 normal, Vector2 point)
        {
            this.FixtureA = fixtureA;
            this.FixtureB = fixtureB;
            this.Manifold = new Manifold { PointCount = 1, Normal = normal, Point = point };
            this.Enabled = true;
        }

        public Fixture FixtureA { get; private set; }

        public Fixture FixtureB { get; private set; }

        public Manifold Manifold;

        /// <summary>
        /// Whether the contact is resolved (bodies pushed apart); false when a handler disabled it.
        /// </summary>
        internal bool Enabled { get; set; }

        /// <summary>
        /// Gives the unit normal from fixture A towards fixture B and the contact points, in
        /// world coordinates.
        /// </summary>
        public void GetWorldManifold(out Vector2 normal, out FixedArray2<Vector2> points)
        {
            normal = this.Manifold.Normal;
            points = new FixedArray2<Vector2>();
            points[0] = this.Manifold.Point;
            points[1] = this.Manifold.Point;
        }
    }
}
