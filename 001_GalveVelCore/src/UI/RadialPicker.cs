/*
 * Lays item buttons out in a circle around the centre of a full-screen control and runs them
 * through Hidden, Entering, Selecting and Exiting states. SendIn and SendOut only queue a state,
 * and Update applies it at its start. Entering and Exiting each run a linear tween that reveals or
 * shrinks buttons by index, then wait 500 ms before moving to Selecting or Hidden. Buttons added
 * through ItemButtons get their events hooked and become children, and a click raises ItemSelected
 * and then ItemCommand.
 */
using System;
using GalveVel.Core.Helpers;
using GalveVel.Core.Logic;
using GalveVel.Core.Logic.Easing;
using GalveVel.Core.Render;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GalveVel.Core.UI
{
	public class RadialPicker : GameControl
	{	
		protected const string STATE_HIDDEN = "Hidden";
		protected const string STATE_ENTERING = "Entering";
		protected const string STATE_SELECTING = "Selecting";
		protected const string STATE_EXITING = "Exiting";

		protected string _previousState;
		protected string _currentState;
		/// <summary>
		/// State requested by SendIn or SendOut, applied at the start of the next Update and then
		/// cleared.
		/// </summary>
		protected string _changeToState;
		/// <summary>
		/// Milliseconds to wait after an entering or exiting tween ends before the state moves on;
		/// reset to 500 after each switch.
		/// </summary>
		protected float _changeStateDelay;

		protected float _buttonRadius;
		protected float _buttonOffset;

		protected int _visilbeItems;

		protected Button _previousSelectedButton;
		protected Button _selectedButton;

		protected readonly GameControlCollection _handledButtons;

		#region Events

		public event EventHandler<EventArgs> ItemSelected;
		public event EventHandler<CommandClickEventArgs> ItemCommand;

		#endregion

		#region Constructors etc...
		
		public RadialPicker ()
		{
			_previousState = null;

			_currentState = STATE_HIDDEN;
			_changeStateDelay = 500;

			_buttonRadius = 200;

			_handledButtons = new GameControlCollection(this);
			_handledButtons.CollectionChanged += HandledButtons_CollectionChanged;			

			this.Move(0, 0);
			this.Resize(GameUI.ReferenceWidth, GameUI.ReferenceHeight);
			this.EnsureChildControls();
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

		public float Radius
		{
			get
			{
				return _buttonRadius;
			}
			set
			{
				_buttonRadius = value;
			}
		}

		public GameControlCollection ItemButtons
		{
			get
			{
				return _handledButtons;
			}
		}

		#endregion

		#region Methods

		public override void Update (GameTime gameTime)
		{
			base.Update (gameTime);

			if (_changeToState != null)
			{
				_currentState = _changeToState;
				_changeToState = null;
			}

			switch(_currentState)
			{
				case STATE_HIDDEN:
				{	
					// This returns before _previousState is recorded and before the children
					// update, so a hidden picker does no work and _previousState keeps the state
					// it had before hiding.
					return;
				}
				case STATE_ENTERING:
				{					
					// A tween is created only on the first frame of the state, found by comparing
					// with the state recorded on the last frame.
					if (_previousState != _currentState)
						_tweener = new Tweener(0, 1, 600, Easing.Linear.EaseNone);

					_buttonOffset = 1;
					// Round here, Floor when exiting: with 8 buttons and the tween at 0.3, 2.4
					// rounds to 2 shown. On the way out Floor also gives 2 kept, so buttons 2 to 7
					// shrink.
					_visilbeItems = (int)System.Math.Round(this.Controls.Count * _tweener.Position);

					break;
				}
				case STATE_EXITING:
				{
					if (_previousState != _currentState)
						_tweener = new Tweener(1, 0, 600, Easing.Linear.EaseNone);

					_previousSelectedButton = null;
					_selectedButton = null;

					_visilbeItems = (int)System.Math.Floor(this.Controls.Count * _tweener.Position);	

					break;
				}
			}
							
			_previousState = _currentState;		
		
			this.ArrangeButtonPositions();

			this.HighlightSelectedButton();

			if (_tweener != null)
			{
				if (!_tweener.IsEnded)
					_tweener.Update(gameTime);
				else
				{
					// Once the tween has ended, the wait counts down and the state is then
					// switched directly, without going through _changeToState.
					if (_currentState == STATE_ENTERING)
					{
						_changeStateDelay -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
						if (_changeStateDelay < 0)
						{
							_currentState = STATE_SELECTING;

							_changeStateDelay = 500;	
						}
					}
					else if (_currentState == STATE_EXITING)
					{
						_changeStateDelay -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
						if (_changeStateDelay < 0)
						{
							_currentState = STATE_HIDDEN;

							_changeStateDelay = 500;	
						}
					}
				}
			}

			this.UpdateChildControls(gameTime);
		}

		public override void Draw (GameTime gameTime)
		{
			base.Draw (gameTime);

			SpriteBatch sb = GameContext.Current.SpriteBatch;

			RectangleF r = this.GetRectangle();
			
			float d = _renderDepth;

			if (_currentState == STATE_HIDDEN)
				return;
			
			this.DrawChildControls(gameTime);			
		}

		public void SendIn()
		{
			_changeToState = STATE_ENTERING;
		}

		public void SendOut()
		{
			_changeToState = STATE_EXITING;

			foreach(GameControl control in this.Controls)
				control.ResetAnimation();
		}

		protected void OnItemSelected()
		{
			if (this.ItemSelected != null)
				this.ItemSelected(this, EventArgs.Empty);
		}

		protected void OnItemCommand(string command, object data)
		{
			if (this.ItemCommand != null)
				this.ItemCommand(this, new CommandClickEventArgs(command, data));
		}

		protected void ArrangeButtonPositions()
		{
			Vector2 center = new Vector2(this.Width, this.Height) * 0.5f;

			float startAngle = (float)System.Math.PI * 0.5f;
			// Buttons are spaced evenly from a start angle of π/2. With 4 buttons the step is π/2,
			// giving angles π/2, π, 3π/2 and 2π. With no children the division gives infinity, but
			// the loop does not run.
			float alpha = (float)System.Math.PI * 2 / this.Controls.Count;

			for (int i = 0; i < this.Controls.Count; i++)
			{
				// Every child is cast to Button, so the children of this control must be Buttons.
				Button b = (Button)this.Controls[i];

				// Each button is centred on its point of the circle by subtracting half its size;
				// the radius is scaled by _buttonOffset.
				Vector2 p = center + MathCommon.FromPolarToCartesian(_buttonRadius * _buttonOffset, startAngle + alpha * i) - new Vector2(b.Width, b.Height) * 0.5f;
				b.Move(p);

				if (_currentState == STATE_HIDDEN)
					b.IsVisible = false;

				if (_currentState == STATE_ENTERING)
				{
					if (i < _visilbeItems)
					{
						b.IsVisible = true;
						b.AnimateElasticPop(0.7f, 1.2f, 700);
					}
				}
				else if (_currentState == STATE_EXITING)
				{
					if (i >= _visilbeItems)
						b.AnimateShrink(1.2f, 0.0f, 700);
				}
		
			}
		}

		protected void HighlightSelectedButton()
		{
			if (_currentState != STATE_SELECTING)
				return;
		}

		#endregion

		#region Event Handlers

		void HandledButtons_CollectionChanged (object sender, CollectionChangeEventArgs e)
		{
			if (e.Change == CollectionChange.Added)
			{
				Button b = (Button)e.Item;
				// New buttons are hidden while the picker is hidden and shown otherwise; any other
				// change removes the item from the children.
				b.IsVisible = _currentState == STATE_HIDDEN ? false : true;
				b.Click += ItemButton_Click;
				b.Pressed += ItemButton_Pressed;
				b.MouseOut += ItemButton_MouseOut;

				this.Controls.Add(b);
			}
			else
				this.Controls.Remove(e.Item);
		}

		void ItemButton_Pressed(object sender, EventArgs e)
		{
			Button b = (Button)sender;

			// A press marks the button as selected; if it was also the previous selection, that is
			// cleared so one button is not both.
			_selectedButton = b;

			if (_previousSelectedButton == _selectedButton)
				_previousSelectedButton = null;
		}

		private void ItemButton_Click(object sender, EventArgs e)
		{
			Button b = (Button)sender;

			// A click moves the pressed button into the previous selection and clears the current
			// one before raising both events.
			_previousSelectedButton = _selectedButton;
			_selectedButton = null;

			this.OnItemSelected();

			this.OnItemCommand(b.Command, b.UserData);
		}

		void ItemButton_MouseOut(object sender, EventArgs e)
		{
			Button b = (Button)sender;
			
			if (_selectedButton == b)
			{
				_previousSelectedButton = _selectedButton;
				_selectedButton = null;
			}
		}

		#endregion
	}
}
