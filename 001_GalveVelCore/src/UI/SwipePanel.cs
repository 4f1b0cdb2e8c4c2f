/*
 * A horizontal or vertical strip of equal-sized frames that the user drags with the cursor. Each
 * frame holds an image-and-title entry, a child control, or both. Update reads the press, drag,
 * release and coast phases of the left button, turns the drag into a decaying force and clamps the
 * offset to the content span. In Indexed mode it then snaps the selection to the nearest frame,
 * and it finishes by moving the child controls into their frames. Draw uses the same offset and
 * selected index to paint entries, children and pagination markers. The `_entries` list runs
 * parallel to the child controls by position.
 */
namespace GalveVel.Core.UI
{
	using System;
	using System.Collections.Generic;
	using System.Linq;

	using Microsoft.Xna.Framework;
	using Microsoft.Xna.Framework.Graphics;

	using GalveVel.Core;
	using GalveVel.Core.Render;
	using GalveVel.Core.Input;
	
	public class SwipePanel : GameControl
	{
		#region Fields

		protected SwipeMode _swipeMode;
		protected SizeF _frameSize;
		protected ControlFlow _frameOrientation;
		protected float _frameSpacing;
		protected float _outerPan;
		protected bool _isTitleVisible;
		protected bool _ForceRenderChilds;

		protected List<SwipeItem> _entries;

		/// <summary>
		/// Scroll offset measured relative to the selected frame: layout subtracts `_selectedIndex`
		/// times the frame stride, so the selected frame sits at the base position when this is
		/// zero.
		/// </summary>
		private Vector2 _itemOffset;
		/// <summary>
		/// -1 means nothing is selected yet; layout and snapping treat it as 0.
		/// </summary>
		protected int _selectedIndex;
		
		protected float _cursorDownTime;
		protected Vector2 _cursorDownPosition;
		protected float _force;
		protected float _resistancePower;
		protected float _resistanceLinear;
		protected Vector2 _swipeForce;
		protected float _maxSwipeForce;

		protected bool _prevIsActive;
		protected bool _isMultiselect;
		protected bool _allowSelection;
		
		protected bool _shifting;
		
		/// <summary>
		/// Per-frame cursor movement smoothed during a drag, used as the fling velocity on release.
		/// </summary>
		protected Vector2 _lastOffset = Vector2.Zero;

		protected string _markerImage;
		protected XTexture2D[] _xmarkerImage;
		protected float _markerScale;
		protected float _markerHorizontalSpacing;
		protected float _markerVerticalSpacing;

		#endregion

		#region Constructors

		public SwipePanel()
		{
			_frameOrientation = ControlFlow.Horizontal;
			_canBecomeActive = true;
			_swipeForce = new Vector2(0f, 0f);
			_maxSwipeForce = 50f;
			_markerScale = 1f;
			_markerHorizontalSpacing = 24f;
			_markerVerticalSpacing = 24f;

			this._swipeMode = SwipeMode.Indexed;
			this._selectedIndex = -1;

			this._resistancePower = 1.75f;
			this._resistanceLinear = 3f;

			this._entries = new List<SwipeItem>();

			this._isTitleVisible = true;
			
			_childControls.CollectionChanged += ChildControls_CollectionChanged;
			
			this._isMultiselect = false;

			// Overscroll allowance past either end of the content; the starting offset equals the
			// upper clamp bound used in Update.
			_outerPan = GameUI.ReferenceWidth / 15f;
			_itemOffset.X = _outerPan;
			_ForceRenderChilds = false;
		}

		#endregion

		#region Properties

		public Vector2 Offset
		{
			get { return _itemOffset; }
			set { _itemOffset = value; }
		}

		public float ResistancePower
		{
			get { return this._resistancePower; }
			set { this._resistancePower = value; }
		}

		public float ResistanceLinear
		{
			get { return this._resistanceLinear; }
			set { this._resistanceLinear = value; }
		}
		public float OuterPan
		{
			get { return _outerPan; }
			set { _outerPan = value; }
		}
		public SwipeMode SwipeMode
		{
			get { return this._swipeMode; }
			set { this._swipeMode = value; }
		}

		public SizeF FrameSize
		{
			get { return this._frameSize; }
			set { this._frameSize= value; }
		}

		public float FrameSpacing
		{
			get { return _frameSpacing; }
			set { _frameSpacing = value; }
		}
		
		public ControlFlow FrameOrientation
		{
			get { return this._frameOrientation; }
			set { this._frameOrientation = value; }
		}

		public float MaxSwipeForce
		{
			get { return _maxSwipeForce; }
			set { _maxSwipeForce = value; }
		}
		
		/// <summary>
		/// Takes a comma-separated list of resource names and looks each one up after trimming.
		/// Draw draws markers only when exactly two textures result: index 0 for unselected pages
		/// and index 1 for the selected one. Null or whitespace input leaves the previous value in
		/// place.
		/// </summary>
		public string MarkerImage 
		{ 
			get 
			{
				return this._markerImage;
			}
			set
			{
				if(!string.IsNullOrWhiteSpace(value))
				{
					this._markerImage = value;
					this._xmarkerImage = _markerImage.Split(',')
						.Select(s => GameContext.Current.Resources.GetXTexture(s.Trim()))
						.ToArray();
				}
			}
		}
		
		public float MarkerScale
		{
			get { return this._markerScale; }
			set { this._markerScale = value; }
		}
		
		public float MarkerHorizontalSpacing
		{
			get { return this._markerHorizontalSpacing; }
			set { this._markerHorizontalSpacing = value; }
		}
		
		public float MarkerVerticalSpacing
		{
			get { return this._markerVerticalSpacing; }
			set { this._markerVerticalSpacing = value; }
		}
		
		public int SelectedIndex
		{
			get { return _selectedIndex; }
			set { _selectedIndex = value; }
		}

		public GameControlCollection Controls
		{
			get { return base.Controls; }
		}

		public bool IsTitleVisible
		{
			get { return _isTitleVisible; }
			set { _isTitleVisible = value; }
		}

		public bool IsMultiselect
		{
			get { return _isMultiselect; }
			set { _isMultiselect = value; }
		}

		public bool ForceRenderChilds
		{
			get { return _ForceRenderChilds; }
			set { _ForceRenderChilds = value; }
		}
		
		#endregion

		#region Methods

		public override void Update(GameTime gameTime)
		{
			base.Update(gameTime);
			
			bool horzFlow = _frameOrientation == ControlFlow.Horizontal;

			bool isActive = this.IsActive;
			
			// The cursor is converted to panel-local relative coordinates, the space children are
			// positioned in by UpdateChildControls. Hovering any child counts as activity even
			// when the panel itself is not active.
			foreach(var c in _childControls)
			{
				Vector2 p = GameUI.ToRelative(GameContext.Current.Input.CursorPosition);
				p.X -= GetRectangle().Left;
				p.Y -= GetRectangle().Top;
				if(c.Rectangle.Contains(p))
				{
					isActive = true;
					break;
				}
			}

			float timeSpan = (float)gameTime.ElapsedGameTime.TotalSeconds;

			this._allowSelection = true;
			
			// Press: starts a new gesture by recording where it began and clearing the drag flag.
			if(isActive && this.Input.IsButtonPress(MouseButton.LeftButton))
			{
				this._shifting = false;
				this._cursorDownTime = (float)gameTime.TotalGameTime.TotalSeconds;
				this._cursorDownPosition = this.Input.CursorPosition;
			}
			else if(isActive && this.Input.IsButtonDown(MouseButton.LeftButton))
			{
				this._force = 0f;
				// Dragging moves the offset directly and zeroes the force, so no momentum builds
				// until release. With deltas of 10 and then 20, `_lastOffset` goes 0 → 5 → 12.5.
				this._itemOffset += this.Input.CursorDelta;
				this._lastOffset = this._lastOffset * 0.5f + 0.5f * this.Input.CursorDelta;
				// Once the cursor has moved more than 11 units horizontally from the press point,
				// the gesture stays a drag until the next press. This keeps children from
				// receiving the click.
				this._shifting |= Math.Abs(_cursorDownPosition.X - this.Input.CursorPosition.X) > 11;

				this._allowSelection = !this._shifting;
			}
			else if((isActive && this.Input.IsButtonRelease(MouseButton.LeftButton))
				|| (!isActive && this._prevIsActive))
			{
				float d = (this._cursorDownPosition - this.Input.CursorPosition).Length();

				if(d > 50f)
				{
					// The frame time is floored at 1/60 s. Example: `_lastOffset.X` = 20 at 1/60 s
					// gives 0.008 × 20 × 60 = 9.6.
					this._force = 0.008f * (horzFlow ? this._lastOffset.X : this._lastOffset.Y) / Math.Max(timeSpan, 1f / 60f);

					this._allowSelection = false;

					// Update currently selection index
					if(this._swipeMode == SwipeMode.Indexed)
						this.UpdateNearestItemIndex();
				}
			}
			else if(isActive)
			{
				this._allowSelection = Math.Abs(this._force) < 0.1f;

				// Nonlinear friction. With force 9.6, power 1.75, linear 3 and 1/60 s, e ≈ 52.4 /
				// 3 / 60 ≈ 0.29, so the force becomes about 9.31. A larger force decays
				// proportionally faster. The force is zeroed rather than allowed to change sign.
				float e = timeSpan * (float)Math.Pow(Math.Abs((float)this._force), this._resistancePower) / this._resistanceLinear;
				if(Math.Abs(this._force) < e)
					this._force = 0f;
				else
					this._force -= e * Math.Sign(this._force);

				// The step applied this frame is capped at `_maxSwipeForce` each way while
				// `_force` keeps its full value. A force under 1 is zeroed only after `fs` is
				// taken, so that last small step still moves the offset once.
				float fs = MathHelper.Clamp(this._force, -this._maxSwipeForce, this._maxSwipeForce);
				if(Math.Abs(this._force) < 1f)
					this._force = 0f;

				this._swipeForce.X = horzFlow ? fs : 0;
				this._swipeForce.Y = horzFlow ? 0 : fs;
				this._itemOffset += GameUI.ToAbsolute(this._swipeForce);
			}

			// Allowed range along X. Example: frames 400 wide, spacing 20, five children and a
			// reference width of 1000 give itemsWidth = 2100 − 1000 − 20 = 1080, itemsRight = 0
			// and cutOffRight = `_outerPan`. The offset is then held in [−1080 − pan, pan]. When
			// the content is narrower than the reference width, itemsRight eats into the
			// overscroll allowance.
			float itemsWidth = ((this._frameSize.Width + this._frameSpacing) * this._childControls.Count) - GameUI.ReferenceWidth - this._frameSpacing;
			float itemsRight = Math.Max(0, -itemsWidth);
			float cutOffRight = Math.Max(0, _outerPan - Math.Max(0, itemsRight));

			_itemOffset.X = MathHelper.Clamp(this._itemOffset.X, -itemsWidth - cutOffRight, cutOffRight);

			// The same bounds worked out for the vertical direction, using heights and the
			// reference height.
			float itemsHeight = ((this._frameSize.Height + this._frameSpacing) * this._childControls.Count) - GameUI.ReferenceHeight - this._frameSpacing;
			float itemsBottom = Math.Max(0, -itemsHeight); 
			float cutOffBottom = Math.Max(0, _outerPan - Math.Max(0, itemsBottom));

			_itemOffset.Y = MathHelper.Clamp(this._itemOffset.Y, -itemsHeight - cutOffBottom, cutOffBottom);

			// While a coasting step is still larger than 5, the selection follows the nearest
			// frame. UpdateNearestItemIndex zeroes `_swipeForce` when the index changes.
			if(this._swipeMode == SwipeMode.Indexed)
			{
				if(horzFlow)
				{
					if(Math.Abs(this._swipeForce.X) > 5)
						UpdateNearestItemIndex();
				}
				else
				{
					if(Math.Abs(this._swipeForce.Y) > 5)
						UpdateNearestItemIndex();
				}
			}

			// Remembered so that the next frame can treat losing activity mid-gesture as a
			// release.
			this._prevIsActive = isActive;

			// Children are positioned after the offset is clamped and snapped, so they match what
			// Draw paints this frame.
			UpdateChildControls(gameTime);
		}
		
		public override void Draw(GameTime gameTime)
		{
			base.Draw(gameTime);

			SpriteBatch sb = GameContext.Current.SpriteBatch;
			RectangleF rect = GetRectangle();
			float z = _renderDepth;

			bool horzFlow = _frameOrientation == ControlFlow.Horizontal;

			if(!string.IsNullOrWhiteSpace(_image))
			{
				Vector2 pos = rect.Center;
				Vector2 scale = new Vector2(rect.Width / this._ximage.Rectangle.Width, rect.Height / this._ximage.Rectangle.Height);
				sb.Draw(
					_ximage.Texture2D,
					position: GameUI.ToAbsolute(pos),
					sourceRectangle: _ximage.Rectangle,
					color: _imageColor * _transparency,
					rotation: this._angle,
					origin: _ximage.Center,
					scale: GameUI.ToAbsolute(scale),
					effects: SpriteEffects.None,
					layerDepth: LayerDepth.GetAdjacentZ(ref z, AdjacentDepth.Front));
			}

			// Flowing mode anchors the first frame at the panel's top-left. Indexed mode centres
			// the selected frame in the panel.
			float f = this._swipeMode == SwipeMode.Flowing ? 0f : 0.5f;

			RectangleF r = new RectangleF(
				rect.X + (rect.Width - this._frameSize.Width) * f, 
				rect.Y + (rect.Height - this._frameSize.Height) * f, 
				this._frameSize.Width, 
				this._frameSize.Height);
			r.X += horzFlow ? _itemOffset.X - (_selectedIndex == -1 ? 0 : _selectedIndex) * (_frameSize.Width + _frameSpacing) : 0;
			r.Y += horzFlow ? 0 : _itemOffset.Y - (_selectedIndex == -1 ? 0 : _selectedIndex) * (_frameSize.Height + _frameSpacing);
			
			foreach(var e in this._entries)
			{
				RectangleF sr = r;
				sr.Inflate(10, 10);
				// An entry is skipped while its trailing edge is still before the panel's start.
				// Entries without an image still advance the position, so they take up a slot.
				if(e.Image != null && ((horzFlow && r.X + r.Width >= rect.X) || (!horzFlow && r.Y + r.Height >= rect.Y)))
				{
					sb.DrawRectangle(
						GameUI.ToAbsolute(sr),
						Color.Black,
						LayerDepth.GetAdjacentZ(_renderDepth, AdjacentDepth.Back));

					Vector2 pos = r.Center;
					Vector2 scale = new Vector2(r.Width / e.Image.Rectangle.Width, r.Height / e.Image.Rectangle.Height);
					sb.Draw(
						e.Image.Texture2D,
						position: GameUI.ToAbsolute(pos),
						sourceRectangle: e.Image.Rectangle,
						color: Color.White,
						rotation: this._angle,
						origin: e.Image.Center,
						scale: GameUI.ToAbsolute(scale),
						effects: SpriteEffects.None,
						layerDepth: LayerDepth.GetAdjacentZ(ref z, AdjacentDepth.Front));
				}

				// We don't handle title for vertically flowing content
				// since the image is the content in that context.
				if(horzFlow && IsTitleVisible && !string.IsNullOrEmpty(e.Text))
				{
					SpriteFont font = !string.IsNullOrWhiteSpace(e.Font) ? GameContext.Current.Fonts[e.Font] : GameContext.Current.Fonts.DefaultFont;
					
					// The title is scaled to fill 80% of the reference width minus spacing, times
					// FontScale, whatever its length. It is then centred horizontally above its
					// frame.
					int width = (int)((GameUI.ReferenceWidth - this._frameSpacing) * 0.8f * e.FontScale);
					Vector2 size = font.MeasureString(e.Text);
					float scale = width / size.X;
					size *= scale;

					sb.DrawString(
						font,
						e.Text,
						position: GameUI.ToAbsolute(new Vector2(r.Center.X - size.X / 2, r.Y - size.Y)),
						color: e.FontColor,
						scale: GameUI.ToAbsolute(scale));
				}

				if(horzFlow)
				{
					r.X += r.Width + _frameSpacing;
					// Stops once a frame would start past the panel's far edge, since later
					// entries are off-screen too.
					if(r.X >= rect.X + rect.Width)
						break;
				}
				else
				{
					r.Y += r.Height + _frameSpacing;
					if(r.Y >= rect.Y + rect.Height)
						break;
				}
			}
			
			// This is to render child controls
			DrawChildControls(gameTime);

			if(horzFlow)
			{
				// Draw pagination markers
				if(!string.IsNullOrWhiteSpace(this._markerImage) && this._xmarkerImage != null && this._xmarkerImage.Length == 2 && this._entries.Count > 1)
				{
					// Half the entry count centres the marker row. With 4 entries h = 2, so marker
					// 0 sits two steps left of centre and marker 3 one step right. A step is the
					// marker width plus horizontal spacing.
					float h = (float)((double)this._entries.Count * 0.5f);

					for(int i = 0; i < this._entries.Count; i++)
					{
						XTexture2D t = i != this._selectedIndex ? this._xmarkerImage[0] : this._xmarkerImage[1];
						bool s = i == this._selectedIndex;
						
						if(t != null)
						{
							float h2 = h - i;
							Vector2 g = t.Size * this._markerScale;

							// We are using ints for a pixel perfect placement
							Vector2 gp = new Vector2(
								(int)(rect.Center.X - h2 * (g.X + this._markerHorizontalSpacing)), 
								(int)(r.Y + r.Height + this._markerVerticalSpacing));
							Color color = Color.White * (s ? 1f : 0.65f);
							sb.Draw(
								t.Texture2D,
								position: GameUI.ToAbsolute(gp),
								sourceRectangle: t.Rectangle,
								color: color,
								rotation: 0.0f,
								origin: Vector2.Zero, 
								scale: this._markerScale,
								effects: SpriteEffects.None,
								layerDepth: LayerDepth.GetAdjacentZ(ref z, AdjacentDepth.Front));
						}
					}
				}
				
			}
		}

		/// <summary>
		/// Removes the entry at the same position as the child so the two lists stay aligned. The
		/// removal itself is ignored by the collection-change handler, which reacts only to
		/// additions.
		/// </summary>
		public void RemoveControl(GameControl gameControl)
		{
			int i = 0;
			foreach(var c in this._childControls)
			{
				if(c == gameControl)
				{
					if(i < this._entries.Count)
						this._entries.RemoveAt(i);
					break;
				}
				i++;
			}
			this.Controls.Remove(gameControl);
		}

		/// <summary>
		/// Adds an entry with no child control; Draw still paints its image and title.
		/// </summary>
		public void AddItem(string image, Vector2 scale, string text, string font, float fontScale, Color fontColor)
		{
			this._entries.Add(new SwipeItem(image, scale, text, font, fontScale, fontColor));
		}

		public void AddItem(string image, Vector2 scale, string text)
		{
			this._entries.Add(new SwipeItem(image, scale, text));
		}

		public void AddItem(string text, string font, float fontScale, Color fontColor, GameControl control)
		{
			// The entry is added before the child so that, when the collection-change handler
			// runs, the counts already match and no extra empty entry is created.
			this.AddItem(default(string), new Vector2(1), text, font, fontScale, fontColor);
			this._childControls.Add(control);
		}

		public void AddItem(string text, GameControl control)
		{
			this.AddItem(default(string), new Vector2(1), text);
			this._childControls.Add(control);
		}

		public void AddControl(GameControl control)
		{
			this.AddItem(default(string), new Vector2(1), null);
			this._childControls.Add(control);
		}

		/// <summary>
		/// Moves one frame stride toward higher indices. In Indexed mode the snap then rebases the
		/// offset onto the new selected frame.
		/// </summary>
		public void GoToNextFrame()
		{
			bool horzFlow = _frameOrientation == ControlFlow.Horizontal;
			// Sets the applied step and moves the offset by one frame stride. _force is not touched
			// here.
			this._swipeForce.X = horzFlow ? -this._maxSwipeForce : 0;
			this._swipeForce.Y = horzFlow ? 0 : -this._maxSwipeForce;
			this._itemOffset.X -= horzFlow ? _frameSize.Width + _frameSpacing : 0;
			this._itemOffset.Y -= horzFlow ? 0 : _frameSize.Height + _frameSpacing;
			if(this._swipeMode == SwipeMode.Indexed)
				UpdateNearestItemIndex();
		}

		/// <summary>
		/// Mirror of GoToNextFrame toward lower indices.
		/// </summary>
		public void GoToPreviousFrame()
		{
			bool horzFlow = _frameOrientation == ControlFlow.Horizontal;

			this._swipeForce.X = horzFlow ? this._maxSwipeForce : 0;
			this._swipeForce.Y = horzFlow ? 0 : this._maxSwipeForce;
			this._itemOffset.X += horzFlow ? _frameSize.Width + _frameSpacing : 0;
			this._itemOffset.Y += horzFlow ? 0 : _frameSize.Height + _frameSpacing;
			if(this._swipeMode == SwipeMode.Indexed)
				UpdateNearestItemIndex();
		}
				
		#region Events

		public event EventHandler<EventArgs> SelectedIndexChanged;

		protected void OnSelectedIndexChanged()
		{
			if(this.SelectedIndexChanged != null)
				this.SelectedIndexChanged(this, EventArgs.Empty);
		}

		#endregion

		protected override void UpdateChildControls(GameTime gameTime)
		{
			if(!this.IsEnabled)
				return;

			// Children are laid out in panel-local coordinates starting at 0 rather than at the
			// panel's screen position.
			var r = GetRectangle();

			bool horzFlow = _frameOrientation == ControlFlow.Horizontal;

			int childCount = _childControls.Count;
			// When all frames together are smaller than the panel, this centres the whole set.
			// Otherwise it is clamped to 0 and has no effect.
			Vector2 frameOffset = new Vector2(
				Math.Max(0, 0.5f * (r.Width - _frameSize.Width * childCount - _frameSpacing * (childCount - 1))),
				Math.Max(0, 0.5f * (r.Height - _frameSize.Height * childCount - _frameSpacing * (childCount - 1))));

			float f = this._swipeMode == SwipeMode.Flowing ? 0 : 0.5f;

			RectangleF rr = new RectangleF(
				(r.Width - _frameSize.Width) * f,
				(r.Height - _frameSize.Height) * f,
				_frameSize.Width,
				_frameSize.Height);

			int index = _selectedIndex == -1 ? 0 : _selectedIndex;
			if(horzFlow)
			{
				rr.X += this._itemOffset.X - index * (_frameSize.Width + _frameSpacing) - frameOffset.X;
				rr.Y = 0;
			}
			else
			{
				rr.X += 0;
				rr.Y += this._itemOffset.Y - index * (_frameSize.Height + _frameSpacing) - frameOffset.Y;
			}

			foreach(var c in this._childControls)
			{
				Vector2 p = new Vector2(rr.X + (rr.Width - c.Width) * 0.5f, rr.Y + (rr.Height - c.Height) * 0.5f);
				c.Move(p);

				// During a drag or a strong coast, children are disabled and not updated, so a
				// swipe cannot trigger them.
				c.IsEnabled = this._allowSelection;
				// A child is visible when any part of it overlaps the panel span along the flow
				// direction; ForceRenderChilds overrides this.
				c.IsVisible = horzFlow ? 
					c.Left + c.Width >= 0 && c.Left <= r.Width : 
					c.Top + c.Height >= 0 && c.Top <= r.Height;
				c.IsVisible |= _ForceRenderChilds;

				if(this._allowSelection)
					c.Update(gameTime);

				rr.X += horzFlow ? rr.Width + _frameSpacing : 0;
				rr.Y += horzFlow ? 0 : rr.Height + _frameSpacing;
			}
		}

		/// <summary>
		/// Picks the entry whose frame is closest to the base position and rebases the offset onto
		/// it.
		/// </summary>
		private void UpdateNearestItemIndex()
		{
			bool horzFlow = _frameOrientation == ControlFlow.Horizontal;

			int index = 0;
			float nearestNormDistance = float.MaxValue;
			int nextIndex = -1;

			int normIndex = _selectedIndex == -1 ? 0 : _selectedIndex;

			foreach(var e in this._entries)
			{
				// Example: selected index 0, stride 420 and offset −430. Index 1 gives |−430 +
				// 420| = 10 and wins.
				float normDistance = Math.Abs((horzFlow ? this._itemOffset.X : this._itemOffset.Y) + (index - normIndex) * ((horzFlow ? this._frameSize.Width : this._frameSize.Height) + _frameSpacing));
				if(normDistance < nearestNormDistance)
				{
					nearestNormDistance = normDistance;
					nextIndex = index;
				}
				index++;
			}

			if(this._selectedIndex != nextIndex)
			{
				// The offset is rebased so the view does not jump. In the example it becomes −430
				// + 420 = −10, and with index 1 the layout still puts the frame at −10 − 420 =
				// −430.
				this._itemOffset.X -= horzFlow ? (normIndex - nextIndex) * (_frameSize.Width + _frameSpacing) : 0;
				this._itemOffset.Y -= horzFlow ? 0 : (normIndex - nextIndex) * (_frameSize.Height + _frameSpacing);
				this._selectedIndex = nextIndex;
				this._swipeForce = Vector2.Zero;

				OnSelectedIndexChanged();
			}
		}

		#endregion

		#region Event Handlers

		/// <summary>
		/// Keeps one entry per child: a child added directly, without a matching entry, gets a
		/// blank entry.
		/// </summary>
		private void ChildControls_CollectionChanged(object sender, CollectionChangeEventArgs e)
		{
			if(e.Change == CollectionChange.Added)
				if(_childControls.Count != _entries.Count)
					AddItem(null, new Vector2(1), string.Empty);
		}

		#endregion
	}

	/// <summary>
	/// Indexed snaps to frames and centres the selected one. Flowing scrolls freely from the
	/// top-left.
	/// </summary>
	public enum SwipeMode
	{
		Indexed = 0,
		Flowing = 1
	}

	/// <summary>
	/// Display data for one frame. Image stays null when no name is given, and Draw then skips the
	/// picture. The short constructor leaves Font null, so Draw falls back to the default font, at
	/// scale 1 in white.
	/// </summary>
	public class SwipeItem
	{
		public SwipeItem(string image, Vector2 scale, string text, string font, float fontScale, Color fontColor)
		{
			if(!string.IsNullOrWhiteSpace(image))
			{
				this.Image = GameContext.Current.Resources.GetXTexture(image);
			}
			this.ImageScale = scale;
			this.ImageColor = Color.White;
			this.Text = text;
			this.Font = font;
			this.FontScale = fontScale;
			this.FontColor = fontColor;
		}

		public SwipeItem(string image, Vector2 scale, string text)
			: this(image, scale, text, null, 1, Color.White)
		{
		}

		public XTexture2D Image { get; private set; }
		public Vector2 ImageScale { get; set; }
		public Color ImageColor { get; set; }
		public string Text { get; private set; }
		public string Font { get; private set; }
		public float FontScale { get; private set; }
		public Color FontColor { get; private set; }
	}
}
