/*
 * Holds the on-screen controls of a game view and places them at named anchor points, which
 * SetAnchor can also read from a text list. Each frame, HandleInput, Update and Draw walk the
 * control collection by index. They pass work only to visible controls, and for input and update
 * only to enabled ones. When editing is on, the mouse and arrow keys select, move, rotate and
 * resize one control, and Draw writes cursor and selection details to the debug console.
 * SetGameControlAdapter picks a control adapter class by the display size it declares.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using GalveVel.Core.Input;
using GalveVel.Core.Logic;
using GalveVel.Core.UI;

using System.Globalization;

namespace GalveVel.Core.View
{
	public class UserInterface : ViewComponent
	{

		#region Fields

		/// <summary>
		/// Set either through the ControlAdapter property or by SetGameControlAdapter.
		/// </summary>
		private GameControlAdapter _controlAdapter;

		private readonly GameControlCollection _childControls;

		/// <summary>
		/// Offset from the control's location to the cursor, captured on a right-button press while
		/// Shift is held. Dragging keeps this offset, so the control does not jump to the cursor.
		/// </summary>
		private Vector2 _editControlOffset;
		private bool _isInputEnabled;
		
		private bool _isEditingEnabled;

		#endregion

		#region Constructors

		public UserInterface(GameView view)
			: base(view)
		{
			_anchorPoints = new Dictionary<string, AnchorPoint>();
			
			// Doubling the viewport centre gives its size for a viewport at the origin: for
			// 1280x720 the centre (640,360) becomes (1280,720).
			Vector2 screenSize = GameContext.Current.GraphicsDevice.Viewport.Bounds.Center.ToVector2() * 2;
			
			// The per-axis ratio of screen size to the configured natural background size, reduced
			// to one float by Max(). AnchorControl uses it to scale controls.
			GameUI.BackgroundScaleFactor = (screenSize / GameContext.Current.Configuration.BackgroundNaturalSize).Max();
			
			_childControls = new GameControlCollection(this);
			_isInputEnabled = true;
			_isEditingEnabled = false;  // Do not perform the edit operations on graphical controls
		}

		#endregion

		#region Properties

		private Dictionary<string, AnchorPoint> _anchorPoints;

		public int GetAnchorsCount()
		{
			return _anchorPoints.Count;
		}

		public AnchorPoint GetAnchor(string name)
		{
			// The dictionary indexer throws KeyNotFoundException for a name that was never set.
			return _anchorPoints[name];
		}

		public void SetAnchor(String data)
		{
			try
			{
				int start = 0;

				while (true)
				{
					int i = data.IndexOf('@', start);
					int j = data.IndexOf(';', start);

					if (i == -1 || j == -1)
						break;

					string d = data.Substring(i, j - i + 1);

					string n = d.Substring(1, d.IndexOf('=') - 1).Trim();

					string l = d.Substring(d.IndexOf('=') + 1).Trim();
					float x = float.Parse(l.Substring(0, l.IndexOf(',')), CultureInfo.InvariantCulture);
					float y = float.Parse(l.Substring(l.IndexOf(',') + 1, l.IndexOf(';') - l.IndexOf(',') - 1), CultureInfo.InvariantCulture);

					Vector2 location = new Vector2(x, y);

					SetAnchor(n, location);

					start = j + 1;
				}
			}
			catch (Exception)
			{
				throw new InvalidOperationException("Invalid board anchors data.");
			}
		}

		/// <summary>
		/// Both branches store a new AnchorPoint, so setting an existing name replaces its
		/// location.
		/// </summary>
		public void SetAnchor(string name, Vector2 location)
		{
			if(_anchorPoints.Keys.Contains(name))
				_anchorPoints[name] = new AnchorPoint { Name = name, Location = location };
			else
				_anchorPoints.Add(name, new AnchorPoint { Name = name, Location = location });
		}

		/// <summary>
		/// A scale of 0 keeps the control's size. A positive scale is multiplied by the relative
		/// background factor and then applied by image size, or as the animation scale for animated
		/// buttons and frames; other controls are not resized. The control is added to Controls
		/// only once.
		/// </summary>
		public void AnchorControl(GameControl control, AnchorPoint anchorPoint, float scale = 0)
		{
			if (scale > 0)
			{
				scale *= GameUI.BackgroundScaleFactor.ToRelative();

				if (control.Image != null)
					control.AdjustSizeByImage(scale, float.MaxValue, float.MaxValue);
				else if (control is AnimatedButton)
					(control as AnimatedButton).AnimationScale = scale;
				else if (control is AnimatedFrame)
					(control as AnimatedFrame).AnimationScale = scale;
			}

			control.Center(anchorPoint.ToRelative());

			if (!this.Controls.Contains(control))
				this.Controls.Add(control);
		}

		public void AnchorControl(GameControl control, Vector2 anchorPoint, float scale = 0)
		{
			AnchorControl(control, new AnchorPoint { Location = anchorPoint }, scale);
		}

		public void AnchorControl(GameControl control, String anchorPoint, float scale = 0)
		{
			// Throws if no anchor with this name has been set.
			this.AnchorControl(control, this.GetAnchor(anchorPoint), scale);
		}

		public GameControlCollection Controls
		{
			get { return _childControls; }
		}

		public GameControlAdapter ControlAdapter
		{
			get { return _controlAdapter; }
			set { this._controlAdapter = value; }
		}

		public GameControl FocusControl { get; internal set; }

		public GameControl ActiveControl { get; internal set; }

		public GameControl EditControl { get; internal set; }

		public bool IsInputEnabled
		{
			get { return _isInputEnabled; }
			set 
			{ 
				_isInputEnabled = value;
				// Turning input off clears ActiveControl; turning it on keeps the current value.
				this.ActiveControl = value ? this.ActiveControl : null;
			}
		}

		public bool IsEditingEnabled
		{
			get { return false; }
			set { _isEditingEnabled = false; }
		}
		#endregion

		#region Methods
		
		public override void Prepare()
		{
			// Clears the focus, active and edit selections before the base preparation.
			this.FocusControl = null;
			this.ActiveControl = null;
			this.EditControl = null;

			base.Prepare();
		}

		public override void HandleInput(InputController input)
		{
			if (_isInputEnabled)
			{
				int controlsCount = this.Controls.Count;
				for (int i = 0; i < controlsCount; i++)
				{
					GameControl control = this.Controls[i];
					if (control.IsEnabled && control.IsVisible)
					{
						control.HandleInput(input);

						// The count is read again after each handled control, because a control's
						// input handling may change the collection.
						controlsCount = this.Controls.Count;
					}
				}
			}

			if (_isEditingEnabled)
			{
				PlayerIndex playerIndex;

				// A left click with no active control drops the edit selection. A right click over
				// an active control selects the focused control for editing.
				if (input.IsButtonPress(MouseButton.LeftButton) && this.ActiveControl == null)
					this.EditControl = null;

				if (input.IsButtonPress(MouseButton.RightButton) && this.ActiveControl != null)
					this.EditControl = this.FocusControl;

				if (this.EditControl != null)
				{
					// Without Left Shift, held arrow keys move the control by one unit per frame.
					// With Shift, a right-button press records the drag offset, and holding the
					// button drags the control. Also with Shift, + and - rotate by 0.001 per
					// elapsed millisecond (a 16 ms frame turns 0.016), and the arrow keys change
					// width and height by one.
					if (!input.IsKeyDown(Keys.LeftShift, null, out playerIndex))
					{
						if (input.IsKeyDown(Keys.Left, null, out playerIndex))
							this.EditControl.Translate(-1, 0);

						if (input.IsKeyDown(Keys.Right, null, out playerIndex))
							this.EditControl.Translate(+1, 0);

						if (input.IsKeyDown(Keys.Up, null, out playerIndex))
							this.EditControl.Translate(0, -1);

						if (input.IsKeyDown(Keys.Down, null, out playerIndex))
							this.EditControl.Translate(0, +1);
					}
					else
					{
						if (input.IsButtonPress(MouseButton.RightButton))
							_editControlOffset = input.CursorPosition.ToRelative() - this.EditControl.Rectangle.Location;

						if (input.IsKeyDown(Keys.Subtract, null, out playerIndex))
							this.EditControl.Angle -= 0.001f * (float)GameContext.Current.GameTime.ElapsedGameTime.TotalMilliseconds;

						if (input.IsKeyDown(Keys.Add, null, out playerIndex))
							this.EditControl.Angle += 0.001f * (float)GameContext.Current.GameTime.ElapsedGameTime.TotalMilliseconds;
					
						if (input.IsButtonDown(MouseButton.RightButton))
						{
							Vector2 cursorPos = input.CursorPosition.ToRelative();
							Vector2 newPos = cursorPos - _editControlOffset;

							this.EditControl.Move(newPos);
						}

						if (this.EditControl is TextFrame)
						{
							TextFrame tf = this.EditControl as TextFrame;

							if (input.IsKeyDown(Keys.Left, null, out playerIndex))
								tf.Width -= 1;

							if (input.IsKeyDown(Keys.Right, null, out playerIndex))
								tf.Width += 1;

							if (input.IsKeyDown(Keys.Up, null, out playerIndex))
								tf.Height -= 1;

							if (input.IsKeyDown(Keys.Down, null, out playerIndex))
								tf.Height += 1;

						}
						else
						{
							if (input.IsKeyDown(Keys.Left, null, out playerIndex))
								this.EditControl.Width -= 1;

							if (input.IsKeyDown(Keys.Right, null, out playerIndex))
								this.EditControl.Width += 1;

							if (input.IsKeyDown(Keys.Up, null, out playerIndex))
								this.EditControl.Height -= 1;

							if (input.IsKeyDown(Keys.Down, null, out playerIndex))
								this.EditControl.Height += 1;
						}
					}
				}

				// L switches the dictionary's culture.
				if (input.IsKeyPress(Keys.L, null, out playerIndex))
				{
					GameContext.Current.Dictionary.SwitchCulture();
				}
			}
		}
		
		public override void Update(GameTime gameTime)
		{
			int controlsCount = this.Controls.Count;
			for (int i = 0; i < controlsCount; i++)
			{
				GameControl control = this.Controls[i];
				// Disabled, hidden and null entries are skipped, and the count is re-read for the
				// same reason as in HandleInput.
				if (control != null && control.IsEnabled && control.IsVisible)
				{
					control.Update(gameTime);

					controlsCount = this.Controls.Count;
				}
			}
		}
		
		public override void Draw(GameTime gameTime)
		{
			DebugConsole debug = View.Debug;

			if (GameContext.Current.IsDebug && _isEditingEnabled && debug != null)
			{
				Vector2 mouse = GameContext.Current.Input.CursorPosition;

				debug.WriteLine("Mouse ABS (X,Y): {0}", mouse);
				debug.WriteLine("Mouse REL (X,Y): {0}", mouse.ToRelative());
			}

			if (GameContext.Current.IsDebug && _isEditingEnabled && debug != null)
			{
				debug.WriteLine("Active Control: {0}", this.ActiveControl != null ? this.ActiveControl.ID : "---");
				debug.WriteLine("Selected Control: {0}", this.EditControl != null ? this.EditControl.ID : "---");
			}


			int controlsCount = this.Controls.Count;
			for (int i = 0; i < controlsCount; i++)
			{
				GameControl control = this.Controls[i];
				// Drawing checks only visibility, so disabled controls are still drawn.
				if (control != null && control.IsVisible)
				{
					control.Draw(gameTime);

					controlsCount = this.Controls.Count;
				}
			}
		}

		public GameControl FindControl(string ID)
		{
			lock (_childControls)
			{
				if (_childControls.Count == 0)
					return null;

				// Compares IDs ignoring case under the current culture. SingleOrDefault throws if
				// two controls share an ID in that comparison. The lock on _childControls is the
				// same one Clear takes.
				GameControl control = _childControls.SingleOrDefault(c => String.Compare(c.ID, ID, StringComparison.CurrentCultureIgnoreCase) == 0);
				if (control != null)
					return control;

				return null;
			}
		}

		public void Clear()
		{
			lock (_childControls)
			{
				_childControls.Clear();
			}
		}
		#endregion

		#region Helper methods

		/// <summary>
		/// Scans every type in the loaded assemblies whose direct base type is GameControlAdapter.
		/// The first type that declares exactly the viewport size is created at once. Otherwise the
		/// adapter declaring the GameUI reference size is used. If neither exists, _controlAdapter
		/// keeps its value.
		/// </summary>
		protected void SetGameControlAdapter()
		{
			Viewport viewport = GameContext.Current.Viewport;

			Dictionary<TargetDisplaySizeAttribute, Type> targetTypes = new Dictionary<TargetDisplaySizeAttribute, Type>();
			foreach(var asmb in AppDomain.CurrentDomain.GetAssemblies())
				foreach (var type in asmb.GetTypes())
				{
					if (type.BaseType != typeof(GameControlAdapter))
						continue;

					TargetDisplaySizeAttribute display = null;

					var attrs = type.GetCustomAttributes(typeof(TargetDisplaySizeAttribute), false);
					if (attrs != null)
					{
						display = attrs.FirstOrDefault() as TargetDisplaySizeAttribute;

						// An empty attribute array adds no entry, and only the first adapter
						// declaring a given size is kept.
						if (display != null && !targetTypes.ContainsKey(display))
							targetTypes.Add(display, type);
					}

					if (display != null
						&& display.Width == viewport.Width
						&& display.Height == viewport.Height)
					{
						// The adapter type needs a public parameterless constructor.
						this._controlAdapter = (GameControlAdapter)Activator.CreateInstance(type);
						return;
					}
				}

			foreach (var kvp in targetTypes)
			{
				TargetDisplaySizeAttribute display = kvp.Key;
				Type type = kvp.Value;

				if (display != null
				 && display.Width == GameUI.ReferenceWidth
				 && display.Height == GameUI.ReferenceHeight)
				{
					this._controlAdapter = (GameControlAdapter)Activator.CreateInstance(type);
					break;
				}
			}
		}
		#endregion
	}
}
