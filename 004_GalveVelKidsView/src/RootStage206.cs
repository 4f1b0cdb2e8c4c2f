/*
 * A tilt or drag maze stage: a ball in a zero-gravity Farseer world is steered to a goal point
 * between wall edges built from the maze's polylines and the viewport borders. `Update` steps the
 * physics and then runs a state machine, Begin, Starting, Playing, ReachingEnd, Ending, Ended,
 * whose entry actions live in `SetState` and whose timing uses `_currStateTime`, reset on every
 * state change. In Playing the ball is pushed by a smoothed accelerometer reading or pulled toward
 * the held mouse cursor, and its path is kept as a chain of breadcrumb traces that grows forward
 * and is trimmed on backtracking. Positions pass between viewport pixels and physics units through
 * `FromViewportToSim` and `FromSimToViewport`, which draw and hit-testing both depend on. Reaching
 * a special position sends the ball back to Begin; reaching the end leads to Ended, where
 * `CheckGoalStatus` reports success.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using FarseerPhysics;
using FarseerPhysics.Collision;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using FarseerPhysics.DebugViews;

using GalveVel.Core;
using GalveVel.Core.Logic;
using GalveVel.Core.Helpers;
using GalveVel.Core.Input;
using GalveVel.Core.Render;
using GalveVel.Core.UI;
using GalveVel.Core.View;

using GalveVel.Kids.UI;
using GalveVel.Kids.Logic;

namespace GalveVel.Kids.View
{
    public class RootStage206 : PlayView
    {
        #region Instance Methods

        public RootStage206(GameDirector director)
            : base(director)
        {
            this._maze = new Maze();

            // Zero gravity: the ball moves only through the forces and velocities set in `Update`.
            this._world = new World(Vector2.Zero);

            this._object = new MazeObject();

            this._debug = new DebugView2D(this._world);

            this._traces = new List<MazeTrace>();

            this._specialPositions = new List<Vector2>();

            // Twice the bounds center, which equals the viewport size when the bounds start at the
            // origin; used for the border walls.
            this._viewportSize = GameContext.Current.Viewport.Bounds.Center.ToVector2() * 2;

            this._successJingle = "206_vittoria";

            this._doEndParticles = false;

            this._gameState = MazeGameState.Begin;

            // Start position, end position, special positions, maze lines, ball radius, sprites,
            // `_foot` and the step sounds are not assigned in this class and keep their defaults
            // unless set elsewhere.
            this._mazeScale = 0.5847f;

            _object.Scale = 0.2f;

            _hasGoalMarker = true;
            _goalMarkerSprite = "206_spotRed";

            // Goal and hole hits are checked in physics units, so this 0.2 tolerance is a
            // simulation distance, not pixels.
            this._goalDistanceTol = 0.2f;

            this._traceColor = Color.Red;
        }

        #region Game View Members

        public override void LoadControls()
        {
            this._canvasPanel = new CanvasPanel()
            {
                ID = "CanvasPanel"
            };
            this._canvasPanel.Render += CanvasPanel_Render;
            this.UI.Controls.Add(this._canvasPanel);

            base.LoadControls();
        }

        public override void HandleInput(InputController input)
        {
            base.HandleInput(input);
        }

        public override void Update(GameTime gameTime)
        {
            float elapsedTime = (float)gameTime.ElapsedGameTime.TotalSeconds;

            // The world is stepped in every state, including the scripted ones, so collisions stay
            // live even while position is set directly.
            this._world.Step(elapsedTime);

            this._currStateTime += elapsedTime;

            switch (this._gameState)
            {
                case MazeGameState.Begin:

                    // Clears velocity and forces so the ball does not carry motion into the
                    // scripted entry animation.
                    this._object.Body.ResetDynamics();

                    this._goalScale = this._object.Scale;

                    Audio.Play("206_arrivoOggetto");

                    this.SetState(MazeGameState.Starting);

                    break;

                case MazeGameState.Starting:

                    // mt runs from 0 to 1 over 1.8 seconds; the ball glides linearly from
                    // `_farPosition` to `_startPosition`, and `_effectScale` = sin(pi*mt)+1 grows
                    // from 1 to 2 at mt=0.5 and shrinks back to 1.
                    float starting_Duration = 1.8f, mt = this._currStateTime / starting_Duration;

                    this._effectScale = (float)Math.Sin(Math.PI * mt) + 1;

                    this._object.Body.Position = (this._farPosition + (this._startPosition - this._farPosition) * mt).ToSimUnits();

                    // sin(mt*4*pi) makes two full wobbles of up to one radian around the start
                    // angle during the glide.
                    this._object.Angle = this._object.StartAngle + (float)Math.Sin(mt * 2 * (Math.PI * 2));

                    // Playing is entered on the first frame past the duration, and its entry
                    // action resets `_effectScale` to 1.
                    if (mt > 1)
                    {
                        this.SetState(MazeGameState.Playing);
                    }

                    break;

                case MazeGameState.Playing:

                    if (this._isAccelerometerReady)
                    {
                        Vector3 accelerometerValue = Vector3.Zero;

                        accelerometerValue = GameContext.Current.Input.Acceleration * (_invertAccelerometerValues ? -1 : 1);
                        
                        // Low-pass filter: each frame moves the stored value 20% toward the new
                        // reading, e.g. from 0 with a steady reading of 1 it goes 0.2, 0.36,
                        // 0.488, which damps sensor jitter.
                        this._deviceAcceleration += 0.2f * (accelerometerValue - this._deviceAcceleration);

                        // The Y and X readings are swapped to map device axes onto screen axes
                        // before scaling the force by 15.
                        var forceForObject = new Vector2(this._deviceAcceleration.Y, this._deviceAcceleration.X);

                        this._object.Body.ApplyForce(forceForObject * 15);
                    }
                    else if (GameContext.Current.Input.IsButtonDown(MouseButton.LeftButton))
                    {
                        Vector2 goal = this.FromViewportToSim(GameContext.Current.Input.CursorPosition);

                        Vector2 diff = goal - this._object.Body.Position;

                        float dist = diff.Length();

                        // The ball follows the cursor only within 0.7 physics units and stops when
                        // closer than 0.01, which avoids normalizing a near-zero vector.
                        if (dist < 0.01f || dist > 0.7f)
                        {
                            // The cursor was outside the circle - reset the velocity to zero.
                            this._object.Body.ResetDynamics();
                        }
                        else
                        {
                            // The cursor is inside the circle, and a direction for the linear velocity won't be normalized
                            // Normalize the vector in order to get the direction
                            diff.Normalize();

                            // Speed is proportional to distance, e.g. a cursor 0.5 units away
                            // gives a speed of 15; the ball slows as it closes in.
                            this._object.Body.LinearVelocity = diff * 30 * dist;
                        }
                    }
                    else
                    {
                        // With no tilt input and no button held the ball stops at once instead of
                        // coasting.
                        this._object.Body.ResetDynamics();
                    }

                    Vector2 objectPosition = FromSimToViewport(this._object.Body.Position);

                    // The points between the previous and current viewport positions, spaced by
                    // half of `_foot`, are fed to the trace chain so fast moves leave no gaps.
                    this.UpdateTraces(MathCommon.DiscretePointInterpolation(this._objectPrevPosition, objectPosition, this._foot / 2f));

                    // The heading is updated only when the ball moved, so it keeps the last
                    // direction while still.
                    if (this._objectPrevPosition != objectPosition)
                    {
                        this._movementAngle = MathCommon.GetAngleFromDirection(objectPosition - this._objectPrevPosition);
                    }

                    this._objectPrevPosition = FromSimToViewport(this._object.Body.Position);

                    Vector2 diff2 = this._object.Body.Position - this._endPosition.ToSimUnits();

                    // Dynamics are reset before the state change so the ball rests on the goal.
                    if (diff2.Length() < this._goalDistanceTol)
                    {
                        this._object.Body.ResetDynamics();
                        this.SetState(MazeGameState.ReachingEnd);
                    }

                    foreach (var p in this._specialPositions)
                    {
                        Vector2 diff3 = this._object.Body.Position - p.ToSimUnits();

                        // A hit on a special position restarts from Begin, and `_farPosition` is
                        // set to where the ball fell, so the Starting glide carries it from there
                        // back to the start.
                        if (diff3.Length() < this._goalDistanceTol)
                        {
                            Audio.Play("206_pallinaBuca");
                            this.SetState(MazeGameState.Begin);
                            _farPosition = _object.Body.Position.ToReferenceUnits();
                        }
                    }

                    break;

                case MazeGameState.ReachingEnd:

                    // Virtual hook; the default moves straight to Ending, while an override can
                    // hold this state for its own handling.
                    this.WhenReachingEnd();

                    break;

                case MazeGameState.Ending:

                    // The angle turns by sin(el*pi/2); since the state ends after 0.5 seconds, el
                    // reaches about 0.45, a turn of roughly 0.66 radians.
                    float ending_Duration = 1.1f, el = this._currStateTime / ending_Duration;

                    this._object.Angle = this._object.StartAngle + (float)Math.Sin(el * (Math.PI * 0.5));

                    if (this._currStateTime > 0.5f)
                    {
                        this.SetState(MazeGameState.Ended);
                    }

                    break;

                case MazeGameState.Ended:

                    // After 2.5 seconds the closing particle effects are removed; this repeats
                    // every later frame while the state remains Ended.
                    if (this._currStateTime > (0.4f + 2.1f))
                    {
                        Particles.Remove("Closure0");
                        Particles.Remove("Closure1");
                    }

                    break;
            }

            base.Update(gameTime);
        }

        protected virtual void WhenReachingEnd()
        {
            this.SetState(MazeGameState.Ending);
        }

        #endregion

        #region Helper Methods

        /// <summary>
        /// Changes state and runs its entry actions; a request for the current state returns early,
        /// so the timer is not reset and entry actions do not repeat.
        /// </summary>
        protected void SetState(MazeGameState gameState)
        {
            if (gameState == this._gameState)
                return;

            this._currStateTime = 0f;

            this._gameState = gameState;

            switch (this._gameState)
            {
                case MazeGameState.Playing:

                    this._effectScale = 1;

                    // The trail is cleared and the previous position resynced so the first
                    // interpolation in Playing does not bridge from a stale point.
                    this._traces.Clear();
                    this._objectPrevPosition = this.FromSimToViewport(this._object.Body.Position);

                    break;

                case MazeGameState.Ending:

                    if (this._doEndParticles)
                    {
                        Vector2 p0, p1;

                        // The two particle emitters start just off-screen at opposite edges, along
                        // the top in landscape and down the left side in portrait, facing each
                        // other by their pi and 0 angles.
                        if (this.IsLandscape)
                        {
                            p1 = new Vector2(-50, 150);
                            p0 = new Vector2(GameContext.Current.Viewport.Width + 50, 150);
                        }
                        else
                        {
                            p0 = new Vector2(150, -50);
                            p1 = new Vector2(150, GameContext.Current.Viewport.Height);
                        }

                        Particles.Spawn("Closure0", "Closure4", p0, Vector2.Zero, -MathHelper.Pi);
                        Particles.Spawn("Closure1", "Closure4", p1, Vector2.Zero, 0);
                    }

                    Audio.Play(this._successJingle);

                    break;
            }
        }

        /// <summary>
        /// Builds all physics bodies, so it must run before Playing uses `_object.Body`. The ball
        /// is in category 2 and collides only with category 1, and the maze edges are the reverse,
        /// so they collide with each other.
        /// </summary>
        protected override void LayoutControls()
        {
            this._object.Texture = GameContext.Current.Resources.GetXTexture(this._objectSprite);
            // The body is made with density 5 at the origin, then given mass 1 and moved to the
            // start position below.
            this._object.Body = BodyFactory.CreateCircle(this._world, this._objectRadius, 5, new Vector2(0,0));
            this._object.Body.BodyType = BodyType.Dynamic;
            this._object.Body.SleepingAllowed = false;
            this._object.Body.CollidesWith = Category.Cat1;
            this._object.Body.CollisionCategories = Category.Cat2;
            this._object.Body.Mass = 1;
            this._object.Body.Position = this._startPosition.ToSimUnits();
            // Bullet mode turns on continuous collision so a fast ball does not pass through thin
            // edge walls; linear damping 1 bleeds off speed from the tilt forces.
            this._object.Body.IsBullet = true;
            this._object.Body.LinearDamping = 1f;
            this._objectPrevPosition = this.FromSimToViewport(this._object.Body.Position);

            this._object.Body.OnCollision += Body_OnCollision;

            if (!String.IsNullOrEmpty(this._goalSprite))
            {
                this._goalTexture = GameContext.Current.Resources.GetXTexture(this._goalSprite);
            }

            foreach (var m in this._maze.lines)
            {
                // A polyline of n points yields n-1 edge bodies joining each point to the next.
                for (int i = 0; i < m.points.Count - 1; ++i)
                {
                    var edge = FarseerPhysics.Factories.BodyFactory.CreateEdge(this._world, m.points[i].ToSimUnits(), m.points[i + 1].ToSimUnits());

                    edge.CollisionCategories = Category.Cat1;
                    edge.CollidesWith = Category.Cat2;
                }
            }

            {
                // Four edges join the viewport's corners converted to physics units, closing the
                // play area so the ball cannot leave the screen.
                var t1 = this.FromViewportToSim(new Vector2(0, 0));
                var t2 = this.FromViewportToSim(this._viewportSize);

                var edge0 = FarseerPhysics.Factories.BodyFactory.CreateEdge(this._world, t1, new Vector2(t2.X, t1.Y));
                var edge1 = FarseerPhysics.Factories.BodyFactory.CreateEdge(this._world, new Vector2(t2.X, t1.Y), t2);
                var edge2 = FarseerPhysics.Factories.BodyFactory.CreateEdge(this._world, t2, new Vector2(t1.X, t2.Y));
                var edge3 = FarseerPhysics.Factories.BodyFactory.CreateEdge(this._world, new Vector2(t1.X, t2.Y), t1);

                base.LayoutControls();
            }
        }

        /// <summary>
        /// Maintains the breadcrumb trail as a chain linked through father and child. Each new
        /// point is stored only if no trace lies within `_foot`; then, starting from the newest
        /// trace and following father links, traces farther than `_foot` from the point are
        /// dropped, so backtracking erases the trail it passes over.
        /// </summary>
        private void UpdateTraces(Vector2[] newSteps)
        {
            // Try new steps
            foreach (var p in newSteps)
            {
                var storable = true;
                foreach (var t in this._traces)
                {
                    Vector2 d = p - t.Position;
                    if (d.Length() < this._foot)
                    {
                        storable = false;
                        break;
                    }
                }

                // The sound interval depends on `_foot`: above 24 it is 5, above 17 it is 6,
                // otherwise 7; e.g. `_foot` 20 gives 6, so the forward sound plays on every 7th
                // stored point.
                var stepCountThreshold = this._foot > 17 ? this._foot > 24 ? 5 : 6 : 7;
                
                if (storable)
                {
                    this._forwardStepCount++;

                    if (this._forwardStepCount > stepCountThreshold)
                    {
                        Audio.Play(this._forwardSound);
                        this._forwardStepCount = 0;
                    }

                    var m = new MazeTrace();

                    m.Position = p;

                    if (this._traces.Count > 0)
                    {
                        m.father = this._traces[this._traces.Count - 1];
                        m.father.child = m;
                    }

                    this._traces.Add(m);
                }

                // Find steps that can be deleted
                MazeTrace t2 = this._traces[this._traces.Count - 1];

                List<MazeTrace> deletables = new List<MazeTrace>();

                // When the point was just stored it is the newest trace at distance 0 and the loop
                // stops at once; otherwise it walks back until it meets a trace within `_foot`.
                while (t2 != null && (t2.Position - p).Length() > this._foot)
                {
                    t2.child = null;
                    deletables.Add(t2);
                    t2 = t2.father;

                    this._reverseStepCount++;
                }

                // Reverse steps accumulate over calls and reset only when the reverse sound plays.
                if (this._reverseStepCount > stepCountThreshold)
                {
                    Audio.Play(this._reverseSound);
                    this._reverseStepCount = 0;
                }

                foreach (var t in deletables)
                {
                    this._traces.Remove(t);
                }
            }
        }

        protected override GoalStatus CheckGoalStatus()
        {
            if (this._gameState == MazeGameState.Ended)
                return GoalStatus.YouSucceeded;
            else
                return GoalStatus.ContinuePlaying;
        }

        /// <summary>
        /// Removes the viewport center, the display scale and the maze offset, then applies the
        /// maze scale and converts to physics units; `FromSimToViewport` undoes these steps in
        /// reverse order.
        /// </summary>
        protected Vector2 FromViewportToSim(Vector2 v)
        {
            v = (v - GameContext.Current.Viewport.Bounds.Center.ToVector2()) / this._displayScaleFactor - this._mazeOffset;

            return (v * this._mazeScale).ToSimUnits();
        }

        protected Vector2 FromSimToViewport(Vector2 v)
        {
            v = (v / _mazeScale).ToReferenceUnits() + _mazeOffset;

            return v * this._displayScaleFactor + GameContext.Current.Viewport.Bounds.Center.ToVector2();
        }

        /// <summary>
        /// Virtual hook called on every contact of the ball, empty here.
        /// </summary>
        protected virtual void BodyBounce()
        {
        }

        #endregion

        #region Event Handlers

        private void CanvasPanel_Render(object sender, CanvasRenderEventArgs e)
        {
            // The ball is drawn at depth 0.5, the goal one layer behind it and the goal marker one
            // layer in front.
            float z = 0.5f;

            e.SpriteBatch.Draw
            (
                this._object.Texture.Texture2D
                , this.FromSimToViewport(this._object.Body.Position)
                , this._object.Texture.Rectangle
                , Color.White
                , this._object.Angle
                , this._object.Texture.Center
                , this._displayScaleFactor * this._object.Scale * this._effectScale
                , SpriteEffects.None
                , z
            );

            if (this._goalTexture != null)
            {
                e.SpriteBatch.Draw
                (
                    this._goalTexture.Texture2D
                    , this.FromSimToViewport(this._endPosition.ToSimUnits())
                    , this._goalTexture.Rectangle
                    , Color.White
                    , this._goalSpriteAngle
                    , this._goalTexture.Center
                    , this._displayScaleFactor * this._goalScale * this._effectScale
                    , SpriteEffects.None
                    , LayerDepth.GetAdjacentZ(ref z, AdjacentDepth.Back)
                );
            }

            foreach (var m in this._traces)
            {
                e.SpriteBatch.DrawCircle(m.Position, 6f, this._traceColor * 0.65f * this._displayScaleFactor, z + 0.1f, true);
            }

            if (this._hasGoalMarker)
            {
                var tempTexture = GameContext.Current.Resources.GetXTexture(this._goalMarkerSprite);
                // Opacity follows (sin(5t)+1)/2, pulsing between 0 and 1, and is scaled by 0.8
                // below; the marker is drawn at 1.9 times the ball's scale.
                var tempOpacity = Color.White * (((float)Math.Sin(GameContext.Current.GameTime.TotalGameTime.TotalSeconds * 5) + 1f) / 2);
                e.SpriteBatch.Draw(tempTexture.Texture2D, this.FromSimToViewport(this._endPosition.ToSimUnits()), tempTexture.Rectangle, tempOpacity* 0.8f, 0, tempTexture.Center, this._displayScaleFactor * this._object.Scale * this._effectScale * 1.9f, SpriteEffects.None, LayerDepth.GetAdjacentZ(ref z, AdjacentDepth.Front));
            }

            if (this._showEdges)
            {
                // The orthographic projection covers the viewport in physics units at maze scale,
                // with height negated to flip the Y axis, so the debug outlines line up with the
                // sprites.
                var t = Matrix.CreateOrthographic(
                    GameContext.Current.Viewport.Bounds.Width.ToSimUnits() * this._mazeScale / this._displayScaleFactor
                    , -GameContext.Current.Viewport.Bounds.Height.ToSimUnits() * this._mazeScale / this._displayScaleFactor
                    , 0
                    , 1);

                var v = Matrix.Identity;
                v.Translation = new Vector3(this._debugViewOffset.X, this._debugViewOffset.Y, 0) * this._displayScaleFactor;

                this._debug.RenderDebugData(ref t, ref v, null);
            }
        }

        /// <summary>
        /// Returning true keeps the contact, so the ball still bounces off walls after the hook
        /// runs.
        /// </summary>
        private bool Body_OnCollision(Fixture fixtureA, Fixture fixtureB, FarseerPhysics.Dynamics.Contacts.Contact contact)
        {
            this.BodyBounce();

            return true;
        }

        #endregion

        #region Instance Fields

        protected MazeGameState _gameState;
        /// <summary>
        /// Seconds spent in the current state; reset by `SetState` and read by the timed states.
        /// </summary>
        protected Single _currStateTime;
        protected Int32 _totalMatches;
        protected Int32 _currMatches;
        protected String _successJingle;

        protected World _world;
        protected Maze _maze;

        protected float _mazeScale;

        protected Vector2 _endPosition;
        protected List<Vector2> _specialPositions;
        protected Vector2 _startPosition;
        /// <summary>
        /// Where the Starting glide begins; set to the ball's last position when it falls into a
        /// special position.
        /// </summary>
        protected Vector2 _farPosition;

        protected Vector2 _objectPrevPosition;
        protected Single _movementAngle;
        protected MazeObject _object;
        protected Vector2 _mazeOffset;

        protected Single _objectRadius;
        protected Single _goalDistanceTol;

        protected Vector2 _viewportSize;

        protected CanvasPanel _canvasPanel;

        protected String _objectSprite;
        protected String _goalSprite;
        protected Single _goalSpriteAngle;
        protected XTexture2D _goalTexture;

        /// <summary>
        /// Extra size factor on the ball, goal and marker; it grows to 2 during Starting and is set
        /// back to 1 on entering Playing.
        /// </summary>
        protected Single _effectScale;
        protected Single _goalScale;
        protected Boolean _doEndParticles;

        protected List<MazeTrace> _traces;

        protected Color _traceColor;

        /// <summary>
        /// Spacing between traces in viewport units; also selects the sound interval in
        /// `UpdateTraces`.
        /// </summary>
        protected Single _foot;
        protected Int32 _forwardStepCount;
        protected Int32 _reverseStepCount;

        protected String _reverseSound;
        protected String _forwardSound;

        /// <summary>
        /// Filtered accelerometer value carried between frames for smoothing.
        /// </summary>
        protected Vector3 _deviceAcceleration;

        protected Boolean _invertAccelerometerValues;
        protected Boolean _isAccelerometerReady;

        protected Boolean _hasGoalMarker;
        protected String _goalMarkerSprite;

        protected Boolean _showEdges;

        protected Vector2 _debugViewOffset;
        protected DebugView2D _debug;

        #endregion

        #endregion
    }

    /// <summary>
    /// Concrete maze stage with no behavior of its own beyond `RootStage206`.
    /// </summary>
    public class RootStage2061 : RootStage206
    {
        #region Instance Methods

        public RootStage2061(GameDirector director)
            : base(director)
        {
        }

        #endregion
    }
}
