// Small replacement for Farseer Physics (no package is served): a shape attached to a body.
using Microsoft.Xna.Framework;

namespace FarseerPhysics.Dynamics
{
    /// <summary>
    /// Collision delegate of <see cref="Body.OnCollision"/>: called when a contact begins;
    /// returning false disables the contact, so the bodies pass through each other while they
    /// keep touching.
    /// </summary>
    public delegate bool OnCollisionEventHandler(Fixture fixtureA, Fixture fixtureB, Contacts.Contact contact);

    internal enum ShapeKind
    {
        Circle,
        Edge
    }

    /// <summary>
    /// A circle (centre relative to the body) or an edge (two points relative to the body)
    /// attached to a body, with its collision filter.
    /// </summary>
    public class Fixture
    {
        internal Fixture(Body body, ShapeKind kind, float radius, Vector2 point1, Vector2 point2, float density)
        {
            this.Body = body;
            this.Kind = kind;
            this.Radius = radius;
            this.Point1 = point1;
            this.Point2 = point2;
            this.Density = density;
            this.CollisionCategories = Category.Cat1;
            this.CollidesWith = Category.All;
        }

        /// <summary>
        /// Gets the body this fixture belongs to.
        /// </summary>
        public Body Body { get; private set; }

        internal ShapeKind Kind { get; private set; }

        internal float Radius { get; private set; }

        /// <summary>Circle centre, or first edge point, in body coordinates.</summary>
        internal Vector2 Point1 { get; private set; }

        /// <summary>Second edge point in body coordinates.</summary>
        internal Vector2 Point2 { get; private set; }

        internal float Density { get; private set; }

        internal Category CollisionCategories { get; set; }

        internal Category CollidesWith { get; set; }

        internal float Area
        {
            get { return this.Kind == ShapeKind.Circle ? MathHelper.Pi * this.Radius * this.Radius : 0f; }
        }

        internal bool ShouldCollide(Fixture other)
        {
            return (this.CollisionCategories & other.CollidesWith) != 0
                && (other.CollisionCategories & this.CollidesWith) != 0;
        }
    }
}
