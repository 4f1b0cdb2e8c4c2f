/*
 * Runs a radial picker: a handle button slides in from one screen edge, and clicking it fans a
 * ring of item buttons out around a wheel center just beyond that edge. The ring can be spun by
 * dragging, and it reports presses, selections and commands through events. Update drives a
 * string-keyed state machine whose timed states build a Tweener on their first frame and move to
 * the next state when it ends. SendIn, SendOut, Open, Close and handle clicks only queue a state
 * in _changeToState, which takes effect at the start of the next Update. ArrangeButtonPositions
 * derives the center, direction, orientation and start angle from the anchor, and Draw reads the
 * values Update last computed.
 */
using GalveVel.Core.Helpers;
using GalveVel.Core.Input;
using GalveVel.Core.Logic;
using GalveVel.Core.Render;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using System.Collections.Generic;

namespace GalveVel.Core.UI
{
	/// <summary>
	/// Update and Draw cast every entry of ItemButtons to Button, so only Button instances may be
	/// added.
	/// </summary>
	public class WheelPicker : GameControl
	{
		#region Constructors

		public WheelPicker()
		{
			this._anchorPosition = AnchorPosition.Left;

			// A null previous state makes the first state entered count as new, so it builds its
			// tweener.
			this._previousState = null;
			this._currentState = WheelPicker.STATE_HIDDEN;

			this._handledButtons = new GameControlCollection(this);
			this._handledButtons.CollectionChanged += this.HandledButtons_CollectionChanged;

			this._selectedIndex = -1;
			
			this._imageColor = Color.White;

			// The control spans the whole reference area, whose center and edges
			// ArrangeButtonPositions uses to place the wheel.
			this.Move(0.0f, 0.0f);
			this.Resize(GameUI.ReferenceWidth, GameUI.ReferenceHeight);
			this.EnsureChildControls();
		}

		#endregion

		#region Public Properties

		public float Width { get { return this._rectangle.Width; } }

		public float Height { get { return this._rectangle.Height; } }
			
		public AnchorPosition AnchorPosition
		{
			get { return this._anchorPosition; }
			set { this._anchorPosition = value; }
		}

		/// <summary>
		/// Min and max are multipliers of the slice apothem (mean of the handle's width and
		/// height), not plain distances; Opening tweens min to max and Closing tweens back.
		/// </summary>
		public float SliceMinDistance
		{
			get { return this._sliceMinDistance; }
			set { this._sliceMinDistance = value; }
		}

		public float SliceMaxDistance
		{
			get { return this._sliceMaxDistance; }
			set { this._sliceMaxDistance = value; }
		}

		/// <summary>
		/// Pushes the wheel center outward past the anchored edge by this amount.
		/// </summary>
		public float WheelCenterOffset
		{
			get { return this._wheelCenterOffset; }
			set { this._wheelCenterOffset = value; }
		}

		public String WheelImage
		{
			get { return this._wheelImage; }
			set 
			{ 
				this._wheelImage = value;
				// The texture is looked up when the name is set, not at draw time.
				this._xWheelImage = GameContext.Current.Resources.GetXTexture(value);
			}
		}

		public ButtonFrame WheelButton
		{
			get { return this._wheelButton; }
			set
			{
				// The value is dereferenced below, so it must not be null; the old handle leaves
				// Controls and the new one gets visibility from the state and a Click handler that
				// toggles opening and closing.
				if (this._wheelButton != null)
					this.Controls.Remove(this._wheelButton);

				this._wheelButton = value;
				this._wheelButton.IsVisible = (this._currentState != STATE_HIDDEN);
				this._wheelButton.Click += this.WheelButton_Clicked;
				this.Controls.Add(this._wheelButton);
			}
		}

		public GameControlCollection ItemButtons { get { return this._handledButtons; } }

		/// <summary>
		/// When false, a release on an item queues Closing after the events; when true the wheel
		/// stays in Selecting.
		/// </summary>
		public bool IsMultiselect
		{
			get { return this._isMultiselect; }
			set { this._isMultiselect = value; }
		}
			
		#endregion

		#region Public Methods

		/// <summary>
		/// ArrangeButtonPositions runs first so the switch sees the current direction and
		/// orientation, and again after the switch so the handle follows the offset set this frame;
		/// ended tweens then move the state on.
		/// </summary>
		public override void Update(GameTime gameTime)
		{
			base.Update(gameTime);

			this.ArrangeButtonPositions();
			// _previousState still holds the old state here, so the case below sees the change and
			// builds its tweener.
			if(this._changeToState != null)
			{
				this._currentState = this._changeToState;
				this._changeToState = null;
			}

			switch(this._currentState)
			{
			// Returns before _previousState, tweeners and child controls are updated, so nothing
			// animates while hidden.
			case STATE_HIDDEN:
				this._canBecomeActive = false;
				return;
			case STATE_ENTERING:
				// Tween 1 to 0 starts the handle one handle-length outward. Example, Right anchor,
				// width 100: wheel offset X goes from 100 to 0.
				if(this._previousState != this._currentState)
					this._tweener = new Tweener(1.0f, 0.0f, 700.0f, Easing.Bounce.EaseOut);
				
				// Only the axis across the edge moves: vertical orientation (Left, Right) moves X,
				// horizontal moves Y.
				this._wheelOffset.X = this._wheelButton.Width * this._tweener.Position * this._direction * (this._orientation == ORIENTATION_VERTICAL ? 1.0f : 0.0f);
				this._wheelOffset.Y = this._wheelButton.Height * this._tweener.Position * this._direction * (this._orientation == ORIENTATION_HORIZONTAL ? 1.0f : 0.0f);

				break;
			case STATE_WAITING:
				break;
			case STATE_OPENING:
				if(this._previousState != this._currentState)
				{
					// Slices fly out from min to max apothems while items fade in over a shorter
					// tween.
					this._tweener = new Tweener(this._sliceMinDistance, this._sliceMaxDistance, 500.0f, Easing.Bounce.EaseOut);
					this._alphaTweener = new Tweener(0.0f, 1.0f, 300.0f, Easing.Quadratic.EaseOut);
				}

				this._slicePositonOffset = this._tweener.Position;

				break;
			case STATE_SELECTING:
				if(!this.IsActive)
					break;
				
				{
					InputController input = this.Input;
					float theta = 0.0f;
					Vector2 cursorPreviousPosition = this.Input.CursorPreviousPosition;
					Vector2 cursorPosition = this.Input.CursorPosition;
	
					// A new press records the point used for the drag threshold and hit test, and
					// starts in select mode; using it as the previous position makes this frame's
					// theta zero.
					if(input.IsButtonPress(MouseButton.LeftButton))
					{
						this._firstCursorPosition = this.Input.CursorPosition;
	
						this._allowRotation = false;
						this._allowSelection = true;
						cursorPreviousPosition = this._firstCursorPosition;
					}
					else if(input.IsButtonRelease(MouseButton.RightButton))
					{
						this._firstCursorPosition = Vector2.Zero;
					}
					
					if(input.IsButtonDown(MouseButton.LeftButton))
					{		
						// theta is this frame's cursor movement along the edge.
						if(this._orientation == ORIENTATION_VERTICAL)
							theta = -(cursorPreviousPosition.Y - cursorPosition.Y);
						else
							theta = (cursorPreviousPosition.X - cursorPosition.X);
	
						// Once the cursor leaves a 32-unit radius around the press point, the drag
						// stays a rotation until the next press and cancels any pressed item.
						// Example, Left anchor (direction -1): cursor Y from 100 to 120 gives
						// theta 20 and adds 20 × -1 × 0.005 = -0.1 radians.
						if(this._allowRotation || Vector2.Distance(this._firstCursorPosition, cursorPosition) > 32.0f)
						{
							this._wheelAngleOffset += theta * this._direction * 0.005f;
							this._allowRotation = true;
							this._allowSelection = false;
							this._selectedIndex = -1;
						}
					}
					
					float sliceApothem = ((this._wheelButton.Width + this._wheelButton.Height) / 2.0f);
					// Items share the full circle equally; with 4 items each gets π/2.
					float angleSlice = MathHelper.TwoPi / this._handledButtons.Count;
					
					bool itemPressed = false;
					for(int i = 0; i < this._handledButtons.Count; i++)
					{
						Button item = (Button)this._handledButtons[i];
						
						// axis is ±1 and sets which way successive items run around the wheel;
						// horizontal anchors reverse direction's sign.
						float axis = (this._orientation == ORIENTATION_HORIZONTAL ? -this._direction : this._direction);
						float sliceTheta = this._wheelAngleStart + this._wheelAngleOffset + angleSlice * i * axis;
						
						Vector2 itemPosition = this._wheelCenter + MathCommon.FromPolarToCartesian(sliceApothem * this._slicePositonOffset, sliceTheta);
						// The same angle rotates the drawn image in Draw and the hit rectangle
						// here.
						float itemAngle = (-sliceTheta + this._wheelAngleStart);	
						Vector2 itemScale = new Vector2(item.Width, item.Height);
						
						if(this._currentState == STATE_SELECTING &&
							this._allowSelection)
						{
							// The press point must lie farther than 0.7 apothems from the center,
							// and only the first match per frame counts. Because the test uses the
							// press point while the button is held, ItemPressed is raised each
							// frame until a drag starts rotation.
							if(input.IsButtonDown(MouseButton.LeftButton) &&
								Vector2.Distance(this._firstCursorPosition, GameUI.ToAbsolute(this._wheelCenter)) > GameUI.ToAbsolute(sliceApothem * 0.7f) && !itemPressed)
							{
								// With axis ±1 this equals i.
								int realIndex = (int)Math.Abs(i * axis);
	
								Vector2 locScreenPos = GameUI.ToAbsolute(itemPosition);
								// The hit box is the item size enlarged by 1.3, rotated by
								// itemAngle around the item's screen position.
								Vector2 locScale = GameUI.ToAbsolute(itemScale * 1.3f);							
								if(MathCommon.IsPointInRectangle(this._firstCursorPosition, locScreenPos, locScale, itemAngle))
								{
									this._selectedIndex = realIndex;
									Button selectedButton = (Button)this._handledButtons[this._selectedIndex];
	
									itemPressed = true;

									this.OnItemPressed(this._selectedIndex, selectedButton);
								}
							}
						
							// Fires only if no rotation started, since rotation clears
							// _allowSelection and the index. Order: ItemSelected, then ItemCommand
							// when Command is non-blank, then the close request.
							if(input.IsButtonRelease(MouseButton.LeftButton) && this._selectedIndex != -1 && i == this._selectedIndex)
							{
								Button selectedButton = (Button)this._handledButtons[this._selectedIndex];

								this.OnItemSelected(this._selectedIndex, selectedButton);
									
								String cmd = selectedButton.Command;
								Object data = selectedButton.UserData;
								if(!String.IsNullOrWhiteSpace(cmd))					
									this.OnItemCommand(cmd, data);
	
								if(!this._isMultiselect)
								{
									this._selectedIndex = -1;
									this._allowSelection = false;	

									// Closing is queued and WheelClosing raised now, one Update
									// before the state changes.
									this._changeToState = STATE_CLOSING;
									this.OnWheelClosing();
								}							
							}
						}
					}
	
					break;
				}
			case STATE_CLOSING:
				if(this._previousState != this._currentState)
				{
					// Reverses Opening: slices return to min distance and items fade out.
					this._tweener = new Tweener(this._sliceMaxDistance, this._sliceMinDistance, 500.0f, Easing.Cubic.EaseOut);
					this._alphaTweener = new Tweener(1.0f, 0.0f, 500.0f, Easing.Exponential.EaseOut);
				}	

				this._slicePositonOffset = this._tweener.Position;
				break;
			case STATE_EXITING:
				if(this._previousState != this._currentState)
					this._tweener = new Tweener(0.0f, 2.0f, 300.0f, Easing.Quadratic.EaseOut);
				
				this._wheelOffset.X = this._wheelButton.Width * 0.5f * this._tweener.Position * this._direction * (this._orientation == ORIENTATION_VERTICAL ? 1.0f : 0.0f);
				this._wheelOffset.Y = this._wheelButton.Height * 0.5f * this._tweener.Position * this._direction * (this._orientation == ORIENTATION_HORIZONTAL ? 1.0f : 0.0f);
				break;
			}

			// Reached only by visible states; Hidden returned above with false.
			this._canBecomeActive = true;

			// Updated before a tween may end, so a state change made below counts as new on the
			// next frame.
			this._previousState = this._currentState;
				
			if(this._alphaTweener != null)
				this._alphaTweener.Update(gameTime);	

			this.ArrangeButtonPositions();
			if(this._tweener != null)
			{
				// An ended tween sets the state directly: Entering and Closing go to Waiting,
				// Opening to Selecting, Exiting to Hidden. Waiting and Selecting keep the ended
				// tweener and stay put.
				if(!this._tweener.IsEnded)
					this._tweener.Update(gameTime);
				else
				{
					if(this._currentState == STATE_ENTERING)
						this._currentState = STATE_WAITING;
					else if(this._currentState == STATE_OPENING)
						this._currentState = STATE_SELECTING;
					else if(this._currentState == STATE_CLOSING)
						this._currentState = STATE_WAITING;
					else if(this._currentState == STATE_EXITING)
						this._currentState = STATE_HIDDEN;	
				}
			}
				
			this.UpdateChildControls(gameTime);
		}
		
		/// <summary>
		/// Draws nothing, children included, while Hidden.
		/// </summary>
		public override void Draw(GameTime gameTime)
		{
			base.Draw(gameTime);

			SpriteBatch batch = GameContext.Current.SpriteBatch;

			this.GetRectangle();
			float localDepth = this._renderDepth;

			if(this._currentState == STATE_HIDDEN)
				return;
			
			float sliceApothem = ((this._wheelButton.Width + this._wheelButton.Height) / 2.0f);
			float angleSlice = MathHelper.TwoPi / this._handledButtons.Count;

			if(this._xWheelImage != null)
			{
				// The wheel image scale is zero at SliceMinDistance and grows with the slice
				// distance above it. Example, min 1 and max 2: fully open gives 0.8 × the
				// texture-to-region ratio.
				Vector2 scaleXY = new Vector2(this._xWheelImage.Width / this._xWheelImage.Rectangle.Width, this._xWheelImage.Height / this._xWheelImage.Rectangle.Height);
				Vector2 imageOffset = 0.8f * scaleXY * Math.Max(0, (this._slicePositonOffset - this._sliceMinDistance));

				// The image turns opposite to the drag offset, and its depth step is the item
				// count, beyond the index step each item image uses.
				batch.Draw(this._xWheelImage.Texture2D, GameUI.ToAbsolute(this._wheelCenter), this._xWheelImage.Rectangle, this._imageColor, this._wheelAngleStart - this._wheelAngleOffset, 
					this._xWheelImage.Center, GameUI.ToAbsolute(imageOffset), SpriteEffects.None, LayerDepth.GetAdjacentZ(localDepth, AdjacentDepth.Back, this._handledButtons.Count));
			}
				
			// Items are drawn only while the ring is out: Opening, Selecting or Closing.
			if(this._currentState == STATE_OPENING ||
				this._currentState == STATE_SELECTING ||
				this._currentState == STATE_CLOSING)
			{
				if(this._handledButtons.Count > 0)
				{
					float alpha = 1.0f;
					if(this._alphaTweener != null)
						alpha = this._alphaTweener.Position;

					float axis = (this._orientation == ORIENTATION_HORIZONTAL ? -this._direction : this._direction);
			
					for(int i = 0; i < this._handledButtons.Count; i++)
					{
						Button item = (Button)this._handledButtons[i];

						float sliceTheta = this._wheelAngleStart + this._wheelAngleOffset + angleSlice * i * axis;
						int realIndex = (int)Math.Abs(i * axis);
						bool pressed = (realIndex == this._selectedIndex);
					
						// Items with neither Image nor Overlay are not repositioned by item.Center
						// and draw only their text.
						if(!String.IsNullOrWhiteSpace(item.Image) || !String.IsNullOrWhiteSpace(item.Overlay))
						{
							RectangleF itemRectangle = item.Rectangle;

							Vector2 itemPosition = this._wheelCenter + MathCommon.FromPolarToCartesian(sliceApothem * this._slicePositonOffset, sliceTheta);
						
							item.Center(itemPosition);
						
							float itemAngle = (-sliceTheta + this._wheelAngleStart);

							float imageZ = LayerDepth.GetAdjacentZ(localDepth, AdjacentDepth.Back, (float)i);

							if(!String.IsNullOrWhiteSpace(item.Image))
							{
							// Image may hold two comma-separated names; the second is used while
							// the item is pressed, else the first.
							string[] images = item.Image.Split(',');
							string itemImage = pressed && images.Length > 1 ? images[1] : images[0];
							XTexture2D xItem = GameContext.Current.Resources.GetXTexture(itemImage.Trim());

							Rectangle imageRectangle = xItem.Rectangle;
							float distance = Vector2.Distance(this._wheelCenter, itemPosition);
							// Items within half an apothem of the center are cropped to half
							// height, or to a quarter when the offset is negative.
							if(distance < sliceApothem * 0.5f)
								imageRectangle.Height = (this._slicePositonOffset < 0 ? imageRectangle.Height / 4 : imageRectangle.Height / 2);

							Color itemColor = item.ImageColor * item.Trasparency * alpha;
							Vector2 cursorOffset = xItem.Center;

							// A pressed item shrinks to 0.9 of its size.
							Vector2 scaleXY = new Vector2(itemRectangle.Width / xItem.Rectangle.Width, itemRectangle.Height / xItem.Rectangle.Height) * (pressed ? 0.9f : 1.0f);

							batch.Draw(xItem.Texture2D, GameUI.ToAbsolute(itemPosition), imageRectangle, itemColor, itemAngle, cursorOffset, GameUI.ToAbsolute(scaleXY), SpriteEffects.None, imageZ);
							}
						
							if(!String.IsNullOrWhiteSpace(item.Overlay))
							{						
								// An overlay is drawn when there is no OverlayCheck or when the
								// check returns true for this item.
								if(item.OverlayCheck == null || (item.OverlayCheck != null && item.OverlayCheck.Invoke(item)))
								{
									XTexture2D xOverlay = GameContext.Current.Resources.GetXTexture(item.Overlay);
									if(xOverlay != null)
									{
										Vector2 position = itemPosition + item.OverlayOffset;
										Vector2 relativeScaleXY = new Vector2((float)itemRectangle.Width / xOverlay.Rectangle.Width, (float)itemRectangle.Height / xOverlay.Rectangle.Height).Min()
													* item.OverlayScaleXY * (pressed ? 0.9f : 1.0f);
									
										// Rotated by the control's _angle plus OverlayAngle rather
										// than the slice angle, and placed just in front of the
										// item image.
										batch.Draw(xOverlay.Texture2D, GameUI.ToAbsolute(position), xOverlay.Rectangle, item.OverlayColor * this._transparency * alpha,
											this._angle + item.OverlayAngle, xOverlay.Center, GameUI.ToAbsolute(relativeScaleXY), SpriteEffects.None, LayerDepth.GetAdjacentZ(imageZ, AdjacentDepth.Front));
									}
								}
							}
						}
					
						// Text shows only once slices are more than 0.5 apothems out.
						if(!String.IsNullOrWhiteSpace(item.Text) && this._slicePositonOffset > 0.5f)
						{
							SpriteFont textFont = GameContext.Current.Fonts[item.Font];
							float textScale = item.FontScale;
							String itemText = item.Text;

							Vector2 textRectangle = textFont.MeasureString(itemText) * textScale;
							Vector2 textOffset = textRectangle * 0.5f;

							Vector2 textPosition = this._wheelCenter + MathCommon.FromPolarToCartesian(sliceApothem * this._slicePositonOffset, sliceTheta);

							Vector2 textOrigin = Vector2.Zero;
						
							Color itemFontColor = (pressed ? item.FontPressedColor : item.FontDefaultColor);
							// On a Right anchor the text is flipped on both axes.
							SpriteEffects textEffects = (this._anchorPosition == AnchorPosition.Right ? SpriteEffects.FlipVertically | SpriteEffects.FlipHorizontally : SpriteEffects.None);
						
							// localDepth is passed by reference, so each text draw can shift the
							// depth used for later items.
							float depth = LayerDepth.GetAdjacentZ(ref localDepth, AdjacentDepth.Front);
						
							// With a zero origin, subtracting the half-size rotated by the text
							// angle centers the string on the slice point.
							textPosition -= MathCommon.Rotate2DVector(textOffset, -sliceTheta);
							batch.DrawString(textFont, itemText, GameUI.ToAbsolute(textPosition), itemFontColor, -sliceTheta, textOrigin, GameUI.ToAbsolute(textScale), textEffects, depth);
						}
					}
				}
			}
				
			this.DrawChildControls(gameTime);
		}
		
		/// <summary>
		/// Unconditional; Start queues it only from Hidden.
		/// </summary>
		public void SendIn()
		{
			this._changeToState = STATE_ENTERING;
		}

		public void Start()
		{
			if(this._currentState == STATE_HIDDEN)
				this.SendIn();	
		}
		
		public void SendOut()
		{
			this._changeToState = STATE_EXITING;
		}

		/// <summary>
		/// Checks the current state, not a pending one; WheelOpening fires at request time, before
		/// the state changes.
		/// </summary>
		public void Open()
		{
			if(this._currentState == STATE_WAITING || this._currentState == STATE_CLOSING)
			{
				this._changeToState = STATE_OPENING;
            	this.OnWheelOpening();
			}
		}

		public void Close()
		{
			if(this._currentState == STATE_SELECTING || this._currentState == STATE_OPENING)
			{
				this._changeToState = STATE_CLOSING;
            	this.OnWheelClosing();
			}
		}

		#endregion

		#region EventManaging

		public event EventHandler<EventArgs> WheelOpening;

		public event EventHandler<EventArgs> WheelClosing;

		public event EventHandler<ItemClickEventArgs> ItemPressed;

		public event EventHandler<ItemClickEventArgs> ItemSelected;
        
		public event EventHandler<CommandClickEventArgs> ItemCommand;

		protected void OnWheelOpening()
		{
			if (this.WheelOpening != null)
				this.WheelOpening(this, EventArgs.Empty);
		}

		protected void OnWheelClosing()
		{
			if (this.WheelClosing != null)
				this.WheelClosing(this, EventArgs.Empty);
		}

		protected void OnItemPressed(int index, GameControl item)
		{
			if (this.ItemPressed != null)
				this.ItemPressed(this, new ItemClickEventArgs(index, item));
		}

		protected void OnItemSelected(int index, GameControl item)
		{
			if (this.ItemSelected != null)
				this.ItemSelected(this, new ItemClickEventArgs(index, item));
		}

        protected void OnItemCommand(String command, Object data)
        {
			if (this.ItemCommand != null)
				this.ItemCommand(this, new CommandClickEventArgs(command, data));
        }

		#endregion

        #region GameControl Implementation

        /// <summary>
        /// With a wheel image the area matches the drawn image, rounded by adding 0.5 and
        /// truncating. Without one it is a square of 1.8 × (ring radius + first item's mean size);
        /// example: apothem 60 at offset 2 and item size 40 give (120 + 40) × 1.8 = 288. Both cases
        /// center it on the wheel center.
        /// </summary>
        protected override RectangleF GetActivableArea()
        {
			RectangleF rect = base.GetActivableArea();

			if(!String.IsNullOrWhiteSpace(this._wheelImage))
			{
				Vector2 scaleXY = new Vector2(this._xWheelImage.Width / this._xWheelImage.Rectangle.Width, this._xWheelImage.Height / this._xWheelImage.Rectangle.Height);
				Vector2 imageOffset = 0.8f * scaleXY * Math.Max(0, (this._slicePositonOffset - this._sliceMinDistance));

				rect.Width = (int)(this._xWheelImage.Rectangle.Width * imageOffset.X + 0.5f);
				rect.Height = (int)(this._xWheelImage.Rectangle.Height * imageOffset.Y + 0.5f);
			}
			else
			{
				float sliceApothem = ((this._wheelButton.Width + this._wheelButton.Height) / 2.0f);
				Vector2 wheelRadius = this._wheelCenter + MathCommon.FromPolarToCartesian(sliceApothem * this._slicePositonOffset, 0.0f);
				float itemApothem = (this._handledButtons.Count > 0 ? (this._handledButtons[0].Width + this._handledButtons[0].Height) / 2.0f : 0.0f);

				rect.Width = (Vector2.Distance(this._wheelCenter,  wheelRadius) + itemApothem) * 1.8f;
				rect.Height = rect.Width;
			}

			rect.X = this._wheelCenter.X - rect.Width * 0.5f;
			rect.Y = this._wheelCenter.Y - rect.Height * 0.5f;

			return rect;
        }

        #endregion

		#region Private Methods

		/// <summary>
		/// Example, Right anchor, rect.Right 800, zero center offset, handle width 100: X = 800 +
		/// wheel offset X − 100, so the handle rests at 700 and starts the enter tween at 800.
		/// </summary>
		private void ArrangeButtonPositions()
		{
			RectangleF rect = this.GetRectangle();

			this._wheelCenter = new Vector2(rect.Center.X, rect.Center.Y);
			// The center moves onto the anchored edge, then outward by _wheelCenterOffset; Top and
			// Left measure from 0, not from the rectangle's edge.
			switch(this._anchorPosition)
			{	
			case AnchorPosition.Top:
				this._wheelCenter.Y = -this._wheelCenterOffset;
				this._direction = -1.0f;
				this._orientation = ORIENTATION_HORIZONTAL;
				this._wheelAngleStart = (float)-Math.PI;
				break;
			case AnchorPosition.Right:
				this._wheelCenter.X = rect.Right + this._wheelCenterOffset;
				this._direction = 1.0f;
				this._orientation = ORIENTATION_VERTICAL;
				this._wheelAngleStart = (float)(Math.PI / 2.0f);
				break;
			case AnchorPosition.Bottom:
				this._wheelCenter.Y = rect.Bottom + this._wheelCenterOffset;
				this._direction = 1.0f;
				this._orientation = ORIENTATION_HORIZONTAL;
				this._wheelAngleStart = (float)-Math.PI;
				break;
			case AnchorPosition.Left:
				this._wheelCenter.X = -this._wheelCenterOffset;
				this._direction = -1.0f;
				this._orientation = ORIENTATION_VERTICAL;
				this._wheelAngleStart = (float)(Math.PI / 2.0f);
				break;
			}

			Vector2 position = new Vector2();
			position.X = this._wheelCenter.X + this._wheelOffset.X -
				(this._anchorPosition == AnchorPosition.Right ? this._wheelButton.Width : 0.0f);
				
			// The handle is centered along the edge by half its own length.
			if(this._orientation == ORIENTATION_HORIZONTAL)
				position.X -= this._wheelButton.Width / 2.0f;

			position.Y = this._wheelCenter.Y + this._wheelOffset.Y -
				(this._anchorPosition == AnchorPosition.Bottom ? this._wheelButton.Height : 0.0f);
				
			if(this._orientation == ORIENTATION_VERTICAL)
				position.Y -= this._wheelButton.Height / 2.0f;

			this._wheelButton.IsVisible = (this._currentState != STATE_HIDDEN);
			this._wheelButton.Move(position);
		}

		/// <summary>
		/// Only additions are handled; new items start hidden if the wheel is hidden.
		/// </summary>
		private void HandledButtons_CollectionChanged(object sender, CollectionChangeEventArgs e)
		{
			if(e.Change == CollectionChange.Added)
			{
				Button item = (Button)e.Item;
				item.IsVisible = (this._currentState != STATE_HIDDEN);
			}
		}

		/// <summary>
		/// Clicks toggle: Waiting queues Opening and Selecting queues Closing; clicks in any other
		/// state are ignored.
		/// </summary>
		private void WheelButton_Clicked(object sender, EventArgs e)
		{
			if(this._currentState == STATE_WAITING)
			{
                this._changeToState = STATE_OPENING;
                this.OnWheelOpening();
			}
			else if(this._currentState == STATE_SELECTING)
			{
                this._changeToState = STATE_CLOSING;
                this.OnWheelClosing();
			}
		}
	
		#endregion		

		#region Private Data Members	
		
		/// <summary>
		/// _currentState, _previousState and _changeToState hold one of these names or null.
		/// </summary>
		protected const String STATE_HIDDEN = "Hidden";
		
		protected const String STATE_ENTERING = "Entering";
		
		protected const String STATE_WAITING = "Waiting";
		
		protected const String STATE_OPENING = "Opening";
		
		protected const String STATE_SELECTING = "Selecting";
		
		protected const String STATE_CLOSING = "Closing";
		
		protected const String STATE_EXITING = "Exiting";
		
		protected const int ORIENTATION_VERTICAL = 0;
		
		protected const int ORIENTATION_HORIZONTAL = 1;
		
		protected Tweener _alphaTweener;
		
		protected String _previousState;
		
		protected String _currentState;
		
		/// <summary>
		/// Pending state, applied and cleared at the start of the next Update.
		/// </summary>
		protected String _changeToState;
		
		protected AnchorPosition _anchorPosition;
		
		/// <summary>
		/// -1 for Top and Left anchors, 1 for Right and Bottom.
		/// </summary>
		protected float _direction;

		protected int _orientation;

		protected Vector2 _wheelCenter;
		
		/// <summary>
		/// Slide offset of the handle during Entering and Exiting.
		/// </summary>
		protected Vector2 _wheelOffset;
		
		private float _wheelCenterOffset;

		protected float _wheelAngleStart;
		
		protected float _wheelAngleOffset;
		
		/// <summary>
		/// Distance of items from the center in apothems, driven by the open and close tweens.
		/// </summary>
		protected float _slicePositonOffset;
			
		protected float _sliceMaxDistance;
		
		protected float _sliceMinDistance;

		protected Vector2 _firstCursorPosition;
		
		/// <summary>
		/// -1 when no item is pressed.
		/// </summary>
		protected int _selectedIndex;

		protected bool _allowRotation;
		
		protected bool _allowSelection;
		
		protected ButtonFrame _wheelButton;

		protected readonly GameControlCollection _handledButtons;

		private String _wheelImage;

		private XTexture2D _xWheelImage;

		private bool _isMultiselect;

		#endregion
	}
}
