/*
 * Runs a maze mini-game in which one or more balls are moved through a maze, by tilting the device
 * or by dragging with the pointer, until each ball sits on its own goal. The balls are dynamic
 * Farseer circles that collide with static edge bodies built from the maze polylines and the
 * screen border. The calls go in this order: PreLoad fills per-ball lists that share one index,
 * Load creates the textures and bodies and hooks the canvas renderer, and Update then runs each
 * frame. Update drives a state machine through Begin, Starting, Playing, ReachingEnd, Ending and
 * Ended, and Ended raises Victory. Layout positions are kept in reference units and are mapped to
 * pixels by FromSimToViewport and FromViewportToSim.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Media;
using GalveVel.Core.Logic;
using GalveVel.Core.Input;
using GalveVel.Core.Render;
using GalveVel.Core.View;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using FarseerPhysics.DebugViews;
using GalveVel.Core.Helpers;
using Microsoft.Devices.Sensors;
using GalveVel.Core;
using GalveVel.Core.UI;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input.Touch;

namespace GalveVel.Kids.Logic
{
	/// <summary>
	/// Position, sprite and trace lists share one index per ball. PreLoad must run before Load, and
	/// Load before Update or rendering, because Load creates the bodies those methods read.
	/// </summary>
	public class SimpleMazes
	{

		//Audio
		protected AudioHandler _audio;

		//SteapCounter
		protected int _forwardStepCount;
		/// <summary>
		/// UpdateTraces increments these counters for each trace node it adds or removes. When a
		/// counter passes the step threshold, the matching sound plays and the counter returns to
		/// zero.
		/// </summary>
		protected int _reverseStepCount;
		protected string _reverseSound;
		protected string _forwardSound;

		//Victory sound and particle
		string _successJingle;
		/// <summary>
		/// The arrive sound plays on every entry into Begin, which includes restarts after a trap.
		/// The hole sound plays each frame that a ball is inside a trap's tolerance.
		/// </summary>
		string _arriveSound;
		string _holeSound;

		/// <summary>
		/// Seconds spent in the current state. SetState sets it to zero and Update adds each
		/// frame's elapsed time, so the state animations are timed from their own start.
		/// </summary>
		protected float _currStateTime ;

		protected int _totalMatches;
		protected int _currMatches;

		protected AudioHandler Audio { get { return _audio; } }
		protected ParticleHandler Particle { get { return _particle; } }

		protected String SuccessJingle { get { return _successJingle; } set { _successJingle = value; } }
		protected String ArriveSound { get { return _arriveSound; } set { _arriveSound = value; } }

		protected String HoleSound { get { return _holeSound; } set { _holeSound = value; } }

		protected String ForwardSound { get { return _forwardSound; } set { _forwardSound = value; } }
		protected String ReverseSound { get { return _reverseSound; } set { _reverseSound = value; } }



        //Particle
        protected ParticleHandler _particle;
        private string _particle1;
        private string _particle2;



		//Screen and input
		protected bool _isLandscape;

		/// <summary>
		/// A low-pass filtered accelerometer reading. Each Playing frame moves it 20% of the way
		/// toward the new sample.
		/// </summary>
		protected Vector3 _deviceAcceleration;
		/// <summary>
		/// Set when the window was LandscapeRight at the time UseAccelerometer ran. It flips the
		/// sign of every reading so that tilt directions match the screen.
		/// </summary>
		protected bool _invertAccelerometerValues;
		/// <summary>
		/// Resume sets this only after a successful Start. While it is false, Playing uses pointer
		/// dragging instead of tilt.
		/// </summary>
		protected bool _isAccelerometerReady;
		private bool _usingAccelerometer;
		/// <summary>
		/// The supported orientations saved by UseAccelerometer, which Close restores.
		/// </summary>
		protected DisplayOrientation _displayOrientation;

		protected String ParticleEffect1 { get { return _particle1; } set { _particle1 = value; } }
		protected String ParticleEffect2 { get { return _particle2; } set { _particle2 = value; } }
		protected Boolean IsLandscape { get { return _isLandscape; } set { _isLandscape = value; } }



		//Maze members
		public event EventHandler<EventArgs> Victory;

		/// <summary>
		/// Change this only through SetState, so that the state timer and the per-state setup run.
		/// </summary>
		protected MazeGameState _gameState;

		/// <summary>
		/// Seconds the Ended state waits before it raises Victory.
		/// </summary>
		private float _victoryDelay;
		/// <summary>
		/// Index of the ball being dragged, or -1 when no ball is selected.
		/// </summary>
		private int _selectedObject;

		/// <summary>
		/// The world has zero gravity. Balls move only through tilt force, drag velocity or
		/// position changes written by the state animations.
		/// </summary>
		private World _world;
		protected MazeGeometry _maze;
		/// <summary>
		/// Reference units are multiplied by this value before conversion to simulation units, and
		/// divided by it on the way back.
		/// </summary>
		protected float _mazeScale;

		protected List<Vector2> _endPositionList;
		protected List<Vector2> _specialPositions;
		protected List<Vector2> _startPositionList;
		/// <summary>
		/// The point each ball glides in from during Starting. A trap overwrites it with the ball's
		/// current position, so the restart animation begins where the ball fell.
		/// </summary>
		protected List<Vector2> _farPositionList;
		/// <summary>
		/// Each ball's viewport position on the previous frame. It is the start of the segment that
		/// becomes trace points.
		/// </summary>
		protected List<Vector2> _objectPrevPositionList;

		protected float _movementAngle;

		protected List<MazeObject> _objectList;

		/// <summary>
		/// Added in reference units after the maze scale is removed, which shifts the whole maze on
		/// screen.
		/// </summary>
		protected Vector2 _mazeOffset;
		protected float _objectRadius;
		/// <summary>
		/// Both tolerances are compared with distances in simulation units.
		/// </summary>
		protected float _goalDistanceTol;
		protected float _trapDistanceTol;

		protected string _mazeImage;
		protected Vector2 _mazeImagePosition;
		protected float _mazeImageScale;

		/// <summary>
		/// Pixels per reference unit. It scales drawing and the distance checks between trace
		/// nodes.
		/// </summary>
		protected float _displayScaleFactor;
		/// <summary>
		/// Twice the viewport center, which equals the viewport size when the bounds start at the
		/// origin.
		/// </summary>
		protected Vector2 _viewportSize;

		protected CanvasPanel _canvasPanel;

		protected List<string> _objectSpriteList;
		protected List<string> _goalSpriteList;
		protected float _goalSpriteAngle;
		/// <summary>
		/// Holds a null entry where the goal sprite name is empty. The renderer skips those
		/// entries.
		/// </summary>
		protected List<XTexture2D> _goalTextureList;

		/// <summary>
		/// During Starting this equals sin(πk)+1, so it rises from 1 to 2 at k = 0.5 and falls back
		/// to 1. Entering Playing fixes it at 1.
		/// </summary>
		protected float _effectScale;
		protected float _goalScale;
		private float _holeScale;

		private List<string> _specialSprites;
		private List<GameEntity> _entities;

		/// <summary>
		/// One trace list per ball. Each node links to the previous node through father and to the
		/// next through child, and backtracking walks this chain.
		/// </summary>
		protected List<List<MazeTrace>> _tracesList;
		protected Color _traceColor;
		/// <summary>
		/// Minimum spacing between trace nodes, in reference units. It also selects the step-sound
		/// threshold.
		/// </summary>
		protected float _foot;

		//Goal
		protected bool _hasGoalMarker;
		protected string _goalMarkerSprite;


		//debug
		private bool _showEdges;
		public bool ShowEdges { get{ return _showEdges;} }

		/// <summary>
		/// The debug view is translated by this offset times the display scale.
		/// </summary>
		protected Vector2 _debugViewOffset;

		protected DebugView2D _debug;

		/// <summary>
		/// When set, entering Ending spawns the two edge particles and the end particle.
		/// </summary>
		private bool _doEndParticles;
		public bool DoEndParticles { get { return _doEndParticles; } set { _doEndParticles = value; } }
        private string _endParticle;
        public string EndParticle { get { return _endParticle; } set { _endParticle = value; } }
        private Vector2 _endParticlePosition;
        public Vector2 EndParticlePosition { get { return _endParticlePosition; } set { _endParticlePosition = value; } }


		/// <summary>
		/// Stays null unless UseAccelerometer runs, and then Resume, Suspend and Close skip the
		/// sensor.
		/// </summary>
		Accelerometer _accelerometer;

		/// <summary>
		/// Sets defaults, most of which PreLoad replaces. GameContext.Current must already have a
		/// viewport, because the viewport size is read here.
		/// </summary>
		public SimpleMazes()
		{
			_maze = new MazeGeometry();

			_world = new World(Vector2.Zero);

			_objectList = new List< MazeObject >();

			_farPositionList = new List< Vector2 >();

			_startPositionList = new List< Vector2 >();

			_endPositionList = new List< Vector2 >();

			_objectSpriteList = new List< string >();

			_goalSpriteList = new List< string >();

			_goalTextureList = new List< XTexture2D >();

			_objectPrevPositionList = new List<Vector2>();

			_tracesList = new List<List<MazeTrace>>();

			_debug = new DebugView2D(_world);

			_specialPositions = new List<Vector2>();
			
			_viewportSize = GameContext.Current.Viewport.Bounds.Center.ToVector2() * 2.0f;

			DoEndParticles = false;

			_gameState = MazeGameState.Begin;

			_mazeScale = 0.5847f;

			_hasGoalMarker = true;
			_goalMarkerSprite = "206_spotRed";

			_goalDistanceTol = 0.2f;

			_traceColor = Color.Red;

			_usingAccelerometer = false;

			_victoryDelay = 0;

			_selectedObject = -1;
		}

		/// <summary>
		/// Each descriptor appends one entry to every per-ball list so that the indices stay
		/// aligned. The maze, the trap lists and the entities are taken by reference from the
		/// parameters.
		/// </summary>
		public void PreLoad(SimpleMazeParameters parameters)
		{
			foreach (SimpleMazeSinglePathDescriptor path in parameters.Objects)
			{
				MazeObject m = new MazeObject();
				m.Scale = parameters.ObjectScale;
				m.CollisionSoundName = path.CollisionSoundName;
				m.CollisionParticleName = path.CollisionParticleName;

				_objectList.Add(m);
				_farPositionList.Add(path.FarPosition);
				_startPositionList.Add(path.ObjectPosition);
				_endPositionList.Add(path.GoalPosition);
				_objectSpriteList.Add(path.ObjectSprite);
				_goalSpriteList.Add(path.GoalSprite);
				_tracesList.Add(new List<MazeTrace>());
			}

			_usingAccelerometer = parameters.UsingAccelerometer;

			_objectRadius = parameters.ObjectRadius;

			_holeScale = parameters.HoleScale;

			_goalScale = parameters.GoalScale;

			_goalDistanceTol = parameters.GoalDistanceTol;

			_trapDistanceTol = parameters.TrapDistanceTol;

			_traceColor = parameters.TraceColor;

			_foot = parameters.Foot;

			_mazeScale = parameters.MazeScale;
			
			_mazeOffset = parameters.MazeOffset;
			
			_specialPositions = parameters.SpecialPositions;

			_specialSprites = parameters.SpecialSprites;

			// This replaces the geometry created in the constructor, so LoadFromString must be
			// called after PreLoad to have any effect.
			_maze = parameters.Maze;

			DoEndParticles = parameters.DoEndParticles;
			EndParticle = parameters.EndParticle;
			EndParticlePosition = parameters.EndParticlePosition;

			_mazeImage = parameters.MazeImage;
			_mazeImagePosition = parameters.MazeImagePosition;
			_mazeImageScale = parameters.MazeImageScale;

			_hasGoalMarker = parameters.HasGoalMarker;

			_entities = parameters.Entities;

			_victoryDelay = parameters.VictoryDelay;

			//count Steps
			_forwardStepCount = parameters.ForwardStepCount;
			_reverseStepCount = parameters.ReverseStepCount;
			_forwardSound = parameters.ForwardSound;
			_reverseSound = parameters.ReverseSound;

			// The renderer reads _specialPositions at each sprite index, so the two lists must
			// have matching lengths.
			if (_specialSprites != null && _specialPositions != null && _specialSprites.Count != _specialPositions.Count)
				throw new ArgumentException("specialPositions and specialSprites must have the same length");

			// This only acquires the sensor and locks the orientation. Resume must still start it.
			if (_usingAccelerometer)
			{
				UseAccelerometer();
			}
		}

		/// <summary>
		/// Balls are given a density of 5, but their mass is then forced to 1. Category Cat2
		/// collides only with Cat1, which the maze walls use, so balls pass through one another.
		/// Bullet mode guards against tunnelling through thin edges at speed.
		/// </summary>
		public void Load(float displayScaleFactor, UserInterface UI, AudioHandler audio, ParticleHandler particle)
		{
			//Audio
			_audio = audio;
			_particle = particle;

			_displayScaleFactor = displayScaleFactor;

			_canvasPanel = new CanvasPanel();
			_canvasPanel.ID = "SimpleMazesCanvasPanel";
			_canvasPanel.Render += CanvasPanel_Render;
			UI.Controls.Add(_canvasPanel);


			if (_objectList != null && _objectList.Count > 0)
			{
				int i = 0;
				foreach (MazeObject o in _objectList)
				{
					o.Texture = GameContext.Current.Resources.GetXTexture(_objectSpriteList[i]);

					o.Body = BodyFactory.CreateCircle(_world, _objectRadius, 5.0f, new Vector2(0, 0));
					 
					o.Body.BodyType = BodyType.Dynamic;
					o.Body.SleepingAllowed = false;
					o.Body.CollidesWith = Category.Cat1;
					o.Body.CollisionCategories = Category.Cat2;
					o.Body.Mass = 1.0f;
					o.Body.Position = ConvertUnits.ToSimUnits(_startPositionList[i]);
					o.Body.IsBullet = true;
					o.Body.LinearDamping = 1.0f;
					o.Body.OnCollision += Body_OnCollision;

					// Seeds the previous positions, so the trace index lines up with the ball
					// index.
					_objectPrevPositionList.Add(FromSimToViewport(o.Body.Position));

					i++;
				}
			}

			if (_goalSpriteList != null && _goalSpriteList.Count > 0)
			{
				foreach (string goalSprite in _goalSpriteList)
				{
					_goalTextureList.Add(string.IsNullOrEmpty(goalSprite) ? null : GameContext.Current.Resources.GetXTexture(goalSprite));


				}
			}

			// A polyline with n points becomes n−1 edge bodies. For example, 4 points give 3
			// segments.
			foreach (MazePolyline line in _maze.Lines)
			{
				for (int i = 0; i < line.Points.Count - 1; i++)
				{
					
					Body b = BodyFactory.CreateEdge(_world, ConvertUnits.ToSimUnits(line.Points[i]), ConvertUnits.ToSimUnits(line.Points[i + 1]));
					b.CollisionCategories = Category.Cat1;
					b.CollidesWith = Category.Cat2;
				}
			}

			{
				// Four edges around the viewport, in simulation coordinates, keep the balls on
				// screen. They keep the default collision categories.
				Vector2 pos1 = FromViewportToSim( new Vector2(0, 0));
				Vector2 pos2 = FromViewportToSim(_viewportSize);
				BodyFactory.CreateEdge(_world, pos1, new Vector2(pos2.X, pos1.Y));
				BodyFactory.CreateEdge(_world, new Vector2(pos2.X, pos1.Y), pos2);
				BodyFactory.CreateEdge(_world, pos2, new Vector2(pos1.X, pos2.Y));
				BodyFactory.CreateEdge(_world, new Vector2(pos1.X, pos2.Y), pos1);
			}
		}

		/// <summary>
		/// Locks the screen to its current orientation so the tilt axes cannot change mid-game. The
		/// previous setting is kept for Close.
		/// </summary>
		public void UseAccelerometer()
		{
			_accelerometer = GameContext.Current.Input.Accelerometer;

			GraphicsDeviceManager graphics = (GraphicsDeviceManager)GameContext.Current.Game.Services.GetService(typeof(IGraphicsDeviceManager));

			// Store the display orientation so it can be restored when the screen is no longer active.
			_displayOrientation = graphics.SupportedOrientations;

			_invertAccelerometerValues = GameContext.Current.Game.Window.CurrentOrientation == DisplayOrientation.LandscapeRight;

			// Restrict to the current display orientation.
			graphics.SupportedOrientations = GameContext.Current.Game.Window.CurrentOrientation;

		}

		public void HandleInput(InputController input)
		{
		}
		
		/// <summary>
		/// The world steps before the state logic, so each state reads positions that are already
		/// updated for this frame.
		/// </summary>
		public void Update(GameTime gameTime)
		{
			float deltaTime = (float) gameTime.ElapsedGameTime.TotalSeconds;

			_world.Step(deltaTime);

			_currStateTime += deltaTime;

			//Update maze game logic
			switch (_gameState)
			{
				// Begin lasts a single frame. It stops the balls, plays the arrive sound and moves
				// on to Starting.
				case MazeGameState.Begin:
					
					if (_objectList != null && _objectList.Count > 0)
					{
						foreach (MazeObject o in _objectList)
						{
							o.Body.ResetDynamics();
						}
					}

					Audio.Play(_arriveSound);

					SetState(MazeGameState.Starting);

					break;

				case MazeGameState.Starting:
					{
						// k is the state time divided by 1.8 s. For example, at 0.9 s k = 0.5,
						// each ball is halfway from its far point to its start and the scale is 2.
						// The angle makes two full sine wobbles over the glide, and the state
						// leaves once k exceeds 1.
						float m = 1.8f;

						float k = _currStateTime / m;

						_effectScale = (float)System.Math.Sin(Math.PI * k) + 1.0f;

						if (_objectList != null && _objectList.Count > 0)
						{
							int c = 0;
							foreach (MazeObject o in _objectList)
							{
								o.Body.Position = ConvertUnits.ToSimUnits(_farPositionList[c] + (_startPositionList[c] - _farPositionList[c]) * k);
								o.Angle = o.StartAngle + (float)System.Math.Sin(k * 2 * MathHelper.TwoPi);
								
								c++;
							}
						}
						
						if (k > 1.0f)
						{
							SetState(MazeGameState.Playing);
						}
					}
					break;

				case MazeGameState.Playing:
					
					// The filtered reading's Y and X are swapped into the force vector, and the
					// result is scaled by 15. Every ball gets the same force.
					if (_isAccelerometerReady)
					{
						Vector3 dacc = Vector3.Zero;

						dacc = GameContext.Current.Input.Acceleration * (_invertAccelerometerValues ? -1.0f : 1.0f);

						_deviceAcceleration += (dacc - _deviceAcceleration) * 0.2f;

						Vector2 accelerationForce = new Vector2(_deviceAcceleration.Y, _deviceAcceleration.X);

						if (_objectList != null && _objectList.Count > 0)
						{
							foreach (MazeObject o in _objectList)
							{
								o.Body.ApplyForce(accelerationForce * 15.0f);
							}
						}
					}
					else if (GameContext.Current.Input.IsButtonDown(MouseButton.LeftButton))
					{
						if (_objectList != null && _objectList.Count > 0)
						{
							float mind = float.PositiveInfinity;
							int m = 0;
							int mindindex = -1;
						    // When no ball is selected, the nearest ball within 0.5 simulation
						    // units of the cursor is picked. A ball only counts if it is the
						    // nearest so far, so a farther ball cannot win.
						    Vector2 simPos = FromViewportToSim(GameContext.Current.Input.CursorPosition);
						    foreach (MazeObject o in _objectList)
						    {
						        Vector2 diff = simPos - o.Body.Position;
						        float dist = diff.Length();
						        if (dist < mind)
						        {
						            mind = dist;
									if (_selectedObject == -1 && dist < 0.5f) mindindex = m;
						        }
						        m++;
						    }

							if (_selectedObject == -1) _selectedObject = mindindex;
						    // All balls are stopped each frame. Only the dragged ball then gets a
						    // velocity toward the cursor of 30 times the distance, for example a
						    // distance of 0.2 gives a speed of 6. Outside the range 0.01 to 0.7
						    // the ball stays stopped.
						    if(_selectedObject != -1)
						    {
						        foreach (MazeObject o in _objectList)
						        {
						            o.Body.ResetDynamics();
						        }

						        Vector2 diff = simPos - _objectList[_selectedObject].Body.Position;
						        float dist = diff.Length();
						        if (dist > 0.01f && dist < 0.7f)
						        {
						            diff.Normalize();
						            _objectList[_selectedObject].Body.LinearVelocity = diff * 30 * dist;
						        }
						    }
						}
					}
					else
					{
						// Releasing the button clears the selection and stops every ball, so
						// without tilt the balls move only while dragged.
						_selectedObject = -1;
						if (_objectList != null && _objectList.Count > 0)
						{
							foreach (MazeObject o in _objectList)
							{
								o.Body.ResetDynamics();
							}
						}
					}

					if (_objectPrevPositionList != null && _objectPrevPositionList.Count > 0)
					{
						for (int i = 0; i < _objectPrevPositionList.Count; i++)
						{
							Vector2 newStep = FromSimToViewport(_objectList[i].Body.Position);

							// The segment from the last position to the new one is split into
							// points spaced _foot/2 apart. This way fast moves still leave evenly
							// spaced traces.
							UpdateTraces(MathCommon.DiscretePointInterpolation(_objectPrevPositionList[i], newStep, _foot / 2.0f), i);

							_objectPrevPositionList[i] = FromSimToViewport(_objectList[i].Body.Position);

						}

					}
					

					//check if all balls are arrived in works fine

					if (_objectList != null && _objectList.Count > 0)
					{
						int i = 0;
						// arrived stays true only if every ball is within the goal tolerance. Each
						// ball that is in range is frozen as Static immediately, so it stays on
						// its goal while the others are still moving.
						Boolean arrived = true;
						foreach (MazeObject o in _objectList)
						{
							Vector2 diff = o.Body.Position - ConvertUnits.ToSimUnits(_endPositionList[i]);
							if (diff.Length() > _goalDistanceTol)
							{
								arrived = false;
							}
							else
							{
								o.Body.ResetDynamics();
								o.Body.BodyType = BodyType.Static;
							}
							i++;
						}

						//Check arrived
						if (arrived == true)
						{
							SetState(MazeGameState.ReachingEnd);
						}
					}


					//check holes position and distance from objects
					if (_specialPositions != null)
					{
						// If any ball comes within the trap tolerance of any trap, every ball
						// becomes Dynamic again and the game returns to Begin. The far positions
						// become the current positions, so Starting glides each ball back to its
						// start. Repeated SetState calls for other traps in the same frame return
						// early.
						foreach (Vector2 holePos in _specialPositions)
						{
						
							if (_objectList != null && _objectList.Count > 0)
							{
								int i = 0;
								Boolean resetObjects = false;
							    foreach (MazeObject o in _objectList)
							    {
							        //check distance
							        if ((o.Body.Position - ConvertUnits.ToSimUnits(holePos)).Length() < _trapDistanceTol)
							        {
							        	resetObjects = true;

										Audio.Play(_holeSound);
							    	}
							        i++;
							    }

							    if (resetObjects == true)
							    {
									foreach (MazeObject o in _objectList)
							        {
							          o.Body.BodyType = BodyType.Dynamic;
							        }
							        SetState(MazeGameState.Begin);

									for(int j = 0;j<_farPositionList.Count;j++)
									{
										_farPositionList[j] = ConvertUnits.ToReferenceUnits(_objectList[j].Body.Position);
									}
							    }
							}
						
						}
					}

					break;


				// A virtual hook. The base version moves straight to Ending.
				case MazeGameState.ReachingEnd:

					WhenReachingEnd();

					break;

				case MazeGameState.Ending:
					{
						// k uses 1.1 s but the state ends after 0.5 s. The rotation therefore
						// reaches about sin(0.455·π/2) ≈ 0.66 radians at most.
						float m = 1.1f;

						float k = _currStateTime / m;

						if (_objectList != null && _objectList.Count > 0)
						{
							foreach (MazeObject o in _objectList)
							{
								o.Angle = o.StartAngle + (float)System.Math.Sin(k * Math.PI / 2f);								
							}
						}

						if (_currStateTime > 0.5f)
						{
							SetState(MazeGameState.Ended);
						}
					}
					break;

				case MazeGameState.Ended:
					{

						// Runs every frame after the delay. OnVictory clears its handlers, so
						// later frames only clear particles again.
						if (_currStateTime > _victoryDelay)
						{

							OnVictory();
							Particle.ClearAll(); // remove any particle leftover
						}
					}
					break;

			}

			// Entities update every frame, whatever the state.
			if (_entities != null)
			{
				foreach (GameEntity ge in _entities)
				{
					ge.Update(gameTime);
				}
			}

		}

		/// <summary>
		/// Load builds walls from this geometry, so call this after PreLoad and before Load.
		/// </summary>
		public void LoadFromString(float scale, bool rotatedCCW, string maze)
		{
			_maze.LoadFromString(scale, rotatedCCW, maze);
		}

		/// <summary>
		/// Sets the ready flag only if Start succeeds. If Start throws, Playing falls back to drag
		/// input.
		/// </summary>
		public void Resume()
		{
			if (_accelerometer != null && !_isAccelerometerReady)
			{
				try
				{
					_accelerometer.Start();
					_isAccelerometerReady = true;
				}
				catch
				{
					// Event if start throws an exception, the accelerometer may deliver zeroes.
					_isAccelerometerReady = false;
				}
			}
		}

		public void Suspend()
		{
			if (_accelerometer != null && _isAccelerometerReady)
			{
				try
				{
					_accelerometer.Stop();
					_isAccelerometerReady = false;
				}
				catch
				{
					// Even if Stop throws an exception, the accelerometer is probably stopped.
					_isAccelerometerReady = false;
				}
			}
		}

		/// <summary>
		/// Restores the orientations saved by UseAccelerometer, stops the sensor if it is running,
		/// then toggles the screen lock.
		/// </summary>
		public void Close()
		{
			GraphicsDeviceManager graphics = (GraphicsDeviceManager)GameContext.Current.Game.Services.GetService(typeof(IGraphicsDeviceManager));

			graphics.SupportedOrientations = _displayOrientation;

			if (_accelerometer != null && _isAccelerometerReady)
			{
				try
				{
					_accelerometer.Stop();
					_isAccelerometerReady = false;
				}
				catch (Exception)
				{
					// never mind
					_isAccelerometerReady = false;
				}
			}

			GameContext.Current.ToggleScreenLock();
		}

		/// <summary>
		/// Subclasses can override this to delay or decorate arrival. Ending must eventually be
		/// reached for Victory to fire.
		/// </summary>
		protected virtual void WhenReachingEnd()
		{
			SetState(MazeGameState.Ending);
		}

		/// <summary>
		/// Returns early when the state is unchanged, so repeated calls do not restart the state
		/// timer.
		/// </summary>
		protected void SetState(MazeGameState gameState)
		{
			if (gameState == _gameState)
				return;

			_currStateTime = 0;

			_gameState = gameState;

			switch (_gameState)
			{
				case MazeGameState.Playing:
					_effectScale = 1.0f;
					// Resets the previous positions so that the jump from the Starting animation
					// does not become one long trace segment.
					for (int i = 0; i < _objectPrevPositionList.Count; i++)
						_objectPrevPositionList[i] = FromSimToViewport(_objectList[i].Body.Position);
					break;

				case MazeGameState.Ending:

					if (DoEndParticles == true)
					{
						Vector2 cameFrom;
						Vector2 goingTo;
						if (IsLandscape)
						{
							 goingTo = new Vector2(-50, 150);
							 cameFrom = new Vector2(GameContext.Current.Viewport.Width+50 , 150);
						}
						else
						{
							cameFrom =  new Vector2(150, -50);
							goingTo = new Vector2(150, GameContext.Current.Viewport.Height);
						}

						Particle.Spawn(_particle1, cameFrom, (float)-Math.PI);
						Particle.Spawn(_particle2, goingTo, 0);
						Particle.Spawn(_endParticle, _endParticlePosition, 0);
					}

					break;
			}
		}

		/// <summary>
		/// A point is added only if it is at least _foot away from every node already in this
		/// ball's trace. The step threshold is 5 when _foot &gt; 24, 6 when 17 &lt; _foot ≤ 24, and
		/// 7 otherwise.
		/// </summary>
		private void UpdateTraces( Vector2[] newSteps ,int i)
		{
			List<MazeTrace> traces = _tracesList[i];

			foreach ( Vector2 newStep in newSteps)
			{
				// check distance from all the traces, and add the trace only if far enough from all the other traces
				Boolean addTrace = true;
				foreach (MazeTrace singleTrace in traces)
				{
					Vector2 dist = newStep - singleTrace.Position;
					if ((dist.Length() / _displayScaleFactor) < _foot)
					{
						addTrace = false;
						break;
					}
				}

				//steps count
				int stepCount = _foot > 17 ? _foot > 24 ? 5 : 6 : 7 ;

				if (addTrace == true)
				{
					_forwardStepCount++;

					if (_forwardStepCount > stepCount)//step sound
					{
						Audio.Play(_forwardSound);
						_forwardStepCount = 0;
					}

					MazeTrace newTrace = new MazeTrace();
					newTrace.Position = newStep;

					if (traces.Count > 0)
					{
						newTrace.father = traces[traces.Count - 1];
						newTrace.father.child = newTrace;
					}
					traces.Add(newTrace);
				}

				//		if new trace is near and different from any trace, while the body steps back,
				// remove the nodes if the body is (distance) away from the last node				

				MazeTrace lastTrace = traces[traces.Count - 1];
				List<MazeTrace> tracesToRemove = new List<MazeTrace>();
				for (; lastTrace != null && (lastTrace.Position - newStep).Length() / _displayScaleFactor > _foot; lastTrace = lastTrace.father)
				{
					lastTrace.child = null;
					tracesToRemove.Add(lastTrace);
					_reverseStepCount++;
				}
				
				if (_reverseStepCount > stepCount)
				{
					Audio.Play(_reverseSound);
					_reverseStepCount = 0;
				}

				foreach (MazeTrace rem in tracesToRemove)
				{
					traces.Remove(rem);
				}

			}
		}

		/// <summary>
		/// The mapping is viewport center, then display scale, then maze offset, then maze scale,
		/// then simulation units, and FromSimToViewport reverses it. For example, with center
		/// (400,240), display scale 1, offset 0 and maze scale 0.5, the pixel (500,240) becomes
		/// reference (50,0).
		/// </summary>
		public Vector2 FromViewportToSim(Vector2 v)
		{
			v = (v - GameContext.Current.Viewport.Bounds.Center.ToVector2()) / _displayScaleFactor - _mazeOffset;

			return ConvertUnits.ToSimUnits(v * _mazeScale);
		}

		public Vector2 FromSimToViewport(Vector2 v)
		{
			v = (ConvertUnits.ToReferenceUnits(v / _mazeScale) + _mazeOffset);

			return v * _displayScaleFactor + GameContext.Current.Viewport.Bounds.Center.ToVector2();
		}

		/// <summary>
		/// Called on every collision reported for a ball body, after any sound or particle has been
		/// handled.
		/// </summary>
		protected virtual void BodyBounce()
		{
		}

		private void CanvasPanel_Render(object sender, CanvasRenderEventArgs e)
		{
			// Entities are drawn at depth 0.5 less 0.01 per entity and the maze image at 0.4.
			// Later layers take their depth from LayerDepth.GetAdjacentZ.
			float z = 0.5f;

			if (_entities != null && _entities.Count > 0)
			{
				int i = 0;
				foreach (GameEntity ge in _entities)
				{
					ge.Draw(e.SpriteBatch, FromSimToViewport(ConvertUnits.ToSimUnits(ge.Position)), ge.ScaleXY * ge.Scale * _displayScaleFactor, ge.Angle, z -  i * 0.01f);
					i++;
				}
			}
			z = 0.4f;

			if (_mazeImage != null && _mazeImage != "")
			{
				XTexture2D  tex = GameContext.Current.Resources.GetXTexture(_mazeImage);

				e.SpriteBatch.Draw(tex.Texture2D, FromSimToViewport(ConvertUnits.ToSimUnits(_mazeImagePosition)), tex.Rectangle, Color.White,
				0.0f, tex.Center, _displayScaleFactor * _mazeImageScale,
				SpriteEffects.None, z);
				
			}

			z = LayerDepth.GetAdjacentZ(z, AdjacentDepth.Back);
			
			if (_traceColor != null && _tracesList.Count > 0)
			{
				foreach (List<MazeTrace> tracesList in _tracesList)
				{
					foreach (MazeTrace t in tracesList)
					{
						e.SpriteBatch.DrawCircle(t.Position, 6 * _displayScaleFactor, _traceColor * 0.85f, z + 0.001f);
					}
				}
			}
			z = LayerDepth.GetAdjacentZ(z, AdjacentDepth.Back);

			if (_specialSprites != null)
			{
				for (int i = 0; i < _specialSprites.Count; i++)
				{
					XTexture2D goalTexture = GameContext.Current.Resources.GetXTexture(_specialSprites[i]);

				      e.SpriteBatch.Draw(goalTexture.Texture2D, FromSimToViewport(ConvertUnits.ToSimUnits(_specialPositions[i])), goalTexture.Rectangle, Color.White,
					  0.0f, goalTexture.Center, _displayScaleFactor * _holeScale,
					  SpriteEffects.None, z);
				}
			}

			if (_objectList != null && _objectList.Count > 0)
			{
				foreach (MazeObject o in _objectList)
				{
					e.SpriteBatch.Draw(o.Texture.Texture2D, FromSimToViewport(o.Body.Position), o.Texture.Rectangle, Color.White,
					o.Angle, o.Texture.Center, _displayScaleFactor * o.Scale * _effectScale,
					SpriteEffects.None, z);

				}
			}

			if (_hasGoalMarker)
			{
				// Alpha follows (sin(5t)+1)/2, so the goal markers blink between transparent and
				// opaque. That value is then multiplied by 0.8.
				Color goalMarkerColor = Color.White * (((float) Math.Sin(GameContext.Current.GameTime.TotalGameTime.TotalSeconds * 5) + 1.0f) / 2f);
				
				for (int i = 0; i < _goalSpriteList.Count; i++)
				{
					if (_goalTextureList[i] == null)
						continue;
					e.SpriteBatch.Draw(_goalTextureList[i].Texture2D, FromSimToViewport(ConvertUnits.ToSimUnits(_endPositionList[i])), _goalTextureList[i].Rectangle, goalMarkerColor * 0.8f,
					0.0f, _goalTextureList[i].Center, _displayScaleFactor * _goalScale * _effectScale * 1.9F,
					SpriteEffects.None, LayerDepth.GetAdjacentZ(ref z, AdjacentDepth.Back));
				}
			}

			if (_showEdges)
			{
			    // The height is negated so the y direction of the debug drawing matches the sprite
			    // coordinates.
			    Matrix proj = Matrix.CreateOrthographic(ConvertUnits.ToSimUnits(GameContext.Current.Viewport.Bounds.Width) * _mazeScale / _displayScaleFactor, -ConvertUnits.ToSimUnits(GameContext.Current.Viewport.Bounds.Height) * _mazeScale / _displayScaleFactor, 0.0f, 1.0f);
			    Matrix view = Matrix.Identity;
			    view.Translation = new Vector3(_debugViewOffset.X,_debugViewOffset.Y,0)*_displayScaleFactor;

			    _debug.RenderDebugData(ref proj, ref view, null);
			}
		}

		/// <summary>
		/// Registered only on ball bodies. Returning true lets Farseer resolve every contact.
		/// </summary>
		bool Body_OnCollision(Fixture fixtureA, Fixture fixtureB, FarseerPhysics.Dynamics.Contacts.Contact contact)
		{
			//agisco solo si un fixture è quello dell'oggetto palla che devo animare, quindi di tipo dynamic, non quelli che disegnano il percorso.
			Fixture objectFixture = fixtureA.Body.BodyType == BodyType.Dynamic ? fixtureA : fixtureB;
			float minSpeedForSound = 2.0f;
			// The per-ball loop is skipped entirely when no ball has a collision particle or sound
			// name.
			if (!_objectList.TrueForAll(x => x.CollisionParticleName == "") || !_objectList.TrueForAll(x => x.CollisionSoundName == ""))
			{
				foreach (MazeObject o in _objectList)
				{
					if (o.Body == objectFixture.Body && contact.Manifold.PointCount > 0)
					{


						if (o.CollisionParticleName != "" || o.CollisionSoundName != "")
						{
							Vector2 WorldPoint = Vector2.Zero;
							FarseerPhysics.Common.FixedArray2<Vector2> worldPoints;
							contact.GetWorldManifold(out WorldPoint, out worldPoints);

							// In Farseer, the first out value of GetWorldManifold is the contact
							// normal. The measured speed is therefore the impact component, so
							// sliding along a wall stays below the 2.0 threshold.
							float speed = MathCommon.VectorProjection(objectFixture.Body.LinearVelocity, WorldPoint).Length();

							if (speed > minSpeedForSound)
							{
								//particella
								if (!string.IsNullOrEmpty(o.CollisionParticleName))
								{
									Particle.Spawn(o.CollisionParticleName, FromSimToViewport(o.Body.Position), 0.0f);
								}
								//suono
								if (!string.IsNullOrEmpty(o.CollisionSoundName))
								{
									_audio.Play(o.CollisionSoundName);
								}
							}
						}
					}

				}
			}
			
			
			BodyBounce();
			
			return true;
		}

		/// <summary>
		/// Handlers are cleared after they are invoked, so the frames that follow in Ended do not
		/// raise Victory again.
		/// </summary>
		private void OnVictory()
		{
			if (Victory != null)
			{
				Victory.Invoke(this, EventArgs.Empty);
				
				Victory = null;

			}
		}

	}
}
