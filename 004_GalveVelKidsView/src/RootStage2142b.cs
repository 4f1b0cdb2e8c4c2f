using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalveVel.Core;
using GalveVel.Core.Render;
using GalveVel.Core.Helpers;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using GalveVel.Kids.Localization;
using GalveVel.Kids.Logic;
using GalveVel.Kids.UI;

namespace GalveVel.Kids.View
{
	/// <summary>
	/// Path stage: the child taps grid tiles holding the next number, each next to the current
	/// position, and the avatar walks to each tile in turn; a wrong tap sends it off and resets the
	/// path.
	/// </summary>
	public class RootStage2142b : RootStage214a
	{
		#region Constructors ==================================================

		public RootStage2142b(GameDirector director)
			: base(director)
		{
			_isRunning = false;
			_actionNumber = 0;
			// Fixed capacity of 20 queued moves; taps arriving faster than the avatar walks fill
			// it up, and going past 20 throws.
			_actionQueue = new ActionQueue[20];
			_gameState = GameState.Begin;
		}

		#endregion

		#region Public Methods ================================================

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			base.Initialize(controllingPlayer, settings);
		}

		public override void LoadControls()
		{
			// Load controls content

			_routeMatrix = new Button[_row, _column];
			for (int row = 0; row < _row; row++)
			{
				var images = _routeImage[row].Split(';');
				for (int column = 0; column < _column; column++)
				{
					var btn = new Button();
					btn.ID = row + "_" + column + "_card";
					btn.Tag = row + "_" + column + "_element";
					btn.Image = images[column];
					btn.Pressed += Button_Pressed;
					btn.IsVisible = true;
					btn.FontColor = Color.Black;
					btn.FontScale = 1.4f;

					_routeMatrix[row, column] = btn;

					this.UI.Controls.Add(btn);
				}
			}

			_canvas = new CanvasPanel();
			_canvas.ID = "Canvas";
			_canvas.Render += Canvas_Render;
			this.UI.Controls.Add(_canvas);

			_avatar = new ImageFrame();
			_avatar.ID = "avatar";
			_avatar.Tag = "avatar";
			_avatar.Image = _avatarName;
			this.UI.Controls.Add(_avatar);

			// Call base
			base.LoadControls();
		}

		public override void Update(GameTime gameTime)
		{
			float et = (float)gameTime.ElapsedGameTime.TotalSeconds;
			_nextEventTime -= et;
			_audioEnd -= et;

			switch (_gameState)
			{
				case GameState.Begin:

					{
					string everything = GameContext.Current.Dictionary.GetResource<string>("OrdinaINumeriDa0A20");
					_audioEnd = (float)GameContext.Current.Resources.GetXSound(everything).SoundEffect.Duration.TotalSeconds;
					base.Audio.Play(everything);

					}
					SetState(GameState.Play);
					break;
				case GameState.Play:
					if (_nextEventTime > 0)
						_routeMatrix[_blinkingPosition[0], _blinkingPosition[1]].ImageColor = ((int)_nextEventTime % 2 == 1) ? Color.White : Color.Transparent;
					break;

				case GameState.End:
					// Holds the end timer at 2 until the walk queue empties, so the stage finishes
					// two seconds after the avatar arrives.
					if (_isRunning)
						_nextEventTime = 2;
					if (_nextEventTime < 0)
						_finished = true;
					
					break;
			}

			// Call base
			base.Update(gameTime);
		}

		protected override GoalStatus CheckGoalStatus()
		{
			if (_finished)
				return GoalStatus.Completed;

			return GoalStatus.InProgress;
		}

		#endregion

		#region Protected Methods =============================================

		protected override void LayoutControls()
		{
			_scale = 0.65f;
			// The starting number is treated as the empty-tile marker, so tiles with that value
			// show no text or border and do not count as wrong taps.
			_nullNumber = _currNumber;
			_currPosX = _startX;
			_currPosY = _startY;

			for (int i = 0; i < _row; i++)
				for (int j = 0; j < _column; j++)
				{
					if (_routeConfig[i, j] != _nullNumber)
						_routeMatrix[i, j].Text = _routeConfig[i, j] + "";
					_routeMatrix[i, j].ImageColor = Color.Transparent;
				}

			// Layout your controls here
			AnchorControl(_routeMatrix[0, 0], _scale, _anchorStart.X, _anchorStart.Y);
			// Tile [0,0] is anchored first and its size and position fix the grid pitch; every
			// other tile is placed at base + pitch*index.
			_offX = _routeMatrix[0, 0].Width;
			_offY = _routeMatrix[0, 0].Height;
			_baseX = _routeMatrix[0, 0].Left;
			_baseY = _routeMatrix[0, 0].Top;
			for (int i = 0; i < _row; i++)
				for (int j = 0; j < _column; j++)
				{
					AnchorControl(_routeMatrix[i, j], _scale, 0f, 0f);
				}
			for (int i = 0; i < _row; i++)
				for (int j = 0; j < _column; j++)
				{
					_routeMatrix[i, j].Width = _offX;
					_routeMatrix[i, j].Height = _offY;
					_routeMatrix[i, j].Move(_baseX + _offX * j, _baseY + _offY * i);
				}
			_endPosition = GetRelativeFromAnchor(_endPosition.X, _endPosition.Y);
			AnchorControl(_avatar, _scale, _dockPosition.X, _dockPosition.Y);

			// Uses the start position and number, so it runs after they are reset above.
			_blinkingPosition = nextStep();


			// Call base			
			base.LayoutControls();

		}

		#endregion

		#region Private Methods ===============================================

		protected void SetState(GameState gameState)
		{
			_gameState = gameState;
			switch (gameState)
			{
				case GameState.Play:
					_nextEventTime = 6;
					break;
				case GameState.End:
					_nextEventTime = 2;
					DisableControl();
					break;
				
			}
		}

		protected int _row, _column;
		protected int[,] _routeConfig;
		protected int _currPosX;
		protected int _currPosY;
		protected int _currNumber;
		protected int _startX;
		protected int _startY;

		protected int _step;
		protected int _nullNumber;
		protected float _offX;
		protected float _offY;
		protected float _baseX;
		protected float _baseY;
		protected float _scale;
		protected float _borderT;

		protected bool _isRunning;
		protected int _actionNumber;
		protected float _nextEventTime;

		protected Vector2 _anchorStart;
		protected Vector2 _dockPosition;
		protected Color _borderColor;

		protected Button[,] _routeMatrix;
		protected ImageFrame _avatar;
		protected CanvasPanel _canvas;
		protected GameState _gameState;

		protected ActionQueue[] _actionQueue;
		protected string _avatarName;
		protected string[] _routeImage;
		protected bool _finished;

		protected int _totalMatches;
		protected string _deathSound;
		protected int[] _blinkingPosition;
		protected Vector2 _endPosition;
		protected float _audioEnd;
		private void ResetPath(GameControl gameControl = null)
		{
			_isRunning = false;

			this.Audio.Play(_deathSound);

			Actions.AddAction(new ActionDescriptor
			{
				Widget = _avatar,
				Criteria = ActionCriteria.Timed,
				Effect = ActionEffect.TranslateAndSend | ActionEffect.RotateTo,
				Duration = 2.0f,
				Delay = 0,
				WhenCompleted = Respawn
			});

			// The position is reset right away, before the death animation finishes; Respawn
			// re-enables the tiles after the animation.
			_currPosX = _startX;
			_currPosY = _startY;
			_currNumber = _nullNumber;
		}

		private void Respawn(GameControl gameControl = null)
		{
			this.Audio.Play(GameContext.Current.Dictionary.GetResource<string>("ProvaAncora"));
			for (int row = 0; row < _row; row++)
				for (int column = 0; column < _column; column++)
				{
					_routeMatrix[row, column].ImageColor = Color.Transparent;
					_routeMatrix[row, column].IsEnabled = true;
				}
			_avatar.Trasparency = 1;
			AnchorControl(_avatar, _scale, _dockPosition.X, _dockPosition.Y);
			Actions.AddAction(new ActionDescriptor
			{
				Widget = _avatar,
				Criteria = ActionCriteria.Timed,
				Effect = ActionEffect.FadeIn | ActionEffect.ZoomIn,
				Duration = 0.5f,
				Delay = 0,
			});
		}

		/// <summary>
		/// Pops one queued move and chains itself through the callback, so the moves run one after
		/// another; an empty queue clears _isRunning.
		/// </summary>
		private void NextTraslation(GameControl gameControl = null)
		{
			if (_actionNumber > 0)
			{
				_actionNumber--;
				// The victory sound plays only on the last move after End is set, which is the
				// walk to _endPosition.
				if (_actionNumber == 0 && _gameState == GameState.End)
					this.Audio.Play("214_vittoria");
				else
					this.Audio.Play("21422_casellaGiusta");
				Actions.AddAction(new ActionDescriptor
				{
					Widget = _avatar,
					Criteria = ActionCriteria.Fixed,
					Effect = ActionEffect.MoveTo,
					Destination = _actionQueue[0].Destination,
					Delay = 0,
					MovementSpeed = 0.15f,
					WhenCompleted = _actionQueue[0].Continue
				});

				// Shifts the queue left by one; with _actionNumber already decremented, this
				// copies the entries still pending into the front slots.
				for (int i = 0; i < _actionNumber; ++i)
				{
					_actionQueue[i] = _actionQueue[i + 1];
				}
			}
			else
			{
				_isRunning = false;
			}
		}

		private void DisableControl()
		{
			for (int row = 0; row < _row; row++)
				for (int column = 0; column < _column; column++)
				{
					_routeMatrix[row, column].IsEnabled = false;
				}
		}

		/// <summary>
		/// Finds a tile holding the next number at Manhattan distance 1 from the current position;
		/// when none exists it returns {0,0}.
		/// </summary>
		private int[] nextStep()
		{
			for (int i = 0; i < _row; i++)
				for (int j = 0; j < _column; j++)
				{
					if (_routeConfig[i, j] == _currNumber + _step &&
						Math.Abs(_currPosX - j) + Math.Abs(_currPosY - i) == 1)
					{
						return new int[] { i, j };
					}
				}

			return new int[2];
		}

		private void Button_Pressed(object sender, EventArgs e)
		{
			if (_audioEnd > 0)
				return;

			_nextEventTime = -1;
			var btn = sender as Button;
			for (int row = 0; row < _row; row++)
				for (int column = 0; column < _column; column++)
					if (_routeMatrix[row, column] == btn)
					{
						// The right number but not adjacent still walks the avatar to the tile,
						// then fails with ResetPath once it arrives.
						if (_routeConfig[row, column] == _currNumber + _step)
						{
							if (Math.Abs(_currPosX - column) + Math.Abs(_currPosY - row) == 1)
							{
								_currNumber += _step;
								_currPosX = column;
								_currPosY = row;
								btn.ImageColor = Color.White;
								
								var soundName = GameContext.Current.Dictionary.GetResource<string>(LK.Numeri[_currNumber]);
								_audioEnd = (float)GameContext.Current.Resources.GetXSound(soundName).SoundEffect.Duration.TotalSeconds;
								this.Audio.Play(soundName);

								_actionQueue[_actionNumber].Destination = new Vector2(
									_routeMatrix[row, column].Rectangle.Center.X,
									_routeMatrix[row, column].Rectangle.Center.Y - _avatar.Height / 4f);
								_actionQueue[_actionNumber].Continue = NextTraslation;
								_actionNumber++;

								// After reaching the final number an extra move to _endPosition is
								// queued, so two slots are used in the same tap.
								if (_currNumber == _totalMatches)
								{
									SetState(GameState.End);
									_actionQueue[_actionNumber].Destination = _endPosition;
									_actionQueue[_actionNumber].Continue = NextTraslation;
									_actionNumber++;
								}

								// Starts the chain only when idle; otherwise the move waits for
								// the running chain to reach it.
								if (!_isRunning)
									NextTraslation();

								_isRunning = true;
							}
							else //errore di traslazione
							{
								DisableControl();
								_actionQueue[_actionNumber].Destination = new Vector2(
									_routeMatrix[row, column].Rectangle.Center.X,
									_routeMatrix[row, column].Rectangle.Center.Y - _avatar.Height / 4f);
								_actionQueue[_actionNumber].Continue = ResetPath;
								_actionNumber++;

								if (!_isRunning)
									NextTraslation();

								_isRunning = true;
							}
						}
						else if (_routeConfig[row, column] != _nullNumber)
						{
							// Tapping the tile the avatar is on is ignored, while any other
							// numbered tile with the wrong value resets the path.
							if (row != _currPosY || column != _currPosX)
							{
								DisableControl();
								_actionQueue[_actionNumber].Destination = new Vector2(
									_routeMatrix[row, column].Rectangle.Center.X,
									_routeMatrix[row, column].Rectangle.Center.Y - _avatar.Height / 4f);
								_actionQueue[_actionNumber].Continue = ResetPath;
								_actionNumber++;

								if (!_isRunning)
									NextTraslation();

								_isRunning = true;
							}
						}
					}
		}

		private void Canvas_Render(object sender, CanvasRenderEventArgs e)
		{
			SpriteBatch sb = e.SpriteBatch;
			float depth = e.RenderDepth;

			for (int i = 0; i < _row; i++)
			{
				for (int j = 0; j < _column; j++)
				{
					if (_routeConfig[i, j] != _nullNumber)
					{
						var topleft = new Vector2(_routeMatrix[i, j].Left, _routeMatrix[i, j].Top);
						// Each border line is stretched by _borderT at both ends so the corners
						// overlap with no gaps, and shifted half its thickness outward so the line
						// sits outside the tile.
						sb.DrawLine(GameUI.ToAbsolute(new Vector2(topleft.X - _borderT, topleft.Y - _borderT / 2)), GameUI.ToAbsolute(new Vector2(topleft.X + _offX + _borderT, topleft.Y - _borderT / 2)), _borderColor, _borderT, depth);
						sb.DrawLine(GameUI.ToAbsolute(new Vector2(topleft.X - _borderT, topleft.Y + _offY + _borderT / 2)), GameUI.ToAbsolute(new Vector2(topleft.X + _offX + _borderT, topleft.Y + _offY + _borderT / 2)), _borderColor, _borderT, depth);
						sb.DrawLine(GameUI.ToAbsolute(new Vector2(topleft.X - _borderT / 2, topleft.Y - _borderT)), GameUI.ToAbsolute(new Vector2(topleft.X - _borderT / 2, topleft.Y + _offY + _borderT)), _borderColor, _borderT, depth);
						sb.DrawLine(GameUI.ToAbsolute(new Vector2(topleft.X + _offX + _borderT / 2, topleft.Y - _borderT)), GameUI.ToAbsolute(new Vector2(topleft.X + _offX + _borderT / 2, topleft.Y + _offY + _borderT)), _borderColor, _borderT, depth);
					}
				}
			}
		}

		#endregion

		#region Nested Types ==================================================

		protected struct ActionQueue
		{
			public Vector2 Destination;
			public ControlActionCallback Continue;
		}

		protected enum GameState
		{
			Begin,
			Play,
			End
		}

		#endregion
	}
}
