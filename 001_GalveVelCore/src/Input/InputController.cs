namespace GalveVel.Core.Input
{
	#region Using statements

	using System;
	using System.Linq;
	using System.Collections.Generic;

	using Microsoft.Xna.Framework;
	using Microsoft.Xna.Framework.Graphics;
	using Microsoft.Xna.Framework.Input;
	using Microsoft.Xna.Framework.Input.Touch;
	using Microsoft.Xna.Framework.GamerServices;
	using Microsoft.Devices.Sensors;

	using GalveVel.Core;

	#endregion

	/// <summary>
	/// Represents a component implementing an input controller (keyboard, accelerometer, gamepad or touch screen).
	/// </summary>
	public class InputController
    {
		#region Members

		/// <summary>
		/// Max accepted players /// 
		/// </summary>
		public const int MaxPlayers = 4;

		/// <summary>
		/// Touch input is copied into these two states each update, so the cursor and mouse button
		/// queries also work on a touch screen.
		/// </summary>
		MouseState _currentMouseState;
		MouseState _lastMouseState;

		/// <summary>
		/// Each keyboard and gamepad array holds one slot per player, indexed by the PlayerIndex
		/// value, so indices run from 0 to MaxPlayers - 1.
		/// </summary>
		readonly KeyboardState[] _currentKeyboardStates;
		readonly KeyboardState[] _lastKeyboardStates;

		readonly GamePadState[] _currentGamePadStates;
		readonly GamePadState[] _lastGamePadStates;

		/// <summary>
		/// This flag is only ever set to true by Update and never cleared, so it records whether a
		/// pad has been connected at any time.
		/// </summary>
		readonly Boolean[] _gamePadWasConnected;

		readonly List<GestureSample> _gestures;

		public const float FlickFriction = 0.9f;

		public static readonly Boolean IsMouseAvailable = true;

		public static readonly Boolean IsKeyboardAvailable = false;

		public static readonly Boolean IsTouchPadAvailable = true;

		public static readonly Boolean IsGamePadAvailable = false;

		/// <summary>
		/// A null controlling player makes the query methods check all four players in turn.
		/// </summary>
		public static readonly PlayerIndex? AnyController = null;

		TouchCollection _touchState;

		Accelerometer _accelerometer;
		Vector3 _acceleration;

		Boolean _isInputEnabled;

		#endregion

		#region Constructor

		/// <summary>
		/// All per-player arrays are sized by MaxPlayers, so a PlayerIndex cast to Int32 is always
		/// a valid index into them.
		/// </summary>
		public InputController()
        {
			_currentKeyboardStates = new KeyboardState[MaxPlayers];
			_lastKeyboardStates = new KeyboardState[MaxPlayers];

			_currentGamePadStates = new GamePadState[MaxPlayers];
			_lastGamePadStates = new GamePadState[MaxPlayers];

			_gamePadWasConnected = new Boolean[MaxPlayers];

			_gestures = new List<GestureSample>();

			_isInputEnabled = true;
        }

		#endregion

		#region Properties

		public MouseState Mouse { get { return _currentMouseState; } }

		/// <summary>
		/// Gets the previous cursor position (mouse or touch).
		/// </summary>
		public Vector2 CursorPreviousPosition
		{
			get { return new Vector2(_lastMouseState.X, _lastMouseState.Y); }
		}

		/// <summary>
		/// Gets the cursor position (mouse or touch).
		/// </summary>
		public Vector2 CursorPosition
		{
			get { return new Vector2(_currentMouseState.X, _currentMouseState.Y); }
		}

		/// <summary>
		/// Gets the difference between the current and the previous cursor position.
		/// </summary>
		public Vector2 CursorDelta
		{
			// The delta is measured from the state saved by the previous Update. For example, a
			// touch that moves from x = 100 to x = 130 between updates gives a delta X of 30.
			get { return new Vector2(_currentMouseState.X - _lastMouseState.X, _currentMouseState.Y - _lastMouseState.Y); }
		}
		
		/// <summary>
		/// Gets a value indicating whether to use the touch state to set the mouse cursor position.
		/// </summary>
		public Boolean SimulateTouchpad { get; set; }
		
		/// <summary>
		/// Gets the full left area of the screen.
		/// </summary>
		public Rectangle FullLeftZone
        {
            get
			{ 
				// The width here is the viewport's centre X, so on a 800 px wide screen this zone
				// covers x from 0 to 400.
				return new Rectangle(
					0,
					0,
					GameContext.Current.Viewport.Bounds.Center.X,
					GameContext.Current.Viewport.Bounds.Height); 
			}
        }

		/// <summary>
		/// Gets the half left area of the screen.
		/// </summary>
		public Rectangle HalfLeftZone
		{
			get
			{ 
				// Half of the centre X gives the leftmost quarter of the screen, for example x
				// from 0 to 200 on an 800 px screen.
				return new Rectangle(
					0, 
					0,
					GameContext.Current.Viewport.Bounds.Center.X / 2,
					GameContext.Current.Viewport.Bounds.Height); 
			}
		}

		/// <summary>
		/// Gets the full right area of the screen.
		/// </summary>
		public Rectangle FullRightZone
		{
			get
			{ 
				Viewport v = GameContext.Current.Viewport;
				// The width is the full viewport width, not the remaining half, so this rectangle
				// reaches past the right edge of the screen. Contains tests on the visible screen
				// are not affected by this.
				return new Rectangle(
					v.Bounds.Center.X, 
					0,
					GameContext.Current.Viewport.Bounds.Width,
					GameContext.Current.Viewport.Bounds.Height);
			}
		}

		/// <summary>
		/// Gets the half right area of the screen.
		/// </summary>
		public Rectangle HalfRightZone
		{
			get 
			{ 
				Viewport v = GameContext.Current.Viewport;
				// The left edge is 3/4 of the width, for example 600 on an 800 px screen. Integer
				// division happens first, so an odd centre X rounds down before it is multiplied
				// by 3.
				return new Rectangle(
					v.Bounds.Center.X / 2 * 3,
					0,
					GameContext.Current.Viewport.Bounds.Width,
					GameContext.Current.Viewport.Bounds.Height); 
			}

		}

		/// <summary>
		/// Gets the current touch state
		/// </summary>
		public TouchCollection TouchState { get { return _touchState; } }

		/// <summary>
		/// Gets the current acquired touch gestures.
		/// </summary>
		public IEnumerable<GestureSample> Gestures
		{
			// Select creates a lazy view of the list, so the buffer cannot be changed through this
			// property. The view still shows whatever the list holds when it is enumerated, and
			// the next Update replaces that.
			get { return _gestures.Select(g => g); }
		}
		
		/// <summary>
		/// Gets a reference to the accelerometer.
		/// </summary>
		public Accelerometer Accelerometer { get { return _accelerometer; } }
		
		/// <summary>
		/// Gets the current acceleration value.
		/// </summary>
		public Vector3 Acceleration { get { return _acceleration; } }
		
		/// <summary>
		/// Gets a value indicating whether there are any gesture available.
		/// </summary>
		public Boolean HasGestures { get { return _gestures.Count > 0; } }

		/// <summary>
		/// Gets a value indicating whether there is an instance of accelerometer.
		/// </summary>
		public Boolean HasAccelerometer { get { return this._accelerometer != null; } }

		/// <summary>
		/// Gets a value indicating whether the cursor is moving.
		/// </summary>
		public Boolean IsCursorMoving
        {
			get 
            { 
				return CursorPosition != new Vector2(_lastMouseState.X, _lastMouseState.Y); 
            }
        }
		
		/// <summary>
		/// Gets or sets a vaue indicating whether the controller is listening player inputs.
		/// </summary>
		public Boolean IsInputEnabled
		{
			get { return _isInputEnabled; }
			set { _isInputEnabled = value; }
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Updates the input state.
		/// </summary>
		public void Update()
		{
			// While input is disabled, every state is frozen, so edge checks keep returning what
			// they returned on the last enabled update.
			if (!_isInputEnabled) return;

			// Each state must be copied to "last" before the new read; without that order, press
			// and release edge detection would never fire.
			if(InputController.IsKeyboardAvailable || InputController.IsTouchPadAvailable || InputController.IsGamePadAvailable)
			{
				// Read the input states
				for (Int32 i = 0; i < MaxPlayers; i++)
				{
					if (InputController.IsKeyboardAvailable)
					{
						// Read the current state of the keyboard
						_lastKeyboardStates[i] = _currentKeyboardStates[i];
						_currentKeyboardStates[i] = Keyboard.GetState((PlayerIndex)i);
					}
					
					// Gamepad state is also read when only touch is available, so the Back button
					// can still be detected on the device.
					if (InputController.IsTouchPadAvailable || InputController.IsGamePadAvailable)
					{
						// Read the current state of the gamepad
						_lastGamePadStates[i] = _currentGamePadStates[i];
						_currentGamePadStates[i] = GamePad.GetState((PlayerIndex)i);

						// Keep track of whether a gamepad has ever been
						// connected, so we can detect if it is unplugged.
						if (_currentGamePadStates[i].IsConnected)
						{
							_gamePadWasConnected[i] = true;
						}
					}

					// Without gamepad support, only player one's slot is read. The slots for
					// players two to four stay at their default state, which never reports a
					// press.
					if (InputController.IsGamePadAvailable == false)
						break;
				}
			}
			
			if (InputController.IsTouchPadAvailable)
			{
				// Read the touch states
				_touchState = TouchPanel.GetState();
				
				// Read the gestures states
				_gestures.Clear();
				// Gestures are drained fully each update, so a gesture that is not handled in this
				// frame is lost. EnabledGestures is set to None in SetupControllers, so this list
				// stays empty until a caller enables some gestures.
				while (TouchPanel.IsGestureAvailable)
				{
					GestureSample gesture = TouchPanel.ReadGesture();
					_gestures.Add(gesture);
				}
				
				// If supported, read the cursor
				if(InputController.IsMouseAvailable)
				{
					if (_touchState.Count > 0)
					{
						// Only the first touch point drives the cursor. Further fingers are
						// visible only through TouchState.
						TouchLocation touch = _touchState[0];

						// Get the mouse position
						Int32 mouseX = (Int32)touch.Position.X;
						Int32 mouseY = (Int32)touch.Position.Y;

						// Get the mouse buttons state
						Boolean buttonPress = touch.State == TouchLocationState.Moved || touch.State == TouchLocationState.Pressed;
						
						// With no touch, the cursor keeps its last position and only the button is
						// released. This lets IsButtonRelease fire on the frame the finger lifts.
						_lastMouseState = _currentMouseState;

						_currentMouseState =
							new MouseState(
							mouseX,
							mouseY,
							0,
							/* left */ buttonPress ? ButtonState.Pressed : ButtonState.Released,
							/* middle */ ButtonState.Released,
							/* right */ ButtonState.Released,
							/* x1 */ ButtonState.Released,
							/* x2 */ ButtonState.Released);

					}
					else
					{
						_lastMouseState = _currentMouseState;

						_currentMouseState =
							new MouseState(
							_currentMouseState.X,
							_currentMouseState.Y,
							0,
							/* left */ ButtonState.Released,
							/* middle */ ButtonState.Released,
							/* right */ ButtonState.Released,
							/* x1 */ ButtonState.Released,
							/* x2 */ ButtonState.Released);
					}
				}
				else
				{
					// This branch is reached only when IsMouseAvailable is false, which the
					// constant makes impossible.
					for (Int32 i = 0; i < MaxPlayers; i++)
					{
						_lastKeyboardStates[i] = new KeyboardState();
						_currentKeyboardStates[i] = _lastKeyboardStates[i];
					}

					_lastMouseState = new MouseState();
					_currentMouseState = _lastMouseState;

					_gestures.Clear();
				}
			}
		}

		/// <summary>
		/// Initializes the input controller accelerometer.
		/// </summary>
		public void SetupControllers()
		{
			if(InputController.IsTouchPadAvailable)
			{
				TouchPanel.EnabledGestures = GestureType.None;
			}
			
			#region Accelerometer

			try
			{
				// The accelerometer is created once, so a repeated call does not attach a second
				// handler.
				if(this.Accelerometer == null)
				{
					_accelerometer = new Accelerometer();
					_accelerometer.CurrentValueChanged += (sender, e) =>
					{
						_acceleration = e.SensorReading.Acceleration;
					};
				}
			}
			catch
			{
				_accelerometer = null;
			}
			
			#endregion

		}

		#region Mouse

		/// <summary>
		/// Returns a value indicating whether a specific mouse button is pressed.
		/// </summary>
		public Boolean IsButtonPress(MouseButton button)
        {
			if(InputController.IsMouseAvailable)
			{
				switch (button)
				{
				case MouseButton.LeftButton:
					// A press is true only on the first update where the button changes from
					// released to pressed. Holding the button down gives false after that update.
					return _currentMouseState.LeftButton == ButtonState.Pressed && _lastMouseState.LeftButton == ButtonState.Released;
				case MouseButton.RightButton:
					return _currentMouseState.RightButton == ButtonState.Pressed && _lastMouseState.RightButton == ButtonState.Released;
				case MouseButton.MiddleButton:
					return _currentMouseState.MiddleButton == ButtonState.Pressed && _lastMouseState.MiddleButton == ButtonState.Released;
				}
			}

			return false;
		}

		/// <summary>
		/// Returns a value indicating whether a specific mouse button is released.
		/// </summary>
		public Boolean IsButtonRelease(MouseButton button)
		{
			if(InputController.IsMouseAvailable)
			{
				switch (button)
				{
				case MouseButton.LeftButton:
					return _currentMouseState.LeftButton == ButtonState.Released && _lastMouseState.LeftButton == ButtonState.Pressed;
				case MouseButton.RightButton:
					return _currentMouseState.RightButton == ButtonState.Released && _lastMouseState.RightButton == ButtonState.Pressed;
				case MouseButton.MiddleButton:
					return _currentMouseState.MiddleButton == ButtonState.Released && _lastMouseState.MiddleButton == ButtonState.Pressed;
				}
			}

			return false;
		}

		/// <summary>
		/// Returns a value indicating whether a specific mouse button is down.
		/// </summary>
		public Boolean IsButtonDown(MouseButton button)
        {
			if(InputController.IsMouseAvailable)
			{
				switch (button)
				{
				case MouseButton.LeftButton:
					return _currentMouseState.LeftButton == ButtonState.Pressed;
				case MouseButton.RightButton:
					return _currentMouseState.RightButton == ButtonState.Pressed;
				case MouseButton.MiddleButton:
					return _currentMouseState.MiddleButton == ButtonState.Pressed;
				}
			}

			return false;
		}

		/// <summary>
		/// Returns a value indicating whether a specific mouse button is up.
		/// </summary>
		public Boolean IsButtonUp(MouseButton button)
		{
			if(InputController.IsMouseAvailable)
			{
				switch (button)
				{
				case MouseButton.LeftButton:
					return _currentMouseState.LeftButton == ButtonState.Released;
				case MouseButton.RightButton:
					return _currentMouseState.RightButton == ButtonState.Released;
				case MouseButton.MiddleButton:
					return _currentMouseState.MiddleButton == ButtonState.Released;
				}
			}

			return false;
		}
		#endregion

        #region GamePad
        
		/// <summary>
		/// A null controllingPlayer checks players One to Four in order and stops at the first
		/// match. playerIndex then holds that player; when nothing matches, it holds Four.
		/// </summary>
		public Boolean IsButtonPress(Buttons button, PlayerIndex? controllingPlayer, out PlayerIndex playerIndex)
		{
			if(InputController.IsGamePadAvailable || InputController.IsTouchPadAvailable)
			{
				if (controllingPlayer.HasValue)
				{
					playerIndex = controllingPlayer.Value;

					// The cast relies on a controllingPlayer value between One and Four. Any other
					// value is out of range for the state arrays.
					Int32 i = (Int32)playerIndex;

					return  _currentGamePadStates[i].IsButtonDown(button) &&
							_lastGamePadStates[i].IsButtonUp(button);
				}
				else
				{
					return IsButtonPress(button, PlayerIndex.One, out playerIndex) ||
					IsButtonPress(button, PlayerIndex.Two, out playerIndex) ||
					IsButtonPress(button, PlayerIndex.Three, out playerIndex) ||
					IsButtonPress(button, PlayerIndex.Four, out playerIndex);
				}
			}
			else
			{
				playerIndex = PlayerIndex.One;

				return false;
			}
		}

		public Boolean IsButtonPress(Buttons button)
		{
			PlayerIndex playerIndex;

			return IsButtonPress(button, null, out playerIndex);
		}
		#endregion

		#region Keyboard
		/// <summary>
		/// Returns a value indicating whether a specific key is pressed.
		/// </summary>
		public Boolean IsKeyPress(Keys key, PlayerIndex? controllingPlayer, out PlayerIndex playerIndex)
        {
			// IsKeyboardAvailable is false, so every keyboard query returns false with playerIndex
			// set to One.
			if(InputController.IsKeyboardAvailable)
			{
				if (controllingPlayer.HasValue)
				{
					// Read the specified player
					playerIndex = controllingPlayer.Value;

					Int32 i = (Int32)playerIndex;

					return _currentKeyboardStates[i].IsKeyDown(key) &&
					_lastKeyboardStates[i].IsKeyUp(key);
				}
				else
				{
					// Read all players available
					return IsKeyPress(key, PlayerIndex.One, out playerIndex) ||
					IsKeyPress(key, PlayerIndex.Two, out playerIndex) ||
					IsKeyPress(key, PlayerIndex.Three, out playerIndex) ||
					IsKeyPress(key, PlayerIndex.Four, out playerIndex);
				}
			}
			else
			{
				playerIndex = PlayerIndex.One;

				return false;
			}
        }

		public Boolean IsKeyPress(Keys key)
		{
			PlayerIndex playerIndex;

			return IsKeyPress(key, null, out playerIndex);
		}

		/// <summary>
		/// Returns a value indicating whether a specific key is released.
		/// </summary>
		public Boolean IsKeyRelease(Keys key, PlayerIndex? controllingPlayer, out PlayerIndex playerIndex)
		{
			if(InputController.IsKeyboardAvailable)
			{
				if (controllingPlayer.HasValue)
				{
					playerIndex = controllingPlayer.Value;

					Int32 i = (Int32)playerIndex;

					return _currentKeyboardStates[i].IsKeyUp(key) &&
					_lastKeyboardStates[i].IsKeyDown(key);
				}
				else
				{
					return IsKeyRelease(key, PlayerIndex.One, out playerIndex) ||
					IsKeyRelease(key, PlayerIndex.Two, out playerIndex) ||
					IsKeyRelease(key, PlayerIndex.Three, out playerIndex) ||
					IsKeyRelease(key, PlayerIndex.Four, out playerIndex);
				}
			}
			else
			{
				playerIndex = PlayerIndex.One;

				return false;
			}
		}

		public Boolean IsKeyRelease(Keys key)
		{
			PlayerIndex playerIndex;

			return IsKeyRelease(key, null, out playerIndex);
		}


		/// <summary>
		/// Returns a value indicating whether a specific key is down.
		/// </summary>
		public Boolean IsKeyDown(Keys key, PlayerIndex? controllingPlayer, out PlayerIndex playerIndex)
        {
			if(InputController.IsKeyboardAvailable)
			{
				if (controllingPlayer.HasValue)
				{
					playerIndex = controllingPlayer.Value;

					Int32 i = (Int32)playerIndex;

					return _currentKeyboardStates[i].IsKeyDown(key);
                }
                else
                {
					return IsKeyDown(key, PlayerIndex.One, out playerIndex) ||
					IsKeyDown(key, PlayerIndex.Two, out playerIndex) ||
					IsKeyDown(key, PlayerIndex.Three, out playerIndex) ||
					IsKeyDown(key, PlayerIndex.Four, out playerIndex);
				}


			}
			else
			{
				playerIndex = PlayerIndex.One;

				return false;
			}
        }

		public Boolean IsKeyDown(Keys key)
		{
			PlayerIndex playerIndex;

			return IsKeyDown(key, null, out playerIndex);
		}

        #endregion
        
        #region Menu / Game

		/// <summary>
		/// Returns a value indicating whether the user has selected to go to another scene/phase.
		/// </summary>
		public Boolean IsMenuSelect(PlayerIndex? controllingPlayer, out PlayerIndex playerIndex)
        {
			// The checks are joined with ||, so the first match stops the evaluation, and
			// playerIndex comes from that match.
			return IsKeyPress(Keys.Space, controllingPlayer, out playerIndex) ||
				   IsKeyPress(Keys.Enter, controllingPlayer, out playerIndex) ||
                   IsButtonPress(Buttons.A, controllingPlayer, out playerIndex) ||
                   IsButtonPress(Buttons.Start, controllingPlayer, out playerIndex);
        }
		
		/// <summary>
		/// Returns a value indicating whether the user has cancel the current action.
		/// </summary>
		public Boolean IsMenuCancel(PlayerIndex? controllingPlayer, out PlayerIndex playerIndex)
        {
			return IsKeyPress(Keys.Escape, controllingPlayer, out playerIndex) ||
				   IsButtonPress(Buttons.B, controllingPlayer, out playerIndex) ||
                   IsButtonPress(Buttons.Back, controllingPlayer, out playerIndex);
        }
		
		/// <summary>
		/// Returns a value indicating whether the user has pressed up.
		/// </summary>
		public Boolean IsMenuUp(PlayerIndex? controllingPlayer)
        {
			PlayerIndex playerIndex;

			return IsKeyPress(Keys.Up, controllingPlayer, out playerIndex) || 
                   IsButtonPress(Buttons.DPadUp, controllingPlayer, out playerIndex) || 
				   IsButtonPress(Buttons.LeftThumbstickUp, controllingPlayer, out playerIndex);
        }
		
		/// <summary>
		/// Returns a value indicating whether the user has pressed down.
		/// </summary>
		public Boolean IsMenuDown(PlayerIndex? controllingPlayer)
        {
			PlayerIndex playerIndex;

			return IsKeyPress(Keys.Down, controllingPlayer, out playerIndex) || 
                   IsButtonPress(Buttons.DPadDown, controllingPlayer, out playerIndex) || 
                   IsButtonPress(Buttons.LeftThumbstickDown, controllingPlayer, out playerIndex);
        }
		
		/// <summary>
		/// Returns a value indicating whether the user has selected to pause the game.
		/// </summary>
		public Boolean IsPauseGame(PlayerIndex? controllingPlayer)
        {
			PlayerIndex playerIndex;

			// Back is shared by pause, exit and cancel, so all three return true on the same
			// press. Callers must decide which one applies.
			return IsKeyPress(Keys.Escape, controllingPlayer, out playerIndex) || 
                   IsButtonPress(Buttons.Back, controllingPlayer, out playerIndex) ||
                   IsButtonPress(Buttons.Start, controllingPlayer, out playerIndex);
        }
		
		/// <summary>
		/// Returns a value indicating whether the user has selected to exit the game.
        /// </summary>
		public Boolean IsExitGame(PlayerIndex? controllingPlayer)
        {
			PlayerIndex playerIndex;

			return IsKeyPress(Keys.Escape, controllingPlayer, out playerIndex) || 
                   IsButtonPress(Buttons.Back, controllingPlayer, out playerIndex);
        }

		#endregion
	
		#endregion
    
	}
}
