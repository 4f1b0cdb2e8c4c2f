/*
 * Keeps a panel parked off one screen edge with only a strip of it showing, and lets the user drag
 * it out along that edge's axis. Hovering the panel lets a left-button press start a pull, and
 * Update then adds cursor movement to an offset, clamps it and places the panel from it every
 * frame. On release a bounce tween takes the offset back to zero, and drag movement is ignored
 * until that tween ends. Pulled and Released are raised at the start and end of each drag.
 */
using System;
using GalveVel.Core.Helpers;
using GalveVel.Core.Input;
using GalveVel.Core.Logic;
using GalveVel.Core.Logic.Easing;
using GalveVel.Core.Render;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GalveVel.Core.UI
{
	public class PullingFrame : GameControl
	{
		protected AnchorPosition _anchorPosition;
		/// <summary>
		/// Distance the panel is pulled out from where it rests: 0 at rest, positive for Left and
		/// Top anchors, negative for Right and Bottom.
		/// </summary>
		protected float _positionOffset;
		/// <summary>
		/// Width of the panel strip left on screen at rest; the drag also stops this far short of
		/// the panel's full size.
		/// </summary>
		protected float _pullingBorderSize;
		protected float _flow;
		protected float _direction;

		protected Panel _pulledPanel;
		protected Button _pullerButton;
		private bool _doPulling;
		/// <summary>
		/// Set while the cursor is over the pulled panel, by its MouseOver and MouseOut handlers;
		/// only then can a press start a pull.
		/// </summary>
		private bool _isPullingAllowed;

		#region Events

		public event EventHandler<EventArgs> Pulled;
		public event EventHandler<EventArgs> Released;

		#endregion

		#region Constructors etc...

		public PullingFrame()
		{
			_anchorPosition = AnchorPosition.Top;
			_positionOffset = 0;
			_pullingBorderSize = 24;
			_flow = 1;
			_direction = 1;

			this.Move(0, 0);
			this.Resize(GameUI.ReferenceWidth, GameUI.ReferenceHeight);
		}

		#endregion

		#region Properties

		public float Width
		{
			get
			{
				return _rectangle.Width;
			}
		}

		public float Height
		{
			get
			{
				return _rectangle.Height;
			}
		}

		/// <summary>
		/// Setting the anchor also sets the drag axis (_flow 0 is horizontal, 1 is vertical) and
		/// _direction, the sign of the visible border offset. The constructor sets these fields
		/// directly to match the default Top anchor.
		/// </summary>
		public AnchorPosition AnchrorPosition
		{
			get
			{
				return _anchorPosition;
			}
			set
			{
				_anchorPosition = value;
				if (_anchorPosition == AnchorPosition.Left)
				{
					_flow = 0;
					_direction = 1;
				}
				else if (_anchorPosition == AnchorPosition.Top)
				{
					_flow = 1;
					_direction = 1;
				}
				else if (_anchorPosition == AnchorPosition.Right)
				{
					_flow = 0;
					_direction = -1;
				}
				else if (_anchorPosition == AnchorPosition.Bottom)
				{
					_flow = 1;
					_direction = -1;
				}

			}
		}

		public float PullingBorderSize
		{
			get
			{
				return _pullingBorderSize;
			}
			set
			{
				_pullingBorderSize = value;
			}
		}

		public Panel PulledPanel
		{
			get
			{
				return _pulledPanel;
			}
			set
			{
				// The old panel leaves the child controls so only the new one is updated and
				// drawn; the new one's hover events decide when a press can start a pull.
				if (_pulledPanel != null)
					this.Controls.Remove(_pulledPanel);
				_pulledPanel = value;
				_pulledPanel.MouseOver += PulledPanel_MouseOver;
				_pulledPanel.MouseOut += PulledPanel_MouseOut;
				this.Controls.Add(_pulledPanel);
			}
		}

		#endregion

		#region Methods

		public override void Update(GameTime gameTime)
		{
			base.Update(gameTime);

			RectangleF r = this.GetRectangle();

			if (_pulledPanel != null)
			{
				if (_isPullingAllowed && Input.IsButtonPress(MouseButton.LeftButton))
				{
					_doPulling = true;
					this.OnPulled();
				}
				if (_doPulling && Input.IsButtonRelease(MouseButton.LeftButton))
				{
					_doPulling = false;

					_tweener = new Tweener(_positionOffset, 0, 700, Easing.Bounce.EaseOut);

					this.OnReleased();
				}
				if (_tweener == null)
				{
					if (_doPulling)
					{
						if (_flow == 0)
							_positionOffset += (Input.CursorPosition.X - Input.CursorPreviousPosition.X) / GameUI.ReferenceUnit.X;
						if (_flow == 1)
							_positionOffset += (Input.CursorPosition.Y - Input.CursorPreviousPosition.Y) / GameUI.ReferenceUnit.Y;

						if (_anchorPosition == AnchorPosition.Left || _anchorPosition == AnchorPosition.Top)
						{
							if (_positionOffset < 0)
								_positionOffset = 0;

							// Clamp to 0 up to size minus border: a 300-wide Left panel with a 24
							// border can be pulled from 0 to 276, where its left edge reaches 0.
							float max = _flow == 0 ? _pulledPanel.Width : _pulledPanel.Height;
							if (_positionOffset > max - _pullingBorderSize)
								_positionOffset = max - _pullingBorderSize;
						}
						else if (_anchorPosition == AnchorPosition.Right || _anchorPosition == AnchorPosition.Bottom)
						{
							if (_positionOffset > 0)
								_positionOffset = 0;

							// Mirror of the clamp above in negative values: a 300-wide Right panel
							// with border 24 moves between 0 and -276.
							float min = _flow == 0 ? _pulledPanel.Width : _pulledPanel.Height;
							if (_positionOffset < -(min - _pullingBorderSize))
								_positionOffset = -(min - _pullingBorderSize);
						}
					}
				}
				else
				{
					_tweener.Update(gameTime);
					_positionOffset = _tweener.Position;
					if (_tweener.IsEnded)
						_tweener = null;
				}

				float delta = 0;
				Vector2 position = _pulledPanel.Rectangle.Location;
				if (_flow == 0)
				{
					// At rest all but the border is off screen: Left gives X = -Width + border,
					// Right gives X = ReferenceWidth - border. The offset is added to this, and
					// the panel is centred on the other axis.
					delta = (_anchorPosition == AnchorPosition.Left ? -_pulledPanel.Width : GameUI.ReferenceWidth) + _pullingBorderSize * _direction;
					position.X = delta + _positionOffset;
					position.Y = (r.Height - _pulledPanel.Height) * 0.5f;
				}
				else
				{
					delta = (_anchorPosition == AnchorPosition.Top ? -_pulledPanel.Height : GameUI.ReferenceHeight) + _pullingBorderSize * _direction;
					position.X = (r.Width - _pulledPanel.Width) * 0.5f;
					position.Y = delta + _positionOffset;
				}
				_pulledPanel.Move(position);
			}

			this.UpdateChildControls(gameTime);
		}

		public override void Draw(GameTime gameTime)
		{
			base.Draw(gameTime);
			this.DrawChildControls(gameTime);
		}

		protected void OnPulled()
		{
			if (this.Pulled != null)
				this.Pulled(this, EventArgs.Empty);
		}
		protected void OnReleased()
		{
			if (this.Released != null)
				this.Released(this, EventArgs.Empty);
		}

		#endregion

		#region Event Handlers

		void PulledPanel_MouseOver(object sender, EventArgs e)
		{
			_isPullingAllowed = true;
		}

		void PulledPanel_MouseOut(object sender, EventArgs e)
		{
			_isPullingAllowed = false;
		}

		#endregion
	}
}
