using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using GalveVel.Core.View;
using Microsoft.Xna.Framework.Input;
using System.Timers;
using GalveVel.Core.Render;
using GalveVel.Core.UI;
using GalveVel.Kids.Logic;
using GalveVel.Core.Helpers;

namespace GalveVel.Kids.View
{
	/// <summary>
	/// Arithmetic stage with two equations side by side. _operation holds ten cells: 0 and 1 are
	/// the operands of the first sum, 2..4 are its answer choices, 5 is the known operand of the
	/// second equation, 6..8 are its choices for the missing operand, and 9 is its result.
	/// </summary>
	public class RootStage2133 : RootStage213
	{
		protected enum GameState
		{
			Play,
			NextLevel,
			End
		};
		/// <summary>
		/// One pending single-step move of the avatar: the node to walk to, and the callback to run
		/// when the move completes.
		/// </summary>
		protected struct ActionQueue 
		{
			public Vector2 Destination;
			public ControlActionCallback Continue;
		    
		}

		#region Member Variables

		protected Boolean _isRunning;
		protected int _actionNumber;
		protected ActionQueue[] _actionQueue;
		/// <summary>
		/// The route has 11 nodes, so a walk needs at most 10 steps and this cap of 25 is never
		/// reached.
		/// </summary>
		protected int _maxQueueAction = 25;
		protected Button[] _route;
		protected Vector2[] _dockPositionRoute;
		protected Button[] _operationButton;
		protected Vector2[] _dockPositionOp;
		protected ImageFrame[] _operationSimbol;
		protected string _circleName;
		protected string[] _operationName;
		protected Vector2[] _operationDock;
		protected float _scale;
		protected Vector2[] _avatarPos;
		protected ImageFrame _avatar;
		protected string _avatarName;
		protected int _avatarCurrPos;
		protected GameState _gameState;
		protected float _nextEventTime;
		protected bool _finished;
		/// <summary>
		/// Ten right answers finish the stage. Each round asks two questions, so this means five
		/// rounds.
		/// </summary>
		protected int _totalMatches = 10;
		protected int _currMatches = 0;
		/// <summary>
		/// Counts right answers in the current round. It is reset only by newStage and keeps the
		/// first round from triggering NextLevel on a wrong tap.
		/// </summary>
		protected int _tempMatch;
		protected int[] _operation;
		protected int _rightAnswer1;
		protected int _rightAnswer2;
		protected Color _opColor;
		protected Color _numberColor;
		protected Color _routeColor = Color.White;
		protected string _movementEffectName;
		protected float _avatarRescale = 1;
		protected float _stepStartX;
		protected float _stepLengthX;
		protected string[] _framesName;
		protected Color _routeNumberColor;

		#endregion

		#region Constructor

		public RootStage2133(GameDirector director) : base(director)
		{
			_route = new Button[11];
			_dockPositionRoute = new Vector2[11];
			_avatarPos = new Vector2[11];
			_operationButton = new Button[10];
			_dockPositionOp = new Vector2[10];
			_operationDock = new Vector2[4];
			_operationSimbol = new ImageFrame[4];
			_actionQueue = new ActionQueue[_maxQueueAction];
			_operation = new int[10];
			_isRunning = false;
			_actionNumber = 0;
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			base.Initialize(controllingPlayer, settings);
		}

		#endregion

		#region Private Methods

		#region Load Controls

		/// <summary>
		/// Subclasses must fill _operationName, _operation, _circleName, _opColor, _avatarName and
		/// _routeNumberColor before calling this, because every value is read here.
		/// </summary>
		public override void LoadControls()
		{
			this._avatar = new ImageFrame();
			this._avatar.ID = "avatar";
			this._avatar.Tag = "avatar";
			this._avatar.Image = _avatarName;
			this._avatar.IsEnabled = false;
			this.UI.Controls.Add(this._avatar);

			for (int i = 0; i < 4; i++) 
			{
				this._operationSimbol [i] = new ImageFrame ();
				this._operationSimbol [i].ID = i + "_operation";
				this._operationSimbol [i].Tag = i + "_operation";
				this._operationSimbol [i].Image = this._operationName [i];
				this._operationSimbol [i].IsEnabled = false;
				this.UI.Controls.Add(this._operationSimbol [i]);
			}

			for(int i = 0; i < _route.Length; i++)
			{
				Button btn = new Button();
				btn.ID = i + "_route";
				btn.Tag = i.ToString();
				btn.Image = "circle";
				btn.Text = i.ToString();
				btn.FontColor = _routeNumberColor;
				btn.Pressed += new EventHandler<EventArgs>(Button_Pressed);

				this._route[i] = btn;

				this.UI.Controls.Add(btn);
			}

			for (int i = 0; i < _operationButton.Length; i++) 
			{
				Button opBtn = new Button();
				opBtn.ID = i + "_OpButton";
				opBtn.Tag = i.ToString();
				opBtn.Image = "dot_1";
				opBtn.Text = _operation [i].ToString();
				opBtn.ImageColor = Color.Transparent;
				opBtn.IsEnabled = false;
				opBtn.FontScale = 1.5f;
				opBtn.Height = 80;
				opBtn.Width = 80;

				// Only the choice cells 2..4 and 6..8 are clickable. The other cells show fixed
				// numbers on a transparent image.
				if (i > 1 && i < 5 || i > 5 && i < 9) 
				{				
					opBtn.Click += new EventHandler<EventArgs> (Button_Click);
					opBtn.IsEnabled = true;
					opBtn.Image = this._circleName;
					opBtn.ImageColor = this._opColor;
				}

				this._operationButton[i] = opBtn;

				this.UI.Controls.Add(opBtn);
			}

			base.LoadControls();
		}

		#endregion

		#region Update

		public override void Update(GameTime gameTime)
		{
			float deltaTime = (float)gameTime.ElapsedGameTime.TotalSeconds;

			this._nextEventTime -= deltaTime;

			switch (this._gameState)
			{
				case GameState.Play:
					if (this._isRunning)
					{
						// Fraction of the current step already walked, taken from the horizontal
						// distance alone. Abs covers both directions, because _stepLengthX is
						// negative when walking right.
						float currStepLength = Math.Abs(((GetAnchorFromControl(this._avatar).X - this._stepStartX) / this._stepLengthX));
						// Picks the walk frame from that fraction. With 5 frames and the avatar
						// halfway along the step: round(4 * 0.5) = frame 2.
						int currFrame = (int)Math.Round((this._framesName.Length-1) * currStepLength);

						this._avatar.Image = this._framesName[currFrame];

						Particles.Move("Avatar", GalveVel.Core.UI.GameUI.ToAbsolute(this._avatar.Rectangle.Center + new Vector2(0,this._avatar.Height/2)), Vector2.Zero);
					}

					break;

				case GameState.NextLevel:
					// _nextEventTime is set by SetState, so the new round starts only after the
					// 0.8 s pause.
					if (this._nextEventTime < 0)
					{
						this.newStage();
						this.SetState(GameState.Play);
					}

					break;

				case GameState.End:
					if (this._nextEventTime < 0)
					{
						this._finished = true;
					}

					break;
			}

			base.Update(gameTime);
		}

		#endregion
		protected override GoalStatus CheckGoalStatus ()
		{
			if (this._finished)
				return GoalStatus.Failure;

			return GoalStatus.Success;
		}


		#region Layout

		protected override void LayoutControls()
		{
			// Every anchored size below is relative to this scale, so changing it resizes the
			// whole stage.
			_scale = 0.65f;

			for (int i = 0; i < _route.Length; i++)
			{
				this.AnchorControl(this._route[i], _scale * 0.4f , _dockPositionRoute[i].X, _dockPositionRoute[i].Y);
				this._route[i].ImageColor = this._routeColor;
			}

			for (int i = 0; i < _operationButton.Length; i++) 
			{
				this.AnchorControl(this._operationButton[i], _scale * 0.65f , _dockPositionOp[i].X, _dockPositionOp[i].Y);
				this._operationButton [i].FontColor =  this._numberColor; 
			}

			// The avatar is placed at the node given by _avatarCurrPos, so that index must be set
			// before layout runs.
			this.AnchorControl<ImageFrame>(this._avatar, "", _scale * _avatarRescale, 0f, _avatarPos[_avatarCurrPos].X, _avatarPos[_avatarCurrPos].Y, _framesName[0], true, null);

			for (int i = 0; i < 4; i++) 
			{
				this.AnchorControl(this._operationSimbol [i], _scale*0.45f ,  _operationDock [i].X,  _operationDock [i].Y);
				this._operationSimbol [i].ImageColor = this._opColor;
			}

			this.SetState(GameState.Play);

			base.LayoutControls();
		}
		#endregion

		#region Helpers
		protected void SetState(GameState gameState)
		{
			this._gameState = gameState;
			switch (gameState)
			{
				case GameState.Play:
					break;

				case GameState.NextLevel:
					this._nextEventTime = 0.8f;
					break;

				case GameState.End:
					Audio.Play("213_vittoria");
					this._nextEventTime = 1;
					break;
			}
		}
		/// <summary>
		/// Runs once at the start of a walk and then again as the completion callback of each step.
		/// It pops the head of the queue and animates it. When the queue is empty, the dust effect
		/// stops and the walk ends.
		/// </summary>
		private void NextTraslation(GameControl gameControl = null)
		{
			if (this._actionNumber > 0) 
			{
				this._stepStartX = _avatarPos[_avatarCurrPos].X;
				this._actionNumber--;
				// The direction is taken from the avatar's current x against the target.
				// _avatarCurrPos moves by exactly one node, because every queued entry is a
				// neighbouring node.
				if (this._avatar.Rectangle.Center.X > this._actionQueue[0].Destination.X) {
					this._avatar.IsFlipped = true;
					this._avatarCurrPos--;
				} else {
					this._avatar.IsFlipped = false;
					this._avatarCurrPos++;
				}
				// This is the signed step width that Update divides by. Neighbouring nodes share
				// no x value, so it is never zero.
				this._stepLengthX = this._stepStartX - _avatarPos[_avatarCurrPos].X;

				// We add a new action to the view's director
				ActionDescriptor action = new ActionDescriptor() { 
					Widget = this._avatar,
					Criteria = ActionCriteria.MoveTo,
					Effect = ActionEffect.EaseOut,
					Destination = new Vector2 (this._actionQueue [0].Destination.X, this._actionQueue [0].Destination.Y),
					Delay = 0f,
					MovementSpeed = 0.15f,
					WhenCompleted = this._actionQueue [0].Continue
				};              

				Actions.AddAction(action);

				// Shifts the remaining entries down one slot. This runs after the decrement, so
				// entries 1.._actionNumber move into 0.._actionNumber-1.
				for (int i = 0; i < this._actionNumber; i++) 
				{
					this._actionQueue [i] = this._actionQueue [i + 1];
				}
				Audio.Play("213_suonoPersonaggio");
			} 
			else
			{
				Particles.Remove("Avatar");
				this._isRunning = false;
			}
		}
		
		private void newStage()
		{
			this.NewOperation ();
			this._tempMatch = 0;
			for (int i = 0; i < this._operationButton.Length; i++)
			{
				this._operationButton[i].IsVisible = true;
				this._operationButton[i].Text = this._operation[i].ToString();
				this._operationButton[i].IsEnabled = false;
				if (i > 1 && i < 5 || i > 5 && i < 9)
				{
					this._operationButton[i].IsEnabled = true;
				}
			}
		}

		protected virtual void NewOperation()
		{

		}

		/// <summary>
		/// Queues one entry per node between the current node and idx, so the avatar walks node by
		/// node instead of jumping. Example: from 3 to 6, the queue holds 4, 5, 6.
		/// </summary>
		private void MoveToIndex(int idx)
		{
			if (idx != this._avatarCurrPos)
			{
				// Rebuilding from zero drops any steps still pending. If a walk is already
				// running, its next callback continues with this new queue.
				this._actionNumber = 0;
				if (idx < this._avatarCurrPos)
				{
					// The queue starts from _avatarCurrPos. During a walk that is the node of the
					// step currently animating, so the new path starts from there.
					for (int i = this._avatarCurrPos - 1; i >= idx; i--)
					{
						if (this._actionNumber + 1 > this._maxQueueAction)
							break;
						this._actionQueue[this._actionNumber].Destination = GetRelativeFromAnchor(this._avatarPos[i].X, this._avatarPos[i].Y);
						this._actionQueue[this._actionNumber].Continue = NextTraslation;
						this._actionNumber++;
					}
				}
				if (idx > this._avatarCurrPos)
				{
					for (int i = this._avatarCurrPos + 1; i <= idx; i++)
					{
						if (this._actionNumber + 1 > this._maxQueueAction)
							break;
						this._actionQueue[this._actionNumber].Destination = GetRelativeFromAnchor(this._avatarPos[i].X, this._avatarPos[i].Y);
						this._actionQueue[this._actionNumber].Continue = NextTraslation;
						this._actionNumber++;
					}
				}

				// Starts the walk only when idle. A running chain picks up the rebuilt queue by
				// itself.
				if (!this._isRunning)
				{
					Particles.Spawn("Avatar", this._movementEffectName, GalveVel.Core.UI.GameUI.ToAbsolute(this._avatar.Rectangle.Center + new Vector2(0,this._avatar.Height/2)), Vector2.Zero, 0, 0.1f, ParticlePosition.Top);
					this._isRunning = true;
					NextTraslation();
				}

			}
		}
		#endregion

		#endregion

		#region Event Handlers

		void Button_Pressed(object sender,EventArgs e)
		{
			Button btn = sender as Button;
			for( int i =0;i < _route.Length;i++){
				if(_route[i] == btn)
					MoveToIndex(i);
			}
		
		}
		void Button_Click(object sender,EventArgs e)
		{
			Button btn = sender as Button;
			int opIdx = 0;
			// The sender is assumed to be one of the operation buttons, because only those
			// subscribe to this handler.
			while (this._operationButton [opIdx] != btn) {
				opIdx++;
			}
			if (opIdx == this._rightAnswer1) {

				this._operationButton [2].IsVisible = false;
				this._operationButton [3].IsVisible = false;
				this._operationButton [4].IsVisible = false;
				this._operationButton [opIdx].IsVisible = true;
				this._operationButton [opIdx].IsEnabled = false;
				this._currMatches++;
				// For the first sum, the button's own text is the result, so the avatar walks to
				// that number.
				MoveToIndex (Convert.ToInt16(this._operationButton [opIdx].Text));
				this._tempMatch++;
				if (this._currMatches != this._totalMatches)
				{
					Audio.Play("213_rispostaGiusta");
				}
			} 
			else if (opIdx == this._rightAnswer2)
			{
				this._operationButton [6].IsVisible = false;
				this._operationButton [7].IsVisible = false;
				this._operationButton [8].IsVisible = false;
				this._operationButton [opIdx].IsVisible = true;
				this._operationButton [opIdx].IsEnabled = false;
				this._currMatches++;
				this._tempMatch++;
				// For the second equation, the avatar walks to the result in cell 9, not to the
				// picked operand.
				MoveToIndex (Convert.ToInt16(this._operationButton [9].Text));
				if (this._currMatches != this._totalMatches)
				{
					Audio.Play("213_rispostaGiusta");
				}
			} 
			else
			{
				Audio.Play("213_rispostaSbagliata");
			}
			// After a right answer that brings the count to an even number, both questions of the
			// round are solved, so a new round is scheduled.
			if (this._tempMatch  != 0 && this._currMatches % 2 ==0) 
			{
				this.SetState (GameState.NextLevel);
			}
			// This check comes after the NextLevel check. On the tenth answer, End overwrites
			// NextLevel and the game does not start a new round.
			if (this._currMatches == this._totalMatches)
			{
				this.SetState (GameState.End);
			}
		}
		#endregion
	}
}
