// Small replacement for Farseer Physics (no package is served): a rigid body of the world.
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace FarseerPhysics.Dynamics
{
    /// <summary>
    /// A body with a position, a velocity and fixtures; created through
    /// <see cref="FarseerPhysics.Factories.BodyFactory"/>. A new body is static.
    /// </summary>
    public class Body
    {
        private readonly List<Fixture> _fixtures = new List<Fixture>();
        private BodyType _bodyType;
        private float _mass;
        private Vector2 _linearVelocity;
        private Vector2 _force;

        internal Body(World world, Vector2 position)
        {
            this.World = world;
            this.Position = position;
            this.Enabled = true;
            this.SleepingAllowed = true;
            _bodyType = BodyType.Static;
            world.AddBody(this);
        }

        #region Events

        /// <summary>
        /// Raised when one of this body's fixtures begins touching another fixture, before the
        /// contact is resolved. If any handler returns false the contact is disabled.
        /// </summary>
        public event OnCollisionEventHandler OnCollision;

        #endregion

        #region Properties

        public World World { get; private set; }

        /// <summary>
        /// Gets or sets the position of the body origin, in simulation units. Setting it moves the
        /// body at once, without contacts on the way.
        /// </summary>
        public Vector2 Position { get; set; }

        /// <summary>
        /// Gets or sets the angle, in radians.
        /// </summary>
        public float Rotation { get; set; }

        public BodyType BodyType
        {
            get { return _bodyType; }
            set
            {
                _bodyType = value;
                if (value == BodyType.Static)
                    this.ResetDynamics();
            }
        }

        /// <summary>
        /// Gets or sets the linear velocity, in simulation units per second. Static bodies keep a
        /// zero velocity.
        /// </summary>
        public Vector2 LinearVelocity
        {
            get { return _linearVelocity; }
            set
            {
                if (_bodyType != BodyType.Static)
                    _linearVelocity = value;
            }
        }

        public float AngularVelocity { get; set; }

        /// <summary>
        /// Gets or sets the mass. A circle starts with density times area; a body whose mass is
        /// zero or less moves as if its mass were one.
        /// </summary>
        public float Mass
        {
            get { return _mass; }
            set { _mass = value; }
        }

        /// <summary>
        /// Gets or sets the linear damping: each step the velocity is divided by
        /// (1 + step time * damping).
        /// </summary>
        public float LinearDamping { get; set; }

        public float AngularDamping { get; set; }

        /// <summary>
        /// Gets or sets a value kept for callers: every moving body in this replacement is
        /// sub-stepped so that it cannot pass through thin edges.
        /// </summary>
        public bool IsBullet { get; set; }

        /// <summary>
        /// Gets or sets a value kept for callers: bodies in this replacement never sleep, so forces
        /// always act.
        /// </summary>
        public bool SleepingAllowed { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the body keeps its angle.
        /// </summary>
        public bool FixedRotation { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the body takes part in the simulation; a
        /// disabled body neither moves nor collides.
        /// </summary>
        public bool Enabled { get; set; }

        /// <summary>
        /// Gets or sets the categories of all fixtures of this body.
        /// </summary>
        public Category CollisionCategories
        {
            get { return _fixtures.Count > 0 ? _fixtures[0].CollisionCategories : Category.Cat1; }
            set
            {
                foreach (Fixture f in _fixtures)
                    f.CollisionCategories = value;
            }
        }

        /// <summary>
        /// Gets or sets the categories that all fixtures of this body collide with.
        /// </summary>
        public Category CollidesWith
        {
            get { return _fixtures.Count > 0 ? _fixtures[0].CollidesWith : Category.All; }
            set
            {
                foreach (Fixture f in _fixtures)
                    f.CollidesWith = value;
            }
        }

        public List<Fixture> FixtureList
        {
            get { return _fixtures; }
        }

        internal float InverseMass
        {
            get
            {
                if (_bodyType != BodyType.Dynamic)
                    return 0f;

                return _mass > 0f ? 1f / _mass : 1f;
            }
        }

        internal Vector2 Force
        {
            get { return _force; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Adds a force at the centre of mass; it acts during the next step and is then cleared.
        /// </summary>
        public void ApplyForce(Vector2 force)
        {
            if (_bodyType == BodyType.Dynamic)
                _force += force;
        }

        /// <summary>
        /// Changes the velocity at once by impulse / mass.
        /// </summary>
        public void ApplyLinearImpulse(Vector2 impulse)
        {
            if (_bodyType == BodyType.Dynamic)
                _linearVelocity += impulse * this.InverseMass;
        }

        /// <summary>
        /// Stops the body: velocities and pending force are set to zero.
        /// </summary>
        public void ResetDynamics()
        {
            _linearVelocity = Vector2.Zero;
            this.AngularVelocity = 0f;
            _force = Vector2.Zero;
        }

        internal Fixture AddFixture(ShapeKind kind, float radius, Vector2 point1, Vector2 point2, float density)
        {
            var fixture = new Fixture(this, kind, radius, point1, point2, density);
            _fixtures.Add(fixture);
            _mass += density * fixture.Area;
            return fixture;
        }

        internal void ClearForce()
        {
            _force = Vector2.Zero;
        }

        internal void SetVelocity(Vector2 velocity)
        {
            _linearVelocity = velocity;
        }

        /// <summary>
        /// Calls the OnCollision handlers; false when any of them disables the contact.
        /// </summary>
        internal bool RaiseCollision(Fixture own, Fixture other, Contacts.Contact contact)
        {
            OnCollisionEventHandler handlers = this.OnCollision;
            if (handlers == null)
                return true;

            bool enabled = true;
            foreach (OnCollisionEventHandler handler in handlers.GetInvocationList())
                enabled &= handler(own, other, contact);

            return enabled;
        }

        #endregion
    }
}
