// Small replacement for Farseer Physics (no package is served): the physics world. It moves
// circles under gravity, forces and damping, stops them on edges and other circles, and raises
// OnCollision when a contact begins. Shapes: circles and edges (segments); only circles move.
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics.Contacts;

namespace FarseerPhysics.Dynamics
{
    public class World
    {
        private readonly List<Body> _bodies = new List<Body>();

        /// <summary>
        /// Contacts touching after the last step, by fixture pair (moving fixture first), with
        /// whether the OnCollision handlers kept them enabled.
        /// </summary>
        private Dictionary<(Fixture, Fixture), Contact> _contacts = new Dictionary<(Fixture, Fixture), Contact>();

        public World(Vector2 gravity)
        {
            this.Gravity = gravity;
        }

        /// <summary>
        /// Gets or sets the acceleration applied to every dynamic body, in simulation units per
        /// second squared.
        /// </summary>
        public Vector2 Gravity { get; set; }

        public List<Body> BodyList
        {
            get { return _bodies; }
        }

        internal void AddBody(Body body)
        {
            _bodies.Add(body);
        }

        /// <summary>
        /// Advances the world by dt seconds: velocities take gravity, forces and damping; bodies
        /// move in sub-steps short enough not to cross an edge, and each sub-step pushes them out
        /// of what they touch and removes the velocity towards it (no bounce). Forces are then
        /// cleared.
        /// </summary>
        public void Step(float dt)
        {
            if (dt <= 0f)
                return;

            var touching = new Dictionary<(Fixture, Fixture), Contact>();

            foreach (Body body in _bodies.ToArray())
            {
                if (!body.Enabled || body.BodyType == BodyType.Static)
                {
                    body.ClearForce();
                    continue;
                }

                Vector2 velocity = body.LinearVelocity;
                float angularVelocity = body.AngularVelocity;

                if (body.BodyType == BodyType.Dynamic)
                {
                    velocity += dt * (this.Gravity + body.InverseMass * body.Force);
                    velocity *= 1f / (1f + dt * body.LinearDamping);
                    angularVelocity *= 1f / (1f + dt * body.AngularDamping);
                }

                body.SetVelocity(velocity);
                body.AngularVelocity = angularVelocity;
                body.ClearForce();

                int subSteps = SubStepsFor(body, dt);
                float h = dt / subSteps;

                for (int i = 0; i < subSteps; i++)
                {
                    body.Position += body.LinearVelocity * h;

                    if (!body.FixedRotation)
                        body.Rotation += body.AngularVelocity * h;

                    if (body.BodyType == BodyType.Dynamic)
                        this.Collide(body, touching);
                }
            }

            _contacts = touching;
        }

        private static int SubStepsFor(Body body, float dt)
        {
            float smallest = float.MaxValue;
            foreach (Fixture f in body.FixtureList)
            {
                if (f.Kind == ShapeKind.Circle && f.Radius > 0f)
                    smallest = Math.Min(smallest, f.Radius);
            }

            if (smallest == float.MaxValue)
                return 1;

            float travel = body.LinearVelocity.Length() * dt;
            int n = (int)Math.Ceiling(travel / (smallest * Settings.MaxSubStepRadiusFraction));
            return MathHelper.Clamp(n, 1, Settings.MaxSubSteps);
        }

        private void Collide(Body body, Dictionary<(Fixture, Fixture), Contact> touching)
        {
            foreach (Fixture own in body.FixtureList)
            {
                if (own.Kind != ShapeKind.Circle)
                    continue;

                Vector2 centre = body.Position + own.Point1;

                foreach (Body other in _bodies)
                {
                    if (other == body || !other.Enabled)
                        continue;

                    foreach (Fixture fixture in other.FixtureList)
                    {
                        if (!own.ShouldCollide(fixture))
                            continue;

                        Vector2 closest;
                        float reach;
                        if (fixture.Kind == ShapeKind.Edge)
                        {
                            closest = ClosestPointOnSegment(centre, other.Position + fixture.Point1, other.Position + fixture.Point2);
                            reach = own.Radius;
                        }
                        else
                        {
                            closest = other.Position + fixture.Point1;
                            reach = own.Radius + fixture.Radius;
                        }

                        Vector2 away = centre - closest;
                        float distance = away.Length();
                        var key = (own, fixture);

                        Contact contact;
                        bool known = _contacts.TryGetValue(key, out contact) || touching.TryGetValue(key, out contact);

                        // A known contact stays while within the slop; a new one needs overlap.
                        if (distance >= reach + (known ? Settings.LinearSlop : 0f))
                            continue;

                        Vector2 normal = distance > 1e-6f ? away / distance : EdgeNormal(fixture);

                        if (!known)
                        {
                            // The contact normal goes from the other fixture to this circle's
                            // fixture; the point is where they touch.
                            contact = new Contact(own, fixture, -normal, closest);
                            bool enabled = body.RaiseCollision(own, fixture, contact);
                            enabled &= other.RaiseCollision(fixture, own, new Contact(fixture, own, normal, closest));
                            contact.Enabled = enabled;
                        }

                        touching[key] = contact;

                        if (!contact.Enabled || distance >= reach)
                            continue;

                        // Push out of the overlap and drop the velocity towards the obstacle.
                        body.Position += normal * (reach - distance);
                        centre = body.Position + own.Point1;

                        float approach = Vector2.Dot(body.LinearVelocity, normal);
                        if (approach < 0f)
                            body.SetVelocity(body.LinearVelocity - approach * normal);
                    }
                }
            }
        }

        private static Vector2 ClosestPointOnSegment(Vector2 p, Vector2 a, Vector2 b)
        {
            Vector2 ab = b - a;
            float lengthSquared = ab.LengthSquared();
            if (lengthSquared < 1e-12f)
                return a;

            float t = MathHelper.Clamp(Vector2.Dot(p - a, ab) / lengthSquared, 0f, 1f);
            return a + t * ab;
        }

        private static Vector2 EdgeNormal(Fixture fixture)
        {
            Vector2 d = fixture.Point2 - fixture.Point1;
            if (fixture.Kind != ShapeKind.Edge || d.LengthSquared() < 1e-12f)
                return Vector2.UnitY;

            d.Normalize();
            return new Vector2(-d.Y, d.X);
        }
    }
}
