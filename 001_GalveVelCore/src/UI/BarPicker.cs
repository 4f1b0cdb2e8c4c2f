/*
 * Runs a full-screen picker bar with left and right arrow buttons and a centered bottom row of
 * item buttons, driven by a string state machine: Hidden, Entering, Selecting, Exiting, then
 * Hidden again. SendIn and SendOut only queue a state, which Update applies on its next call.
 * Entering and Exiting drive a tweener whose position slides the arrows in from, or out past, the
 * screen edges, and only Selecting enables the buttons. Arrow clicks step a wrapping selection
 * index and item presses select directly; both raise ItemSelected and ItemCommand. Items added to
 * ItemButtons are wired and added to Controls through the collection's change event.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using GalveVel.Core.Logic;
using GalveVel.Core.Logic.Easing;

namespace GalveVel.Core.UI
{
	/// <summary>
	/// Carries the index and control of a newly selected item.
	/// </summary>
	public class ItemClickEventArgs : EventArgs
	{
		public ItemClickEventArgs(int index, GameControl item)
		{
			this.Index = index;
			this.Item = item;
		}

		#region Public Properties

		public int Index
		{
			get;
			private set;
		}

		public GameControl Item
		{
			get;
			private set;
		}

		#endregion
	}

    /// <summary>
    /// Carries the command string and user data of the chosen button.
    /// </summary>
    public class CommandClickEventArgs : EventArgs
    {
        public CommandClickEventArgs(string command, object userData)
        {
            this.Command = command;
            this.UserData = userData;
        }

        #region Public Properties

        public string Command
        {
            get;
            private set;
        }

        public object UserData
        {
            get;
            private set;
        }

        #endregion
    }

	public class BarPicker : GameControl
	{
		#region Constants

		protected const string STATE_HIDDEN = "Hidden";
        protected const string STATE_ENTERING = "Entering";
        protected const string STATE_SELECTING = "Selecting";
		protected const string STATE_EXITING = "Exiting";
		
        #endregion
		
		#region Private Fields

		/// <summary>
		/// Last state that Update processed; a current state that differs from it marks the first
		/// frame of Entering or Exiting and starts a new tween.
		/// </summary>
		protected string _previousState;
		protected string _currentState;
        /// <summary>
        /// Pending request from SendIn or SendOut, applied at the start of the next Update so
        /// outside calls take effect at a frame boundary.
        /// </summary>
        protected string _changeToState;
        /// <summary>
        /// Milliseconds to wait after the entering tween ends before switching to Selecting; reset
        /// to 150 on each switch.
        /// </summary>
        protected float _changeStateDelay;
		
		/// <summary>
		/// Horizontal slide of the arrows away from their rest positions, computed as tween
		/// position times button width plus spacing.
		/// </summary>
		protected float _leftButtonOffset;
		protected float _rightButtonOffset;
		protected float _leftSpacing;
		protected float _rightSpacing;
		protected float _bottomSpacing;
		protected float _buttonSpacing;

		/// <summary>
		/// Index stepped by the arrow buttons; it is -1 before any arrow click.
		/// </summary>
		private int _selectedIndex;
		protected Button _previousSelectedButton;
		protected Button _selectedButton;

		protected Button _leftButton;
		protected Button _rightButton;
		protected readonly GameControlCollection _handledButtons;
		
        #endregion
		
		#region Events

		public event EventHandler<ItemClickEventArgs> ItemSelected;

        public event EventHandler<CommandClickEventArgs> ItemCommand;

        #endregion
		
		#region Construction

        public BarPicker()
            : base()
        {
			_previousState = null;
			_currentState = STATE_HIDDEN;
            _changeStateDelay = 150.0f;

			_leftSpacing = 12.0f;
			_rightSpacing = 12.0f;

			_selectedIndex = -1;

            _handledButtons = new GameControlCollection(this);
            _handledButtons.CollectionChanged += HandledButtons_CollectionChanged;
			
            // Covers the whole reference screen, which the arrow and item layout measure against.
            Move(0, 0);
            Resize(
				GameUI.ReferenceWidth,
                GameUI.ReferenceHeight);

			// Force child controls to be synch with courent design
			this.EnsureChildControls();
        }
		
		#endregion
	
		#region Public Properties

		public float Width
		{
			get { return _rectangle.Width; }
		}

		public float Height
		{
			get { return _rectangle.Height; }
		}

		public float LeftSpacing
		{
			get { return _leftSpacing; }
			set { _leftSpacing = value; }
		}

		public float RightSpacing
		{
			get { return _rightSpacing; }
			set { _rightSpacing = value; }
		}

		public float BottomSpacing
		{
			get { return _bottomSpacing; }
			set { _bottomSpacing = value; }
		}

		public float ButtonSpacing
		{
			get { return _buttonSpacing; }
			set { _buttonSpacing = value; }
		}
		
		public Button LeftButton
		{
			get { return (_leftButton); }
			set
			{
				if (_leftButton != null)
				{
					this.Controls.Remove(_leftButton);
				}

				_leftButton = value;
                // Value must be non-null; the button takes the picker's current visibility and
                // joins Controls.
                _leftButton.IsVisible = _currentState != STATE_HIDDEN;

                _leftButton.Click += LeftButton_Click;

				this.Controls.Add(_leftButton);
			}
		}

		public Button RightButton
		{
			get { return (_rightButton); }
			set
			{
				if (_rightButton != null)
				{
					this.Controls.Remove(_rightButton);
				}

				_rightButton = value;
                _rightButton.IsVisible = _currentState != STATE_HIDDEN;

                _rightButton.Click += RightButton_Click;

				this.Controls.Add(_rightButton);
			}
		}

        public GameControlCollection ItemButtons
        {
            get { return _handledButtons; }
        }

		#endregion

		#region Public Methods
		
        public override void Update(GameTime gameTime)
        {
			base.Update(gameTime);

            // Ensure the change state request is resolved properly
            if (_changeToState != null)
            {
                // Applying the queued state here means the switch below still sees the old
                // _previousState, which is what starts the tween.
                _currentState = _changeToState;
                _changeToState = null;
            }
			
            switch (_currentState)
            {
                case BarPicker.STATE_HIDDEN:
                    // Returns before _previousState is recorded and before children update, so a
                    // SendIn after hiding finds a different _previousState and restarts the entry
                    // tween.
                    return;
                    
				case BarPicker.STATE_ENTERING:
					{
						if (_previousState != _currentState)
						{
							// Tween from 1 to 0 over 700 with a bounce. At position 1 the left
							// arrow sits at _leftSpacing minus (width + _leftSpacing), which is
							// just outside the left edge; at 0 it rests at _leftSpacing.
							_tweener = new Tweener(
								1,
								0,
								700,
								Bounce.EaseOut);
						}

						_leftButtonOffset = (_leftButton.Width + _leftSpacing)*_tweener.Position;
						_rightButtonOffset = (_rightButton.Width + _rightSpacing)*_tweener.Position;
					}
					break;

				case BarPicker.STATE_EXITING:
					{
						if(_previousState != _currentState)
						{
							// Tween from 0 to 2 over 300, so the arrows travel twice their width
							// plus spacing outward.
							_tweener = new Tweener(
								0,
								2,
								300,
								Quadratic.EaseOut);
						}

						_leftButtonOffset = (_leftButton.Width + _leftSpacing)*_tweener.Position;
						_rightButtonOffset = (_rightButton.Width + _rightSpacing)*_tweener.Position;
					}
					break;
            }
			
			// Recorded before the transitions below, so a switch made there shows up as new on the
			// next frame.
			_previousState = _currentState;
			
            this.HighlightSelectedButton();
            this.ArrangeButtonPositions();
			
			// When the tween ends, Entering waits out _changeStateDelay (150 ms is about 9 frames
			// at 60 fps) before Selecting, and Exiting goes straight to Hidden; a Selecting picker
			// keeps the finished tween.
			if(_tweener != null)
			{
				if(!_tweener.IsEnded)
		            _tweener.Update(gameTime);
				else 
				{
					if(_currentState == BarPicker.STATE_ENTERING)
					{
						_changeStateDelay -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
						if (_changeStateDelay < 0)
						{
							_currentState = BarPicker.STATE_SELECTING;
							_changeStateDelay = 150.0f;
						}
					}
					else if(_currentState == BarPicker.STATE_EXITING)
					{
						_currentState = BarPicker.STATE_HIDDEN;
					}
				}
			}
			
			// Child controls update after their positions and enabled flags are set for this
			// frame.
			this.UpdateChildControls(gameTime);
		}
        		
        public override void Draw(GameTime gameTime)
        {
			base.Draw(gameTime);

			// While hidden the base still draws, but the children do not.
			if (_currentState == BarPicker.STATE_HIDDEN)
                return;

            this.DrawChildControls(gameTime);
        }
		
		public void SendIn()
		{
			// Only queues the request; nothing moves until the next Update.
			_changeToState = STATE_ENTERING;
		}
		
		public void SendOut()
		{
			_changeToState = STATE_EXITING;
		}

        #endregion

        #region Protected Methods

		protected void OnItemSelected(int index, GameControl item)
		{
			if(this.ItemSelected != null)
				this.ItemSelected(this, new ItemClickEventArgs(index, item));
		}

        protected void OnItemCommand(string command, object data)
		{
			if(this.ItemCommand != null)
				this.ItemCommand(this, new CommandClickEventArgs(command, data));
		}

		/// <summary>
		/// Needs both arrow buttons to be set. The arrows are centered vertically, and the items
		/// form a bottom row. For example, three 50-wide items with spacing 10 span 170 and start
		/// at x 315 in an 800-wide picker.
		/// </summary>
		protected void ArrangeButtonPositions()
		{
			Vector2 leftButtonPosition = new Vector2
			(
				_leftSpacing - _leftButtonOffset,
				(this.Height - _leftButton.Height) * 0.5f
			);

            _leftButton.IsVisible = _currentState != BarPicker.STATE_HIDDEN;
            _leftButton.IsEnabled = _currentState == BarPicker.STATE_SELECTING;
            
            _leftButton.Move(leftButtonPosition);
            
			Vector2 rightButtonPosition = new Vector2
			(
                this.Width - (_rightButton.Width + _rightSpacing) + _rightButtonOffset,
                (this.Height - _rightButton.Height) * 0.5f
			);

            _rightButton.IsVisible = _currentState != BarPicker.STATE_HIDDEN;
            _rightButton.IsEnabled = _currentState == BarPicker.STATE_SELECTING;
            
            _rightButton.Move(rightButtonPosition);

            int totalButtons = _handledButtons.Count;
			// Every item is spaced by the first item's size, so items of other sizes still use the
			// first item's stride.
			float singleButtonWidth = totalButtons > 0 ? _handledButtons[0].Width : 0;
			float singleButtonHeight = totalButtons > 0 ? _handledButtons[0].Height : 0;
			float totalButtonsWidth = totalButtons * singleButtonWidth + (totalButtons-1) * _buttonSpacing;
			
			Vector2 buttonPosition = new Vector2
			(
				(this.Width - totalButtonsWidth) * 0.5f,
				this.Height - (singleButtonHeight + _bottomSpacing)
			);
			
            foreach (Button item in _handledButtons)
            {
                item.IsVisible = _currentState != BarPicker.STATE_HIDDEN;
                item.IsEnabled = _currentState == BarPicker.STATE_SELECTING;

                item.Move(buttonPosition);
				
				// Requested on every Entering frame, not only once.
				if(_currentState == BarPicker.STATE_ENTERING)
					item.AnimateElasticPop(0.1f, 1.0f, 700);
				
				buttonPosition.X += (singleButtonWidth + _buttonSpacing);
            }			
		}

		protected void HighlightSelectedButton()
		{
			// Runs on every Selecting frame, so the grow and shrink requests repeat on each
			// Update.
			if(_currentState != BarPicker.STATE_SELECTING)
				return;
			
			if(this._selectedButton != null)
				this._selectedButton.AnimateGrow(1, 1.2f, 100);
			
			if(this._previousSelectedButton != null)
				this._previousSelectedButton.AnimateShrink(1.2f, 1, 90);
		}
		
		#endregion
		
		#region Event Handlers

        /// <summary>
        /// Added items must be Buttons; any other kind of change removes e.Item from Controls.
        /// </summary>
        void HandledButtons_CollectionChanged(object sender, CollectionChangeEventArgs e)
        {
            if (e.Change == CollectionChange.Added)
            {
                var button = (Button)e.Item;
                button.IsVisible = _currentState != BarPicker.STATE_HIDDEN;
                button.Pressed += ItemButton_Pressed;
                this.Controls.Add(button);
            }
            else
            {
                this.Controls.Remove(e.Item);
            }
        }

		private void LeftButton_Click(object sender, EventArgs e)
		{
			if(_handledButtons.Count == 0)
				return;

			// Example with 3 items: starting at -1, the first left click gives -2, which wraps to
			// 2.
			_selectedIndex--;
			// Wraps to the last item, also when items were removed past the index.
			if(_selectedIndex < 0 || _selectedIndex >= _handledButtons.Count)
                _selectedIndex = _handledButtons.Count - 1;

			_previousSelectedButton = _selectedButton;
			_selectedButton = (Button)_handledButtons[_selectedIndex];
			
            this.OnItemSelected(_selectedIndex, _selectedButton);  
            // ItemSelected is raised first; ItemCommand follows only for a non-blank command.
            var command = _selectedButton.Command;
            var userData = _selectedButton.UserData;
            if (!string.IsNullOrWhiteSpace(command))
                this.OnItemCommand(command, userData);
		}

		private void RightButton_Click(object sender, EventArgs e)
		{
			if(_handledButtons.Count == 0)
				return;

			_selectedIndex++;
			// Wraps to the first item.
			if(_selectedIndex > _handledButtons.Count - 1)
				_selectedIndex = 0;
			
            _previousSelectedButton = _selectedButton;
            _selectedButton = (Button)_handledButtons[_selectedIndex];
						
			this.OnItemSelected(_selectedIndex, _selectedButton);
            var command = _selectedButton.Command;
            var userData = _selectedButton.UserData;
            if (!string.IsNullOrWhiteSpace(command))
                this.OnItemCommand(command, userData);
        }
		
		private void ItemButton_Pressed(object sender, EventArgs e)
		{
            // The sender must be a Button from ItemButtons. This path leaves _selectedIndex
            // unchanged, so the arrows keep stepping from the last index they chose.
            var p = (Button)sender;
			_previousSelectedButton = _selectedButton;
			_selectedButton = p;
			
			// Pressing the already selected button clears the previous one, so it is not shrunk
			// back.
			if(_previousSelectedButton == _selectedButton)
				_previousSelectedButton = null;
			
			this.OnItemSelected(_handledButtons.IndexOf(p), p);
            // Unlike the arrow handlers, this raises ItemCommand even when the command is blank.
            this.OnItemCommand(p.Command, p.UserData);
		}
		
		#endregion
	}
}
