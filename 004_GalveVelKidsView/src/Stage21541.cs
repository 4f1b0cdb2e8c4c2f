using System;
using System.Linq;
using Microsoft.Xna.Framework;
using GalveVel.Core.View;
using GalveVel.Core.UI;
using GalveVel.Kids.Logic;
using GalveVel.Core.Helpers;
using GalveVel.Kids.UI;

namespace GalveVel.Kids.View
{
	/// <summary>
	/// Addition or subtraction grid: a 4x4 grid whose row 0 and column 0 hold operands, with the
	/// sign in [0,0]. The child drags the nine results from a ring of twenty numbers, over three
	/// rounds.
	/// </summary>
	public class Stage21541 : RootStage2154
	{
		protected enum GameState
		{
			Playing,
			LevelCompleted
		}

		protected GameState _gameState;

		protected Button[] _numberButton;
		protected int _maxN;

		protected Button[,] _matrixButton;
		protected int[,] _matrixOperation;
		protected string _plusName;
		protected string _minusName;

		protected float _stateDuration;
		protected int _row;
		protected int _column;

		protected float _scale;
		protected int _currMatch;
		protected int _totalMatches;
		protected float _startFontScale;

		protected int _currLevel;
		protected int _totalLevels;
		protected float _signScale;

		protected float _animationDuration;
		protected float _pulseSpeed;
		protected Button _matchedButton;

		public Stage21541(GameDirector director) : base(director)
		{
			// Square grid; _totalMatches 9 equals the (4-1)*(4-1) inner cells.
			this._row = 4;
			this._column = _row;
			this._currMatch = 0;
			this._totalMatches = 9;
			// Twenty number buttons labelled 1..20. Every result must fall in this range or it can
			// never be matched.
			this._maxN = 20;
			this._startFontScale = 1f;
			this._numberButton = new Button[this._maxN];
			this._matrixButton = new Button[this._row, this._column];
			this._matrixOperation = new int[this._row, this._column];
			this._pulseSpeed = 6;
			this._currLevel = 0;
			this._totalLevels = 3;
			this._signScale = 0.45f;	
		}

		public override void Initialize(
			PlayerIndex? controllingPlayer,
			ViewSettings settings)
		{
			this.BackgroundMusic = "main_theme";
			this.BackgroundImage = "Chapters/Chapter15/Backgrounds/back_21541";

			this.MouseDragBegin += RootStage2154_MouseDragBegin;
			this.MouseDragEnd += RootStage2154_MouseDragEnd;

			base.Initialize(
				controllingPlayer,
				settings);
		}

		public override void LoadControls()
		{
			for(int i = 0; i < this._maxN; i++)
			{
				Button b = new Button();
				b.ID = i+"card";
				b.Tag = (i+1).ToString();
				b.Image = "dot_1";
				b.Height = 80f;
				b.Width = 80f;
				b.Text = (i+1).ToString();
				b.FontScale = 1.25f;
				b.FontColor = Color.Yellow;
				b.ImageColor = Color.Transparent;
				_numberButton[i] = b;
				this.UI.Controls.Add(b);
			}


			for(int i = 0; i < this._row; i++)
			{
				for(int k =0; k < this._column; k++)
				{
					Button b = new Button();
					b.ID = i + "_" + k + "card";
					b.Tag = (( i*this._column) + k ).ToString();
					b.Image = "dot_1";
					b.Height = 80f;
					b.Width = 80f;
					b.IsEnabled = false;
					b.IsVisible = false;
					b.Text = string.Empty;
					b.FontScale = 1.25f;
					b.FontColor = Color.Blue;
					b.ImageColor = Color.Transparent;
					_matrixButton[i,k] = b;
					this.UI.Controls.Add(b);
				}
			}

			base.LoadControls();
		}

		public override void Update(GameTime gameTime)
		{
			var deltaTime = (float)gameTime.ElapsedGameTime.TotalSeconds;

			// The pulse runs while _animationDuration is positive. abs(sin) goes through a half
			// period every pi/_pulseSpeed seconds, and the font grows by up to 1.5 times.
			this._animationDuration -= deltaTime;
			if(this._animationDuration > 0f)
				this._matchedButton.FontScale = 
					this._startFontScale * 
						(1f + 0.5f*(float)System.Math.Abs(System.Math.Sin((double)this._animationDuration*(double)this._pulseSpeed)));
			else
				this._matchedButton = null;

			switch(_gameState)
			{
			case GameState.LevelCompleted:
				this._stateDuration -= deltaTime;
				if(this._stateDuration < 0f)
				{
					// After one second of LevelCompleted the next round starts. On the last round
					// _currLevel reaches _totalLevels and CheckGoalStatus reports Completed.
					this._currLevel++;
					this._currMatch = 0;
					if(this._currLevel < this._totalLevels)
					{
						Audio.Play("215_vittoria2");
						CreateNewMatrix();
						// CreateNewMatrix leaves [0,0] at the grid scale, so the sign is
						// re-anchored at its own position with the smaller sign scale.
						Vector2 sign = this.GetAnchorFromControl(_matrixButton[0,0]);
						this.AnchorControl(_matrixButton[0,0], this._signScale, sign.X, sign.Y);
					}
					SetState(GameState.Playing);
				}
				break;
			case GameState.Playing:
				break;
			}

			base.Update(gameTime);
		}

		protected override GoalStatus CheckGoalStatus()
		{
			
			if(this._currLevel >= this._totalLevels)
			{
				return GoalStatus.Completed;
			}
			return GoalStatus.Running;
		}

		protected override void LayoutControls()
		{
			this._scale = 0.65f;

			this._minusName = "21503_minus";
			this._plusName = "21503_plus";

			float[] columnPosition = new float[7] {
				-324,
				-254,
				-133,
				16,
				155,
				277,
				333
			};
			float[] rowPosition = new float[7] {
				-232,
				-178,
				-93,
				-7,
				79,
				165,
				220
			};

			float[] columnPositionMatrix = new float[4] {
				-204,
				-65,
				79,
				218
			};

			float[] rowPositionMatrix = new float[4] {
				-131,
				-47,
				41,
				126
			};
			// Numbers 1..20 go clockwise around the border: top row, right column, bottom row
			// reversed, left column upward, five on each side.
			for(int i = 0; i < _maxN; i++)
			{
				float x = 0;
				float y = 0;
				if(i < 5)
				{
					x = columnPosition[1+i];
					y = rowPosition[0];
				}
				else if(i < 10)
				{
					x = columnPosition[6];
					y = rowPosition[1+(i-5)];
				}
				else if(i < 15)
				{
					x = columnPosition[5-(i-10)];
					y = rowPosition[6];
				}
				else
				{
					x = columnPosition[0];
					y = rowPosition[5-(i-15)];
				}
				this.AnchorControl(_numberButton[i], this._scale, x, y);
			}


			// The matrix must be filled before anchoring, because the sign at [0,0] gets a scale
			// different from the other cells.
			this.CreateNewMatrix();
			for(int i = 0; i < this._row; i++)
			{
				for(int k = 0; k < this._column; k++)
				{				
					this.AnchorControl(_matrixButton[i,k], this._scale, columnPositionMatrix[k], rowPositionMatrix[i]);
				}
			}
			this.AnchorControl(_matrixButton[0,0], this._signScale, columnPositionMatrix[0], rowPositionMatrix[0]);

			base.LayoutControls();
		}

		/// <summary>
		/// Sets [0,0] to 0 for plus or 1 for minus, and picks three distinct row operands and three
		/// distinct column operands by retrying on duplicates.
		/// </summary>
		private void CreateNewMatrix()
		{
			int n = GalveVel.Core.Helpers.Randomizer.RandomInt(0,1);
			this._matrixOperation[0,0] = n; 
			if(n == 0)
			{
				_matrixButton[0,0].Image = _plusName;
				for(int i = 1; i < this._row; i++)
				{				
					bool retry = true; 
					while(retry)
					{
						retry = false;
						// Row operands for addition are drawn with RandomInt(1,10). Row 1 + column
						// 1 must not exceed 20, the largest number button.
						this._matrixOperation[i,0] = GalveVel.Core.Helpers.Randomizer.RandomInt(1, 10);
						for(int g = 1 ;g < i; g++)
						{
							if(this._matrixOperation[g,0] == this._matrixOperation[i,0])
								retry = true;
						}
					}
				}
				for(int k = 1 ;k < this._column; k++)
				{	
					bool retry = true; 
					while(retry)
					{
						retry = false;
						this._matrixOperation[0,k] = GalveVel.Core.Helpers.Randomizer.RandomInt(1, 10);
						for(int g = 1 ;g < k; g++)
						{
							if(this._matrixOperation[0, g] == this._matrixOperation[0,k])
								retry = true;
						}
					}					
				}
				for(int i = 1; i<this._row; i++)
				{
					for(int k = 1; k < this._column; k++)
					{
						this._matrixOperation[i,k] = this._matrixOperation[i,0]+ this._matrixOperation[0,k];
					}
				}
			}
			else
			{
				_matrixButton[0,0].Image = _minusName;
				// max_n tracks the smallest row operand, so every column operand stays below every
				// row operand and no difference is zero or negative. Example: rows 12, 15, 18 give
				// columns in 1..11.
				int max_n = 20;
				for(int i = 1; i < this._row; i++)
				{				
					bool retry = true; 
					while(retry)
					{
						retry = false;
						this._matrixOperation[i,0] = GalveVel.Core.Helpers.Randomizer.RandomInt(10, 20);
						for(int g = 1 ;g < i; g++)
						{
							if(this._matrixOperation[g,0] == this._matrixOperation[i,0])
								retry = true;
						}
					}
					max_n = (this._matrixOperation[i,0] < max_n)? this._matrixOperation[i,0] : max_n;
				}
				for(int k = 1 ;k < this._column; k++)
				{	
					bool retry = true; 
					while(retry)
					{
						retry = false;
						this._matrixOperation[0,k] = GalveVel.Core.Helpers.Randomizer.RandomInt(1, max_n-1);
						for(int g = 1 ;g < k; g++)
						{
							if(this._matrixOperation[0, g] == this._matrixOperation[0,k])
								retry = true;
						}
					}					
				}
				for(int i = 1; i<this._row; i++)
				{
					for(int k = 1; k < this._column; k++)
					{
						this._matrixOperation[i,k] = this._matrixOperation[i,0]- this._matrixOperation[0,k];
					}
				}
			}

			// Only the header row and column start visible. Inner cells hold hidden answers and
			// are revealed when matched.
			for(int i = 0; i < _row; i++)
			{
				for(int k =0; k < _column; k++)
				{					
					_matrixButton[i,k].Text = _matrixOperation[i,k].ToString();
					if(i == 0 || k == 0)
						_matrixButton[i,k].IsVisible = true;
					else
						_matrixButton[i,k].IsVisible = false;
				}
			}

			_matrixButton[0,0].FontColor = Color.Transparent;
			_matrixButton[0,0].ImageColor = Color.White;

		}

		protected virtual void SetState(GameState gameState)
		{
			this._gameState = gameState;
			switch(this._gameState)
			{
			case GameState.Playing:
				break;
			case GameState.LevelCompleted:
				this._stateDuration = 1f;
				break;
			}
		}

		/// <summary>
		/// A drop is undone unless it lands within 70 of a hidden cell whose value equals the
		/// dragged number's tag. After a match, the method returns before the miss handling.
		/// </summary>
		void  RootStage2154_MouseDragEnd (object sender, MouseDragEventArgs e)
		{
			e.Cancel = true;
			e.Action = MouseDropAction.Undo;
			for(int i = 0; i < _row; i++)
			{
				for(int k = 0; k < _column; k++)
				{
					Vector2 otherCtrlCenter = e.Control.Rectangle.Center;
					Vector2 thisCtrlCenter =  _matrixButton[i,k].Rectangle.Center;
					var thisCtrlDragCenterOffset = otherCtrlCenter - thisCtrlCenter;
					float distance = thisCtrlDragCenterOffset.Length();
					if(distance < 70 && 
						this._matrixOperation[i,k] == System.Convert.ToInt32(e.Control.Tag) && 
						!this._matrixButton[i,k].IsVisible)
					{
						this._matrixButton[i,k].IsVisible = true;

						// Resets any pulse still running so that two cells are never left
						// enlarged.
						if(this._matchedButton != null)
							this._matchedButton.FontScale = this._startFontScale;
						// Two full abs(sin) periods: 4*pi/6, about 2.09 s.
						this._animationDuration = 4 * MathHelper.Pi / this._pulseSpeed;
						this._matchedButton = this._matrixButton[i,k];
						Audio.Play("215_numeroGiusto");
						this._currMatch++;
						if(this._currMatch == _totalMatches)
						{
							SetState(GameState.LevelCompleted);
						}
						e.Cancel = false;
						e.Action = MouseDropAction.Complete;

						return;
					}
				}
			}

			// The "wrong" sound plays only when the drop lands near any cell (within 100), not
			// anywhere on the screen.
			bool sbagliato = false;
			foreach(Button target in _matrixButton)
			{
				Vector2 otherCtrlCenter = e.Control.Rectangle.Center;
				Vector2 thisCtrlCenter =  target.Rectangle.Center;
				var thisCtrlDragCenterOffset = otherCtrlCenter - thisCtrlCenter;
				float distance = thisCtrlDragCenterOffset.Length();
				if(distance < 100)
				{
					sbagliato = true;
					break;
				}
			}
			if(sbagliato)
				Audio.Play("215_numeroSbagliato");
		}


		/// <summary>
		/// Only number buttons can start a drag. Other enabled controls are cancelled.
		/// </summary>
		void  RootStage2154_MouseDragBegin (object sender, MouseDragEventArgs e)
		{
			e.Cancel = (e.Control.IsEnabled &&
				!_numberButton.Contains<Button>(e.Control as Button));
			if(!e.Cancel)
				Audio.Play("215_prendoNumero");
		}
	}
}
