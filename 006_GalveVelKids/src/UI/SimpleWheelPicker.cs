/*
 * Implements a wheel that turns with the pointer. Update maps the cursor into the wheel's unit
 * circle. While the pointer is held inside the ring between HoleRadius and the rim, the rotation
 * follows the angle swept since the press. After release, the last measured angular speed carries
 * the wheel on, decayed by Friction, until it falls below 0.01 rad/s. The shared rotation is read
 * by Draw, which paints the background and the repeated slice sprites, and by UpdateChildControls,
 * which spaces the children evenly round the ring. The CollectionChanged handler records each
 * added child's angle so the children can turn with the wheel.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using System.Collections.Generic;
using System.Linq;

using GalveVel.Core;
using GalveVel.Core.Input;
using GalveVel.Core.Helpers;
using GalveVel.Core.Render;
using GalveVel.Core.View;
using GalveVel.Core.UI;

namespace GalveVel.Kids.UI
{
	public class SimpleWheelPicker : GameControl
	{
		/// <summary>
		/// Taken when a child joins Controls; InitialAngle is added to the wheel's angle whenever
		/// RotateChildren is set.
		/// </summary>
		protected struct ChildParameters
		{
			public float InitialAngle;

			public Vector2 InitialPosition;
		}

		/// <summary>
		/// Stopped goes to Dragging on a press inside the ring, Dragging goes to Drifting on
		/// release, and Drifting goes back to Stopped once the speed drops below 0.01.
		/// </summary>
		protected enum WheelPickerState
		{
			Stopped,

			Dragging,

			Drifting
		}

		/// <summary>
		/// In radians, kept within [-π, π] by WrapAngle in Update, and added to Angle in Draw and
		/// when placing children.
		/// </summary>
		private float _currentRotation;

		/// <summary>
		/// Pointer angle and wheel rotation captured at press; while dragging, rotation = start
		/// rotation + (current pointer angle − start pointer angle).
		/// </summary>
		protected float _dragStartAngle;

		protected float _dragStartDistance;

		protected float _dragStartRotation;

		/// <summary>
		/// Radians per second, measured from each dragged frame and decayed while drifting.
		/// </summary>
		protected float _angularSpeed;

		protected string _sliceImage;

		/// <summary>
		/// Step between slice sprites in Draw, set by SetBackgroundSlice; the drawing loop advances
		/// by it, so it needs a positive value.
		/// </summary>
		protected float _sliceAngle;

		private Vector2 _sliceSpriteRescale;

		/// <summary>
		/// Pushes every slice outward from the center along its own angle, in texture pixels before
		/// scaling.
		/// </summary>
		private float _sliceSpriteOffset;

		private string _tickSound;

		/// <summary>
		/// Absolute rotation, in radians, that has to build up before a tick plays; the constructor
		/// sets 0.25.
		/// </summary>
		private float _tickSoundAngle;

		protected float _rotPrevAngleDelta;

		/// <summary>
		/// Absolute rotation gathered since the last tick, clamped to [0, 1], and reset to zero
		/// when the wheel is neither dragged nor drifting.
		/// </summary>
		protected float _rotAngleSum;

		protected WheelPickerState _state;

		/// <summary>
		/// Keyed by child control and kept in step with Controls by Controls_CollectionChanged.
		/// </summary>
		protected Dictionary<GameControl, ChildParameters> _childrenParameters;

		public float TickSoundAngle
		{
			get { return _tickSoundAngle; }
			set { _tickSoundAngle = value; }
		}

		public string TickSound
		{
			get { return _tickSound; }
			set { _tickSound = value; }
		}

		public float SliceSpriteOffset
		{
			get { return _sliceSpriteOffset; }
			set { _sliceSpriteOffset = value; }
		}

		public Vector2 SliceSpriteRescale
		{
			get { return _sliceSpriteRescale; }
			set { _sliceSpriteRescale = value; }
		}

	    public float Width
	    {
	        get { return _rectangle.Width; }
	        set { _rectangle.Width = value; }
	    }
	    public float Height
	    {
	        get { return _rectangle.Height; }
	        set { _rectangle.Height = value; }
	    }
	    public GameControlCollection ChildControls
	    {
	        get { return base.Controls; }
	    }
		public float CurrentRotation
		{
		    get { return _currentRotation; }
		    set { _currentRotation = value; }
		}

		/// <summary>
		/// Multiplied into the computed child size, and used only when ResizeChildren is set.
		/// </summary>
		public Vector2 ChildrenScale { get; set; }

		/// <summary>
		/// Inner radius as a fraction of the half extents; with 0.3, presses whose normalized
		/// distance is below 0.3 do not drag.
		/// </summary>
		public float HoleRadius { get; set; }

		public bool ResizeChildren { get; set; }

		/// <summary>
		/// Fraction of the wheel's half-width at which the children's outer edges are placed.
		/// </summary>
		public float ChildrenRadius { get; set; }

		public bool RotateChildren { get; set; }
		
		/// <summary>
		/// Each drifting frame multiplies the speed by (1/Friction)^dt; with Friction 4 and dt 0.5,
		/// the speed halves.
		/// </summary>
		public float Friction { get; set; }

		/// <summary>
		/// Child whose slice lies under the pointer on the latest dragged frame.
		/// </summary>
		public GameControl LastTouchedControl { get; private set; }

		public event EventHandler<EventArgs> WheelPressed;

		public event EventHandler<EventArgs> WheelReleased;

		public event EventHandler<EventArgs> WheelHold;
		
		public SimpleWheelPicker()
			: base()
		{
			this.SliceSpriteOffset = 0;
			this.SliceSpriteRescale = new Vector2(1,1);
			_tickSoundAngle = 0.25f;

			this.Move(0, 0);

			this.ImageColor = Color.White;

			this.Resize(GameUI.ReferenceWidth, GameUI.ReferenceHeight);

			this.EnsureChildControls();

            this.RotateChildren = true;
            this.ResizeChildren = true;
		    // Infinite friction zeroes the speed on the first drifting frame, so the wheel stops
		    // on release.
		    this.Friction = float.PositiveInfinity;
            this.ChildrenRadius = 1f;
			this.ChildrenScale = Vector2.One;

			_childrenParameters = new Dictionary<GameControl, ChildParameters>();

			// Subscribed here so that later additions get their initial angle recorded.
			this.Controls.CollectionChanged += 
				new EventHandler<CollectionChangeEventArgs>(Controls_CollectionChanged);

			_canBecomeActive = true;
		}

		public override void Update(GameTime gameTime)
		{
			base.Update(gameTime);

			float dt = (float)gameTime.ElapsedGameTime.TotalSeconds;

			bool dragOn = false;
			float dragAngle = 0;
			Vector2 dragDirection;
			float dragDistance = float.NaN;
			float angularShift = 0;

			// Check if the dial can be dragged
			bool touching =
				_userInterface.IsInputEnabled
                && GameContext.Current.Input.IsButtonDown(MouseButton.LeftButton);
			if (touching)
			{
				// Calculate the drag angle
				dragDirection = GameUI.ToRelative(GameContext.Current.Input.CursorPosition);

				// Cursor in the same relative units as Rectangle, made relative to the wheel
				// center.
				dragDirection -= this.Rectangle.Center;

                dragDistance = dragDirection.Length();

				dragDirection = MathCommon.Rotate2DVector(dragDirection, this.Angle);

				// Dividing by the half extents maps the wheel's ellipse onto the unit circle; with
				// Width 400, a point 100 right of center gets X 0.5.
				dragDirection.Y /= (this.Height / 2f);
			    dragDirection.X /= (this.Width / 2f);

		        float ddl = dragDirection.LengthSquared();

                // Compared squared: with HoleRadius 0.3, ddl must lie in [0.09, 1).
                dragOn = ddl < 1 && ddl >= HoleRadius * HoleRadius;

				dragAngle = dragDirection.GetAngleFromDirection();
			}

			if (dragOn)
			{
				// The first dragged frame only records the start values and raises WheelPressed;
				// the rotation starts changing on the next frame.
				if (_state != WheelPickerState.Dragging)
				{
					// Save stats before the user
					// starts to drag the wheel
					_state = WheelPickerState.Dragging;

					_dragStartAngle = dragAngle;

					_dragStartDistance = dragDistance;

					_dragStartRotation = _currentRotation;

					_angularSpeed = 0;

					_rotPrevAngleDelta = dragAngle;

					this.OnWheelPressed();
				}
				else
				{
					float lastRotation = _currentRotation;

					// Update current rotation
					_currentRotation = 
						MathHelper.WrapAngle(_dragStartRotation + (dragAngle - _dragStartAngle));

					// Update rotation stats, we use this to compute 
					// the wheel rotation angular speed
                    angularShift = 
						MathHelper.WrapAngle(_currentRotation - lastRotation);

					// The speed of the last dragged frame is what drifting starts from.
					_angularSpeed = angularShift / (float)dt;

					this.OnWheelHold();
				}

				int numChildControls = this.Controls.Count;
				if (numChildControls > 0)
				{
					// Compute the slice angle
					float sliceAngle = MathHelper.TwoPi / this.Controls.Count;

					// Compute the touched angle
					float touchedAngle = (float)Math.Round((dragAngle - _currentRotation) / sliceAngle);
					
					// Compute the last touched item
					LastTouchedControl = 
						this.Controls[((int)touchedAngle + numChildControls) % numChildControls];
				}
			}
			else
			{
				// Lifting the pointer or leaving the ring both count as a release.
				if (_state == WheelPickerState.Dragging)
				{
					this.OnWheelReleased();

					_state = WheelPickerState.Drifting;
				}

				if (_state == WheelPickerState.Drifting)
				{
					// Save stats before updatng the wheel rotation
					float lastRotation = _currentRotation;

					// Update the rotation
					_angularSpeed *= float.IsInfinity(Friction) ? 0 : (float)Math.Pow(1.0f / Friction, dt);
					_currentRotation = MathHelper.WrapAngle(_currentRotation + _angularSpeed * dt);

					// Update rotation stats. We use this to compute
					// the wheel rotation angular speed
					angularShift =
						MathHelper.WrapAngle(_currentRotation - lastRotation);

					// When the angular speed is too small,
					// we consider the wheel as stopped
					if (Math.Abs(_angularSpeed) < 0.01f)
					{
						_angularSpeed = 0;

						_state = WheelPickerState.Stopped;
					}
				}
			}

			// Manage play of touch sound on each rotation
			if ((dragOn || _state == WheelPickerState.Drifting)
				&& !String.IsNullOrEmpty(_tickSound))
			{
				_rotAngleSum += Math.Abs(angularShift);
				// The clamp caps the backlog; since only one subtraction happens per frame, at
				// most one tick plays per frame.
				_rotAngleSum = MathHelper.Clamp(_rotAngleSum, 0, 1);
				
				_rotPrevAngleDelta = dragAngle;;
				if (_rotAngleSum > _tickSoundAngle)
				{
		            this.Audio.Play(_tickSound);
		            _rotAngleSum -= _tickSoundAngle;
				}
			}
			else
			{
		        _rotAngleSum = 0;
			}

			// Update children controls
			this.UpdateChildControls(gameTime);
		}

		/// <summary>
		/// The background turns about its texture center by Angle plus the rotation, scaled to fill
		/// the control's size.
		/// </summary>
		public override void Draw(GameTime gameTime)
		{
			base.Draw(gameTime);

			SpriteBatch spriteBatch = GameContext.Current.SpriteBatch;

			RectangleF rectangle = this.GetRectangle();

		    float depth = _renderDepth;

			if (this.Image != null)
			{
				// Draw the wheel background image
				var r = this.Rectangle;
				Vector2 position = GameUI.ToAbsolute(r.Center);

				var texture = GameContext.Current.Resources.GetXTexture(this.Image);

				Vector2 scale = GameUI.ToAbsolute(this.Size) / texture.Size;

				spriteBatch.Draw(
					texture.Texture2D,
					position,
					texture.Rectangle,
					this.ImageColor * this.Trasparency,
					this.Angle + _currentRotation,
					texture.Center,
					scale,
					SpriteEffects.None,
					depth);
			}

			if(_sliceImage!=null)
			{
				// Compute the wheel image position
				Vector2 position = GameUI.ToAbsolute(this.Rectangle.Center);

				var texture = GameContext.Current.Resources.GetXTexture(_sliceImage);

				// Uniform scale, so that the texture width plus the offset spans half of the
				// control's absolute width, then multiplied by SliceSpriteRescale.
				Vector2 scale = 
					new Vector2((GameUI.ToAbsolute(this.Size) / (2 * (texture.Size + new Vector2(_sliceSpriteOffset,0)))).X)*SliceSpriteRescale;

				// A left-center origin makes each slice pivot on the wheel center.
				Vector2 origin = new Vector2(0, texture.Center.Y);

				// Draws one sprite per step from 0 up to 2π; a step of π/4 draws 8 slices.
				for (float i = 0; i < Math.PI * 2; i += _sliceAngle)
				{
					float angle = this.Angle + _currentRotation + i;
					spriteBatch.Draw(
						texture.Texture2D,
						position + (angle).GetDirectionFromAngle() * scale.X * _sliceSpriteOffset,
						texture.Rectangle,
						this.ImageColor * this.Trasparency,
						angle,
						origin,
						scale,
						SpriteEffects.None,
						depth);
				}
			}

			this.DrawChildControls(gameTime);
		}

		public void SetBackgroundSlice(string sliceImage, float sliceAngle)
		{
			_sliceImage = sliceImage;
			_sliceAngle = sliceAngle;
		}

	    private void OnWheelReleased()
	    {
            if (this.WheelReleased != null)
                this.WheelReleased(this, EventArgs.Empty);
	    }

	    private void OnWheelPressed ()
	    {
	        if (this.WheelPressed != null)
	            this.WheelPressed (this, EventArgs.Empty);
	    }

	    private void OnWheelHold ()
	    {
	        if (this.WheelHold != null)
	            this.WheelHold (this, EventArgs.Empty);
	    }

		/// <summary>
		/// Places child i at angle sliceAngle·i + rotation, measured from the wheel center, and
		/// optionally resizes it to fit its wedge.
		/// </summary>
		protected override void UpdateChildControls (GameTime gameTime)
		{
			if (this.Controls.Count > 0) 
			{
				int index = 0;
				float sliceAngle = MathHelper.TwoPi / this.Controls.Count;
				foreach (GameControl child in this.Controls) 
				{
					float distance = HalfSize.Width * ChildrenRadius;
					float alpha = sliceAngle * index + _currentRotation;

					// We offset the difference between the minimum distance from children center
					// to the wheel center and the wheel radius
                    float offsetRadius = distance - child.HalfSize.Width; 

					if (ResizeChildren)
					{
						float aspect = child.Width / child.Height;

                        // We try to resize the child in order to cover 
                        // at most 1/child.count of the wheel control
				        if (RotateChildren)
				        {
				            // apo is the wedge triangle's apothem and h its chord. The solved
				            // height fits a box of the child's aspect into the wedge. With 4
				            // children, distance 100 and aspect 1: apo 70.7, h 141.4, height 47.1.
				            float apo = distance * (float)Math.Cos(sliceAngle / 2);
				            float h = 2 * distance * (float)Math.Sin(sliceAngle / 2);

				            child.Height = apo / (1 + aspect * apo / h);
                            child.Width = child.Height * aspect;

                            offsetRadius = distance - child.HalfSize.Width;
				        }
				        else
				        {
				            // adjH is the radius of the largest circle inside the wedge. The
				            // child's half-diagonal is set equal to it, so the child fits at any
				            // angle. With 4 children and distance 100: radius 41.4, height 58.6
				            // for aspect 1.
				            float adjH = distance / (1 + 1 / (float)Math.Sin(sliceAngle / 2));
				            
				            child.Height = (float)Math.Sqrt(adjH * adjH / (1 + aspect * aspect)) * 2;
				            child.Width = child.Height * aspect;

				            // Centers the child on that inscribed circle.
				            offsetRadius = distance - adjH;
				        }
                            
                        child.Height *= ChildrenScale.Y;
                        child.Width *= ChildrenScale.X;
					}

					// Move control
					Vector2 position = offsetRadius * (Angle + alpha).GetDirectionFromAngle();
					child.Center(position + this.HalfSize);
					
					// Looks up the child's recorded InitialAngle, so the child must be present in
					// _childrenParameters.
					if (RotateChildren)
						child.Angle = _childrenParameters[child].InitialAngle + Angle + alpha;
					
					index ++;
				}
			}

			base.UpdateChildControls(gameTime);
		}

		private void Controls_CollectionChanged(object sender, CollectionChangeEventArgs e)
		{
			if (e.Change == CollectionChange.Removed)
			{
				_childrenParameters.Remove(e.Item);
			}
			else if (e.Change == CollectionChange.Added)
			{
				// Dropping an existing entry first keeps Add from throwing on a duplicate key and
				// refreshes the snapshot.
				if (_childrenParameters.Keys.Contains(e.Item))
					_childrenParameters.Remove(e.Item);

				_childrenParameters.Add(
					e.Item,
					new ChildParameters()
					{
						InitialAngle = e.Item.Angle,
						InitialPosition = e.Item.Rectangle.Center
					});
			}
		}
	}
}
