namespace GalveVel.Kids.UI
{
	using System;
	using System.Collections.Generic;
	using Microsoft.Xna.Framework;

	using GalveVel.Core;
	using GalveVel.Core.Input;
	using GalveVel.Core.UI;

	/// <summary>
	/// Horizontal strip of child controls with one focused item at its centre, drawn Scale times
	/// its own size; the others line up on both sides. Dragging scrolls the strip and on release it
	/// settles on the nearest item. The item that the strip settles on is the focused one
	/// (ItemFocused, also raised for the first item once the carousel starts). A tap on an item
	/// raises ItemClicked, whether the item is enabled or not.
	/// </summary>
	public class Carousel : GameControl
	{
		#region Fields

		// Cursor travel, in reference units, under which a press and release count as a tap.
		protected const float TapDistance = 11f;
		// Share of the remaining distance to the target item covered per second while settling.
		protected const float SettleSpeed = 8f;

		protected float _scale;
		// Scroll position in items: 0 centres the first item, 1 the second, and so on.
		protected float _position;
		protected int _targetIndex;
		protected int _focusedIndex;

		protected bool _isPressed;
		protected bool _isDragging;
		protected Vector2 _cursorDownPosition;
		protected float _pressPosition;

		// Each item's own size, taken the first time the item is laid out.
		protected Dictionary<GameControl, SizeF> _itemSizes;

		#endregion

		#region Constructors

		public Carousel()
		{
			_canBecomeActive = true;
			_scale = 1f;
			_position = 0;
			_targetIndex = 0;
			_focusedIndex = -1;
			_itemSizes = new Dictionary<GameControl, SizeF>();
		}

		#endregion

		#region Properties

		public new GameControlCollection Controls
		{
			get { return base.Controls; }
		}

		/// <summary>
		/// Size of the focused item against its own size; items beside it shrink back to their own
		/// size one item away from the centre.
		/// </summary>
		public float Scale
		{
			get { return _scale; }
			set { _scale = value; }
		}

		#endregion

		#region Events

		public event EventHandler<CarouselEventArgs> ItemClicked;
		public event EventHandler<CarouselEventArgs> ItemFocused;

		#endregion

		#region Methods

		/// <summary>
		/// Scrolls the strip until the given item sits at the centre; it is focused once there.
		/// </summary>
		public void GoToControl(GameControl control)
		{
			int index = this.Controls.IndexOf(control);
			if (index >= 0)
				_targetIndex = index;
		}

		public override void Update(GameTime gameTime)
		{
			base.Update(gameTime);

			int count = this.Controls.Count;
			float elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;
			float spacing = GetSpacing();
			Vector2 cursor = GameUI.ToRelative(this.Input.CursorPosition);

			if (count > 0)
			{
				if (this.IsActive && this.Input.IsButtonPress(MouseButton.LeftButton))
				{
					_isPressed = true;
					_isDragging = false;
					_cursorDownPosition = cursor;
					_pressPosition = _position;
				}
				else if (_isPressed && this.Input.IsButtonDown(MouseButton.LeftButton))
				{
					float dx = cursor.X - _cursorDownPosition.X;
					_isDragging |= Math.Abs(dx) > TapDistance;
					if (_isDragging && spacing > 0)
						_position = MathHelper.Clamp(_pressPosition - dx / spacing, -0.5f, count - 0.5f);
				}
				else if (_isPressed)
				{
					_isPressed = false;
					if (_isDragging)
					{
						_targetIndex = (int)Math.Round(MathHelper.Clamp(_position, 0, count - 1));
					}
					else
					{
						GameControl item = GetItemAt(cursor);
						if (item != null)
							OnItemClicked(item);
					}
					_isDragging = false;
				}

				_targetIndex = (int)MathHelper.Clamp(_targetIndex, 0, count - 1);

				// While the strip is not held it eases towards the target item.
				if (!_isDragging)
				{
					float distance = _targetIndex - _position;
					if (Math.Abs(distance) < 0.01f)
						_position = _targetIndex;
					else
						_position += distance * Math.Min(1f, elapsed * SettleSpeed);

					if (_position == _targetIndex && _focusedIndex != _targetIndex)
					{
						_focusedIndex = _targetIndex;
						OnItemFocused(this.Controls[_focusedIndex]);
					}
				}
			}

			LayoutItems(spacing);

			UpdateChildControls(gameTime);
		}

		public override void Draw(GameTime gameTime)
		{
			base.Draw(gameTime);

			DrawChildControls(gameTime);
		}

		protected void OnItemClicked(GameControl control)
		{
			if (ItemClicked != null)
				ItemClicked(this, new CarouselEventArgs(control));
		}

		protected void OnItemFocused(GameControl control)
		{
			if (ItemFocused != null)
				ItemFocused(this, new CarouselEventArgs(control));
		}

		/// <summary>
		/// Distance between the centres of two neighbouring items: the widest item's own width and
		/// a fifth of it as gap.
		/// </summary>
		protected float GetSpacing()
		{
			float width = 0;
			foreach (GameControl c in this.Controls)
				width = Math.Max(width, GetItemSize(c).Width);
			return width * 1.2f;
		}

		protected SizeF GetItemSize(GameControl control)
		{
			SizeF size;
			if (!_itemSizes.TryGetValue(control, out size))
			{
				// An item added without a size takes its image's own size, as the other controls do.
				if (control.Width == 0 || control.Height == 0)
					control.AdjustSizeByImage();
				size = control.Size;
				_itemSizes.Add(control, size);
			}
			return size;
		}

		/// <summary>
		/// Places each item by its distance from the scroll position, relative to the carousel,
		/// on the middle line of the carousel's part that lies on the screen, and hides the items
		/// whose centre falls outside it.
		/// </summary>
		protected void LayoutItems(float spacing)
		{
			RectangleF rect = GetActivableArea();
			float middle = (Math.Max(rect.Top, 0) + Math.Min(rect.Bottom, GameUI.ReferenceHeight)) / 2 - rect.Top;
			for (int i = 0; i < this.Controls.Count; i++)
			{
				GameControl c = this.Controls[i];
				SizeF size = GetItemSize(c);
				float offset = i - _position;
				float grow = 1f + (_scale - 1f) * Math.Max(0f, 1f - Math.Abs(offset));

				c.Resize(size.Width * grow, size.Height * grow);
				c.Center(this.Width / 2 + offset * spacing, middle);
				c.IsVisible = Math.Abs(offset * spacing) <= this.Width / 2;
			}
		}

		/// <summary>
		/// The visible item under a point given in reference units, the nearest to the centre when
		/// items overlap.
		/// </summary>
		protected GameControl GetItemAt(Vector2 point)
		{
			RectangleF rect = GetRectangle();
			Vector2 p = new Vector2(point.X - rect.Left, point.Y - rect.Top);

			GameControl found = null;
			float best = float.MaxValue;
			for (int i = 0; i < this.Controls.Count; i++)
			{
				GameControl c = this.Controls[i];
				float distance = Math.Abs(i - _position);
				if (c.IsVisible && c.Rectangle.Contains(p) && distance < best)
				{
					found = c;
					best = distance;
				}
			}
			return found;
		}

		#endregion
	}
}
