/*
 * Runs a sorting game stage in which a package, simulated as a circle in a Farseer physics world,
 * drops into a funnel, rolls along wall edges parsed from a coordinate string, and is routed to a
 * container by a button that switches which door edges are enabled. The derived stage fills the
 * layout fields and _items before calling LoadContent, which builds a shuffled queue of packages;
 * Prepare then builds the walls and the package body and drops the first package. Each Update
 * steps the physics, scores a package once it is within reach of a container, and schedules the
 * next drop one second later. Success is reported half a second after enough packages are sorted
 * correctly.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;

using GalveVel.Core;
using GalveVel.Core.View;
using GalveVel.Core.UI;
using GalveVel.Core.Input;
using GalveVel.Core.Render;
using GalveVel.Core.Helpers;

using GalveVel.Kids.Logic;

using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using FarseerPhysics.DebugViews;

namespace GalveVel.Kids.View
{
	public class RootStage2161 : RootStage216
	{
		protected CanvasPanel _canvas;
		protected DebugView2D _debug;
		protected World _world;
		protected List<ImageFrame> _gears;
		/// <summary>
		/// Angle change per second for each gear, indexed like _gears; it is assigned in
		/// LayoutControls, so Update needs that to have run first and needs at most ten gears.
		/// </summary>
		protected float[] _gearsSpeed;
		protected PushingButton[] _buttons;
		protected ImageFrame _entrance;
		protected List<Item> _items;
		/// <summary>
		/// Packages still to drop, consumed by SpawnItem and refilled with a new shuffle of _items
		/// when empty.
		/// </summary>
		protected Queue<Item> _basket;

        protected Vector2[] _buttonsPos;
        protected Vector2[] _containersFramePos;
        protected string[] _gearsSprite;

		protected int _containersCount;

        protected string _containerSprite;
        protected string _entranceSprite;
        protected string[] _buttonsSprite;

		protected List<ImageFrame> _containers;

        protected Vector2[] _gearsPos;
        protected float _gearsScale;
        protected float _recipientScale;
        protected float _buttonsScale;
        protected float _entranceScale;

		protected float _objectScale;

		protected Label _objectCount;

		/// <summary>
		/// Points that push the package once when it passes close by; their triggered flags are
		/// cleared at each drop.
		/// </summary>
		protected List<ForcePoint> _forcePoints;

		/// <summary>
		/// Becomes true once the package leaves the funnel area; until then it is drawn larger,
		/// unrotated and raised.
		/// </summary>
		protected bool _hasPassedEntrance;

		protected Vector2 _entrancePosition;

		protected bool _itemSelected;
		/// <summary>
		/// Seconds until the next drop; parked at float.MaxValue while a package is in play, so
		/// only docking, which sets it to one second, schedules the next drop.
		/// </summary>
		protected float _waitToSpawnItem;
		protected bool _isCompleted;
		protected float _completedTime;
		protected int _correctItemsCount;
		protected int _totalItemsCount;
		protected int _totalItemsToComplete;

		/// <summary>
		/// Comma-separated polylines of wall segments in reference units, four integers per
		/// segment, parsed by LoadScheme.
		/// </summary>
		protected string _scheme;
		protected float _schemeScale;
		protected Vector2 _schemeOffset;
		protected Vector2 _schemeOffset2;
		protected string _doorsPosition;
		/// <summary>
		/// One pattern per pipe, holding a comma-separated 0 or 1 flag for each of the four doors.
		/// </summary>
		protected string[] _pipeDoors;
		/// <summary>
		/// Container targets in simulation units, in the same order as the container index stored
		/// in each Item.
		/// </summary>
		protected Vector2[] _containersPosition;
		/// <summary>
		/// Wall edges that ActivatePipe switches on or off to route the package.
		/// </summary>
		protected Body[] _doors;

		protected XItem _object;

		public RootStage2161(GameDirector director)
			: base(director)
		{
			_isCompleted = false;
			_completedTime = 0f;

			_totalItemsToComplete = 7;

			_gears = new List<ImageFrame>();

			// Gravity pulls toward positive Y, the direction the package travels from the drop
			// point at Y 0 toward the containers.
			_world = new World(new Vector2(0, 3));

			// ActivatePipe reads all four slots, so LoadScheme has to fill each one from
			// _doorsPosition.
			_doors = new FarseerPhysics.Dynamics.Body[4];

			_schemeScale = 1f;

			// Fixed at three slots, so _containersCount can be at most three.
			_buttons = new PushingButton[3];
			_containersPosition = new Vector2[3];

			_forcePoints = new List<ForcePoint>();

			_containers = new List<ImageFrame>();

			_items = new List<Item>();

			_itemSelected = false;

            _recipientScale = 0.755f;
            _buttonsScale = 0.7f;
            _entranceScale = 0.76f;

			_debug = new DebugView2D(_world);
			_debug.LoadContent(
				GameContext.Current.GraphicsDevice,
				GameContext.Current.Content,
				GameContext.Current.Fonts.DefaultFont);
		}

		// Metodi pubblici

		public override void LoadContent()
		{
			_basket = new Queue<Item>();

			// Enough shuffled rounds of _items to hold twice the goal: with a goal of 7 and 12
			// items, ceil(14 / 12) gives 2 rounds, 24 packages. _items must already be filled
			// here.
			int n = (int)System.Math.Ceiling(_totalItemsToComplete*2f / _items.Count);

			for (int i = 0; i < n; i++)
			{
				// Each round is shuffled separately, so every item appears once per round.
				foreach (Item item in _items.Shuffle())
					_basket.Enqueue(item);
			}
			
			base.LoadContent();
		}

		public override void LoadControls()
		{
			_entrance = new ImageFrame
			{
				ID = "entrance"
			};
			UI.Controls.Add(_entrance);

			// Relies on _containersCount and _gearsSprite having been set by the derived stage.
			for (int i = 0; i < _containersCount; i++)
			{
				ImageFrame container = new ImageFrame
				{
					ID = "container"+i
				};
				_containers.Add(container);
				UI.Controls.Add(container);
			}

			for (int i = 0; i < _containersCount; i++)
			{
				_buttons[i] = new PushingButton();
				// The ID starts with the container index digit, which OnClick parses back to
				// choose the pipe.
				_buttons[i].ID = i + "button";
				_buttons[i].Click += OnClick;
				UI.Controls.Add(_buttons[i]);
			}

			for (int i = 0; i < _gearsSprite.Length; i++)
			{
				ImageFrame gear = new ImageFrame
				{
					ID = "gear" + i
				};
				_gears.Add(gear);
				UI.Controls.Add(gear);
			}

			_canvas = new CanvasPanel
			{
				ID = "Canvas"
			};
			// The package is not a UI control, so the canvas draws it.
			_canvas.Render += Canvas_Render;
			UI.Controls.Add(_canvas);

			_objectCount = new Label()
			{
				ID = "MissionCounter",
				Text = "",
				FontColor = Color.DarkRed,
				FontScale = 1.6f
			};
			UI.Controls.Add(_objectCount);

			base.LoadControls();
		}

		public override void Active()
		{
			// Played under the key backgroundGears so Deactive can pause it.
			Audio.Play("backgroundGears", "216_backgroundIngranaggi");
     
            base.Active();
		}

		public override void Deactive()
		{
			Audio.Pause("backgroundGears");
			base.Deactive();
		}

		public override void Prepare()
		{
			_object = new XItem();
			LoadScheme ();

			SpawnItem();

			base.Prepare();

		}

		public override void Update(GameTime gameTime)
		{
			float dt = (float)gameTime.ElapsedGameTime.TotalSeconds;
			
			_waitToSpawnItem -= dt;

			// Physics runs 1.6 times faster than real time.
			_world.Step(dt * 1.6f);

			for (int i = 0; i < _gears.Count; i++)
			{
				_gears[i].Angle += dt * _gearsSpeed[i];
			}

			// Checked only until completion, so the victory sound plays once.
			if (!_isCompleted && _totalItemsToComplete == _correctItemsCount)
			{
				Audio.Play("216_vittoria");

				_isCompleted = true;
			}

			if (_isCompleted)
				_completedTime += dt;
			
			if (_waitToSpawnItem < 0 && _correctItemsCount < _totalItemsToComplete)
			{
				SpawnItem();
				// Parked so no second drop happens until the current package docks.
				_waitToSpawnItem = float.MaxValue;

				Audio.Play("backgroundGears", "216_backgroundIngranaggi");
			}



			if (!_hasPassedEntrance)
			{
				// Leaving the funnel is judged in simulation units from the drop point at (1.3,
				// 0): falling past Y 0.8 or moving past X 3.5.
				if (_object.body.Position.Y > 0.8f || _object.body.Position.X > 3.5f)
				{
					_hasPassedEntrance = true;

					Audio.Play("216_rimbalzo");
				}
			}
				

			int dock = 0;
			// The counter dock is the container index, so the order of _containersPosition must
			// match Item.container.
			foreach (Vector2 containerPosition in this._containersPosition)
			{
				Vector2 d = containerPosition - _object.body.Position;
				// Any package within 3 simulation units of a container counts as landed there,
				// right or wrong.
				if (d.Length() < 3)
				{
					if (_object.containerIdx == dock)
					{
						Particles.Spawn("MetalBox", FromSimToViewport(_object.body.Position)+new Vector2(0, -20), 0f);
						Audio.Play("216_giusto");

                        _correctItemsCount++;
					}
					else
					{
						Particles.Spawn("Doubt0", FromSimToViewport(_object.body.Position)+new Vector2(0, -20), 0f);
						Audio.Play("216_sbagliato");
					}

					// Moving the body 100 units down takes it out of range of every container, so
					// it is scored only once.
					_object.body.Position += new Vector2(0, 100);

					_totalItemsCount++;

					// Aggiorna il contatore degli oggetti raccolti
					_objectCount.Text = string.Format("{0}/{1}", _correctItemsCount, _totalItemsToComplete);

					_waitToSpawnItem = 1f;
				}
				dock++;
			}

			// Rotation stays locked while the package is above Y 0, so it does not spin in the
			// funnel.
			if (_object.body.Position.Y > 0f)
				_object.body.FixedRotation = false;

			foreach (ForcePoint forcePoint in _forcePoints)
			{
				if (!forcePoint.triggered)
				{
					// Each force point fires at most once per package, when the package comes
					// within one simulation unit of it.
					if ((forcePoint.position - _object.body.Position).Length() < 1f)
					{
						forcePoint.triggered = true;

						_object.body.ApplyForce(forcePoint.force);
					}
				}
			}

			base.Update(gameTime);
		}
			
		/// <summary>
		/// Keyboard tuning: WASD moves _schemeOffset, PageUp and PageDown change _schemeScale,
		/// RightAlt with arrows moves _schemeOffset2 and RightControl with arrows pushes the
		/// package; RightShift multiplies each step by 20.
		/// </summary>
		public override void HandleInput (InputController input) 
		{
			Vector2 dv = new Vector2(0, 0);
			if (input.IsKeyDown (Keys.S))
				dv.Y += 0.02f;
			if (input.IsKeyDown (Keys.W))
				dv.Y -= 0.02f;
			if (input.IsKeyDown (Keys.A))
				dv.X -= 0.02f;
			if (input.IsKeyDown (Keys.D))
				dv.X += 0.02f;
			if (input.IsKeyDown (Keys.RightShift))
				dv *= 20;
			
			// Each frame moves the offset by 0.2 reference units per held key, or 4 with
			// RightShift.
			_schemeOffset = _schemeOffset + dv*10;

			if (input.IsKeyDown (Keys.PageDown))
				_schemeScale += 0.01f;
			if (input.IsKeyDown (Keys.PageUp))
				_schemeScale -= 0.01f;

			if (input.IsKeyDown (Keys.RightAlt)) {
				// Here dv keeps any WASD movement already added and the arrow keys add to it, so
				// with RightShift both multipliers apply.
				if (input.IsKeyDown (Keys.Down))
					dv.Y += 0.02f;
				if (input.IsKeyDown (Keys.Up))
					dv.Y -= 0.02f;
				if (input.IsKeyDown (Keys.Left))
					dv.X -= 0.02f;
				if (input.IsKeyDown (Keys.Right))
					dv.X += 0.02f; 
				if (input.IsKeyDown (Keys.RightShift))
					dv *= 20;
				_schemeOffset2 = _schemeOffset2 + dv;
			} else if (input.IsKeyDown (Keys.RightControl)) {
				// Unlike the RightAlt branch, dv is reset so only the arrow keys count.
				dv = new Vector2 (0, 0);
				if (input.IsKeyDown (Keys.Down))
					dv.Y += 0.02f;
				if (input.IsKeyDown (Keys.Up))
					dv.Y -= 0.02f;
				if (input.IsKeyDown (Keys.Left))
					dv.X -= 0.02f;
				if (input.IsKeyDown (Keys.Right))
					dv.X += 0.02f;
				if (input.IsKeyDown (Keys.RightShift))
					dv *= 20;
				_object.body.ApplyLinearImpulse (dv * 10);
			}
			
			base.HandleInput(input);
			
		}

		public override void Draw(GameTime gameTime)
		{
			base.Draw(gameTime);
		}

		protected override GoalStatus CheckGoalStatus()
		{
			// Success is reported half a second after the goal is reached.
			return _completedTime > 0.5 ? GoalStatus.YouSucceeded : GoalStatus.ContinuePlaying;
		}

		// Metodi privati

		private void SpawnItem()
		{
			Audio.Play("216_cadutaPacco");

			// Refills when the queue runs out, for example after wrong answers use up the initial
			// rounds.
			if (_basket.Count == 0)
			{
				foreach (Item refill in _items.Shuffle())
					_basket.Enqueue(refill);
			}

			Item item = _basket.Dequeue();
			this._object.containerIdx = item.container;
			this._object.scale = this._objectScale;
			this._object.texture = GameContext.Current.Resources.GetXTexture(item.texture);
			// Clears the previous package's motion before moving the body back to the drop point.
			this._object.body.ResetDynamics();
			this._object.body.Position = new Vector2 (1.3f, 0);

			_hasPassedEntrance = false;

			foreach (var forcePoint in _forcePoints)
				forcePoint.triggered = false;

			Particles.Spawn("Spawn2", FromSimToViewport(_object.body.Position) + new Vector2(0, -20), 0f);

			_itemSelected = false;

			// Each new package starts with door pattern 0, the same pattern as the first button.
			ActivatePipe(0);
		}

        protected override void LayoutControls()
		{
            this.AnchorControl<ImageFrame>(this._entrance, "", _entranceScale, 0f, _entrancePosition.X, _entrancePosition.Y, _entranceSprite);

			for (int i = 0; i < _containersCount; i++)
			{
				this.AnchorControl<PushingButton>(this._buttons[i], "", _buttonsScale, 0f, _buttonsPos[i].X, _buttonsPos[i].Y, _buttonsSprite[i]);
			}

			int k = 0;
			foreach (var c in this._containers)
			{
				// k++ sits in the Y argument, so both coordinates read the same entry before k
				// advances.
				this.AnchorControl<ImageFrame>(c, "", _recipientScale, 0f, _containersFramePos[k].X, _containersFramePos[k++].Y, _containerSprite);
			}

            // Ten speeds, one per gear sprite; negative values turn the other way.
            _gearsSpeed = new float[] { 0.8f, 0.3f, 0.9f, -0.9f, 1f, 1f, 1f, 1f, 1f, 1f };

			k = 0;
			foreach (var g in this._gears)
			{
				this.AnchorControl<ImageFrame>(g, "", _gearsScale, 0f, _gearsPos[k].X, _gearsPos[k].Y, _gearsSprite[k++]);
			}

			// -240 * -1 evaluates to 240.
			AnchorControl(_objectCount, 1f, -410, -240 * -1);
			this._objectCount.Text = string.Format("0/{0}", _totalItemsToComplete);

			base.LayoutControls();
		}

		private void ActivatePipe(int doorIdx)
		{
			// For example, pattern "0,1,1,0" enables doors 1 and 2 and disables doors 0 and 3;
			// only spaces at the ends are trimmed, so each flag must match "1" exactly.
			string s = _pipeDoors[doorIdx].Trim(' ');
			string[] segment = s.Split(',');
			for (int i = 0; i < _doors.Length; i++)
				_doors[i].Enabled = segment[i] == "1";
		}

		protected void LoadScheme()
		{
			// Each polyline is read four integers at a time as x1 y1 x2 y2 of a static edge, so "0
			// 23 265 23" makes a horizontal wall from (0,23) to (265,23) in reference units.
			string[] segments = _scheme.Split(',');
			// Scratch buffer reused for every polyline and for the doors, so no single list may
			// hold more than 500 numbers.
			int[] values = new int[500];

			foreach (string segment in segments)
			{
				string[] coords = segment.Trim(' ').Split(' ');
				for (int i = 0; i < coords.Length; i++)
					values[i] = Convert.ToInt32(coords[i]);

				for (int i = 0; i < coords.Length; i += 4)
				{
					Vector2 start = new Vector2(values[i], values[i + 1]);
					Vector2 end = new Vector2(values[i + 2], values[i + 3]);
					BodyFactory.CreateEdge(_world, ConvertUnits.ToSimUnits(start), ConvertUnits.ToSimUnits(end));
				}
			}

			string[] doorsCoords = _doorsPosition.Split(' ');
			for (int i = 0; i < doorsCoords.Length; i++)
				values[i] = Convert.ToInt32(doorsCoords[i]);

			for (int i = 0; i < doorsCoords.Length; i += 4)
			{
				Vector2 start = new Vector2(values[i], values[i + 1]);
				Vector2 end = new Vector2(values[i + 2], values[i + 3]);
				// Every four numbers make one door, stored at index i / 4 and created disabled
				// until ActivatePipe applies a pattern.
				_doors[i / 4] = BodyFactory.CreateEdge(_world, ConvertUnits.ToSimUnits(start), ConvertUnits.ToSimUnits(end));
				_doors[i / 4].Enabled = false;
			}

			// Two fixed rightward kicks at set points along the path.
			_forcePoints.Add(new ForcePoint() { force = new Vector2(70, 0), position = new Vector2(8.19f, 1.64f) });
			_forcePoints.Add(new ForcePoint() { force = new Vector2(70, 0), position = new Vector2(9.5f, 0.79f) });

			// Radius 0.2 and density 5, then the mass is overridden to 1; rotation stays locked
			// until the package passes Y 0.
			_object.body = BodyFactory.CreateCircle(_world, 0.2f, 5f, new Vector2(0, 0));
			_object.body.BodyType = BodyType.Dynamic;
			_object.body.Mass = 1f;
			_object.body.FixedRotation = true;
		}
			
		protected Vector2 FromViewportToSim(Vector2 v)
		{
			// Inverse of FromSimToViewport: removes the viewport center, the display scale and the
			// scheme offset, then converts to simulation units and multiplies by _schemeScale.
			v = (v - GameContext.Current.Viewport.Bounds.Center.ToVector2()) / _displayScaleFactor - _schemeOffset;

			return ConvertUnits.ToSimUnits(v * _schemeScale);
		}

		protected Vector2 FromSimToViewport(Vector2 v)
		{
			// Divides by _schemeScale, converts to reference units and adds _schemeOffset, then
			// scales to the display and centers on the viewport.
			v = ConvertUnits.ToReferenceUnits(v / _schemeScale) + _schemeOffset;
			
			return v * _displayScaleFactor + GameContext.Current.Viewport.Bounds.Center.ToVector2();
		}

		// Eventi
		
		private void Canvas_Render(object sender, CanvasRenderEventArgs e)
		{
			float angle = _hasPassedEntrance ? _object.body.Rotation : 0f;
			// Inside the funnel the package is drawn at double size, unrotated and 20 reference
			// units higher.
			float scale = _hasPassedEntrance ? _objectScale : _objectScale*2f;

			Vector2 offset = _hasPassedEntrance ? Vector2.Zero : _displayScaleFactor * new Vector2(0, -20);

			// Eases the drawn scale a fifth of the way to the target each frame; shrinking from
			// 0.56 toward 0.28 gives 0.504 on the next frame.
			this._object.scale += (scale-_object.scale)/5f;

			e.SpriteBatch.Draw(
									this._object.texture.Texture2D,
									FromSimToViewport(_object.body.Position)+offset,
									this._object.texture.Rectangle,
									Color.White,
									angle,
									this._object.texture.Center,
									_displayScaleFactor*this._object.scale,
									SpriteEffects.None,
									0.5f);
		}

		private void OnClick(object sender, EventArgs e)
		{
			// Only the first button press per package counts; SpawnItem clears the flag.
			if (!_itemSelected)
			{
				Audio.Play("216_clickScelta");
				GameControl c = sender as GameControl;
				Particles.Spawn("Choice0", GameUI.ToAbsolute(c.Rectangle.Center), 0f);

				_itemSelected = true;
				// Appending a space makes a string, which Convert.ToInt32 parses as a number with
				// the trailing space allowed, whereas a char would be converted to its code;
				// "2button" yields 2.
				int i = Convert.ToInt32(c.ID[0] + " ");


				ActivatePipe(i);

				// Pushes the package to the right to start it along the chosen pipe.
				_object.body.ApplyLinearImpulse(new Vector2(2, 0));
			}
		}

		/// <summary>
		/// Position and force are in simulation units.
		/// </summary>
		protected class ForcePoint
		{
			public Vector2 position;
			public Vector2 force;
			public bool triggered;
		}

		/// <summary>
		/// The package in play; one instance is reused for every drop.
		/// </summary>
		protected class XItem
		{
			public Body body;
			public int containerIdx;
			public XTexture2D texture;
			public float scale;
		}

		/// <summary>
		/// An entry in the package pool: its target container index and texture name.
		/// </summary>
		protected class Item
		{
			public int container;
			public string texture;
		}
	}
}
