/*
 * Runs a three-row matching game. Each row of ten number buttons scrolls sideways in an endless
 * strip. The player taps one button per row to stop it and fly it to the centre column, and when
 * all three stopped buttons share the same column index the set counts as a match. Update advances
 * the scroll and a small state machine (begin, RunningSequence, CheckSequence, Animation, ShowEnd)
 * whose transitions SetState performs, while Button_Click stops or restarts rows and decides when
 * to enter CheckSequence. _isMoving, _currentShow, _currentChoice and _traslationCheck hold the
 * state these paths share, and after five correct sets CheckGoalStatus reports success.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Graphics;
using GalveVel.Core.Helpers;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using GalveVel.Kids;
using GalveVel.Kids.Logic;
using GalveVel.Core.Render;

namespace GalveVel.Kids.View
{
	public class Stage21411 : RootStage2141a
	{
		protected float _stateAge = 0;
		/// <summary>
		/// All thirty buttons indexed by [row, column]; column j stands for the number 11 + j in
		/// every row, which is what makes a cross-row match comparable.
		/// </summary>
		protected Button[,] _itemsDB;
		protected int _row = 3;
		protected int _column = 10;
		/// <summary>
		/// Slots drawn per row; slot 0 is the rightmost and each higher slot sits one _offsetX (240
		/// px) further left.
		/// </summary>
		protected int _visibleColumn = 6;
		/// <summary>
		/// True while a row scrolls; false once the player has stopped it by choosing a button.
		/// </summary>
		protected bool[] _isMoving;
		protected float[] _posY;
		/// <summary>
		/// Per-row scroll offset, kept in (-240, 0] by the modulo in Update.
		/// </summary>
		protected float[] _offset;
		protected Button[,] _currentShow;
		/// <summary>
		/// Button picked in each stopped row; null after a correct match or a layout pass.
		/// </summary>
		protected Button[] _currentChoice;
		/// <summary>
		/// Correct sets so far; reaching _totalMatches ends the stage.
		/// </summary>
		protected int _currentMatch;
		protected ImageFrame[] _wave;
		protected string[] _boat;
		protected string _coloredBoat;
		protected GameState _gameState;
		/// <summary>
		/// Countdown that CheckSequence, Animation and ShowEnd wait on before their next
		/// transition.
		/// </summary>
		protected float _nextEventTime;
		protected bool _finished; 
		protected int _currMatches = 0;
		protected int _totalMatches = 5;
		protected float _baseX = 600;
		
		protected float _baseVelocity = -150;
		protected float _offsetX = -240;
		
		protected float _scale = 0.65f;
		
		/// <summary>
		/// Number of fly-to-centre translations still running; CheckSequence and row restarts wait
		/// for it to reach zero.
		/// </summary>
		protected int _traslationCheck = 0;

		protected bool _rightMatch;
		/// <summary>
		/// Seconds left before a mismatched full set is rejected.
		/// </summary>
		protected float _destroyTime;
		/// <summary>
		/// Set when all three rows are stopped on different columns.
		/// </summary>
		protected bool _wrongSequence = false;
		
		protected string _backgroundFileName = "Chapters/Chapter14/Backgrounds/back_21411";
		
		public Stage21411(GameDirector director)
			: base(director)
		{
			// One y per row, top row first; the literal row indices 0 to 2 in Button_Click and
			// SetState rely on _row staying 3.
			_posY = new float[3] { -109, 105, 318 };
			_isMoving = new bool[_row];
			_offset = new float[_row];
			_itemsDB = new Button[_row, _column];
			_currentShow = new Button[_row, _visibleColumn];
			_currentChoice = new Button[_row];
			_wave = new ImageFrame[_row];
			
			_gameState = GameState.begin;
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			this.BackgroundImage = _backgroundFileName;
			this.BackgroundMusic = "main_theme";
			
			this.Localization.SetContext("NUMBERS020.11");

			base.Initialize(controllingPlayer, settings);
		}

		public override void LoadControls()
		{
			var boats = new string[]
			{
				"21411_abaco11",
				"21411_abaco12",
				"21411_abaco13",
				"21411_abaco14",
				"21411_abaco15",
				"21411_abaco16",
				"21411_abaco17",
				"21411_abaco18",
				"21411_abaco19",
				"21411_abaco20"
			};
			
			//mongolfieraBianca
			_boat = new string[]
			{
				"21411_mongolfieraBianca"
			};
			
			_coloredBoat = "21411_mongolfieraColorata";

			
			// Rows are filled bottom-up: row 2 shows pictures, row 1 digits and row 0 number
			// words, and Tag encodes row_column so Button_Click can recover both by splitting on
			// '_'.
			int currRow = _row - 1;
			
			for (int j = 0; j < _column; j++)
			{
				var item = new Button()
				{
					ID = (currRow) + "_" + j + "_card",
					Tag = (currRow) + "_" + j + "_card",
					Image = _boat[0],
					
					Overlay = boats[j],
					OverlayScale = 0.7f,
					OverlayOffset = new Vector2(0, -20),
				};
				
				item.Click += Button_Click;
				_itemsDB[currRow, j] = item;
				
				UI.Controls.Add(item);
			}
			
			--currRow;
		
			for (int j = 0; j < _column; j++)
			{
				var item = new Button()
				{
					ID = (currRow) + "_" + j + "_card",
					Tag = (currRow) + "_" + j + "_card",
					Image = _boat[0],
					
					Text = " " + (11 + j) + " ",
					FontColor = Color.ForestGreen,
					TextOffset = new Vector2(0, -50),
				};
				
				item.Click += Button_Click;
				_itemsDB[currRow, j] = item;
				
				UI.Controls.Add(item);
			}
			
			--currRow;

			for (int j = 0; j < _column; j++)
			{
				var item = new Button()
				{
					ID = (currRow) + "_" + j + "_card",
					Tag = (currRow) + "_" + j + "_card",
					Image = _boat[0],
					
					Text = NumberToString(11 + j),
					FontColor = Color.Orange,
					TextOffset = new Vector2(0, -50),
				};
				
				item.Click += Button_Click;
				_itemsDB[currRow, j] = item;
				
				UI.Controls.Add(item);
			}

			base.LoadControls();
		}

		public override void Update(GameTime gameTime)
		{
			
			float elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;
			// Both counters tick every frame; SetState resets or sets them on entry to a state.
			_nextEventTime -= elapsed;
			_stateAge += elapsed;

			for (int i = 0; i < _row; ++i)
			{
				if (_isMoving[i])
				{
					// When the next step would carry the strip past one slot width, every visible
					// button moves one slot further left and a new button enters slot 0 on the
					// right. Odd rows move twice as fast: row 1 at 300 px/s, rows 0 and 2 at 150
					// px/s.
					if (_offset[i] + elapsed * _baseVelocity * (i % 2 + 1) < _offsetX) 
					{
						for (int j = _visibleColumn - 1; j > 0; --j)
							_currentShow[i, j] = _currentShow[i, j - 1];
						
						int index = 0;
						
						bool found = true;
						
						// Rerolls until the new button is not already in slots 1 to 5; with ten
						// buttons and only five excluded, free choices always remain.
						while(found)
						{
							found = false;
							index = Randomizer.RandomInt(0, _column - 1);
							
							for (int j = 1; j < _visibleColumn; ++j)
							{
								if(_currentShow[i, j] == _itemsDB[i, index])
									found = true;
							}
						}
						
						_currentShow[i, 0] = _itemsDB[i, index];
					}

					// C# keeps the dividend's sign, so -230 - 20 = -250 becomes -10; together with
					// the slot shift above this keeps each button's screen x continuous.
					_offset[i] = (_offset[i] + elapsed * _baseVelocity * (i % 2 + 1)) % _offsetX;

					for (int j = 0; j < _visibleColumn; ++j)
					{
						// x = 600 + j·(-240) + offset, so slot 0 starts near 600 and slot 5 near
						// -600; y bobs by up to 7 px with a sine of the game clock.
						AnchorControl(_currentShow[i, j], this._scale, _baseX + (j * _offsetX + _offset[i]), _posY[i] - 3 + (int)(7 * Math.Sin(5*gameTime.TotalGameTime.TotalSeconds)));
							
						// Lifts the button by half its height after anchoring so it sits centred
						// on the row's y.
						_currentShow[i, j].Move(_currentShow[i, j].Left, _currentShow[i, j].Top - _currentShow[i, j].Height/2);	
					}
				}
			}

			switch (_gameState)
			{
				case GameState.begin:

					// The prompt plays once; the first RunningSequence then lays out every row,
					// because all rows start stopped.
					Audio.Play(GalveVel.Core.GameContext.Current.Dictionary.GetResource<string>("TrovaIlNumero"));
					SetState(GameState.RunningSequence);
					break;

				case GameState.RunningSequence:
					
					// A mismatch waits _destroyTime (2 s) before it is rejected; any click in that
					// time clears the flag in Button_Click.
					if(_wrongSequence)
					{
						_destroyTime -= (float)gameTime.ElapsedGameTime.TotalSeconds;
						if(_destroyTime < 0)
						{
							DisableInput();
							_rightMatch = false;
							SetState(GameState.CheckSequence);
						}
					}

					
					break;

				case GameState.CheckSequence:

					// Waits for both the short delay and any chosen button still flying to the
					// centre.
					if (_nextEventTime < 0 && _traslationCheck == 0)
					{
						SetState(GameState.Animation);
					}

					break;
					
				case GameState.Animation:
					if(_nextEventTime < 0)
					{
						// After a miss, the popped choices are shown again before their rows are
						// re-laid out.
						if(!_rightMatch)
						{
							for (int i = 0; i < _row; i++)
							{
								if((!_isMoving[i]))
								{
									_currentChoice[i].IsVisible = true;
								}
							}
						}
						
						Particles.RemoveAll();
						
						// _currentMatch only rises in SetState(CheckSequence), so five correct
						// sets lead here.
						if(_currentMatch == _totalMatches)
							SetState(GameState.ShowEnd);
						else
							SetState(GameState.RunningSequence);
					}
					break;
				// SetState sets no new delay for ShowEnd, so _nextEventTime is still below zero
				// from Animation and _finished is set on the next frame.
				case GameState.ShowEnd:
					if(_nextEventTime < 0)
					{
						_finished = true;
					}
					break;
			}

			base.Update(gameTime);
		}
		
		protected override void LayoutControls()
		{
			// Clearing the choices makes the next row layout pick a random centre button.
			for (int i = 0; i < _row; i++)
				_currentChoice[i] = null;
			
			base.LayoutControls();
		}	
		
		protected override GoalStatus CheckGoalStatus()
		{			
			if (_finished == true)
			{
				
				return GoalStatus.YouSucceeded;
			}
			
			return GoalStatus.ContinuePlaying;
		}

		
		void SetState(GameState gameState)
		{
		
			_stateAge = 0;
			
			_gameState = gameState;
			
			switch (gameState)
			{
				
				case GameState.RunningSequence:
					
					EnableInput();
					
					// Only stopped rows are rebuilt, centred on their previous choice or on a
					// random button if it is null; then every row resumes scrolling.
					for (int i = 0; i < _row; i++)
					{
						if(!_isMoving[i])
							NewRowCenteredOnWithAnimation(i, _currentChoice[i]);

						_isMoving[i] = true;
					}
					
					break;

				case GameState.CheckSequence:
					_rightMatch = false;
					
					// Disables the chosen buttons and compares the column field of their tags: for
					// example, 0_4, 1_4 and 2_4 all give 4 and count as a match.
					if (!_wrongSequence)
					{
						for (int i = 0; i < 3; ++i)
						{
							if (!_isMoving[i])
								_currentChoice[i].IsEnabled = false;
						}
						
						string checkId = _currentChoice[0].Tag.Split('_')[1];

						if (checkId == _currentChoice[1].Tag.Split('_')[1])
							if (checkId == _currentChoice[2].Tag.Split('_')[1])
							{
								_currentMatch++;
								_rightMatch = true;
							}
							
					}
					
					// A rejected mismatch moves on at once; a compared set waits 0.5 s.
					if(_wrongSequence)
					{
						_nextEventTime = 0f;
					}
					else
					{
						_nextEventTime = 0.5f;
					}
						
					_wrongSequence = false;

					break;
					
				case GameState.Animation:
					
					// Length of the success or failure animation before Update moves on.
					_nextEventTime = 3.5f;
					
					if (_rightMatch)
					{						
						Audio.Play("21441_pasticciniCadenti");
						
						for (int i = 0; i < _row; i++)
						{

							// Fireworks start 50 px below the top edge of each chosen button.
							Particles.Spawn("rightBaloon",
								"FireworkExplosion2",
								GameUI.ToAbsolute(_currentChoice[i].Rectangle.Center + new Vector2(0, -_currentChoice[i].Height/2 + 50)),
								Vector2.Zero,
								0.0f,
								100.0f / 1000.0f,
								ParticlePosition.Back
							);
							
							// Nulling the choice makes the next RunningSequence give that row a
							// fresh random centre.
							_currentChoice[i] = null;
						}
						
						_currMatches++;
					}
					else
					{
						Audio.Play("21422_gridoPinguino");
						
						for (int i = 0; i < _row; i++)
						{
							if(!_isMoving[i])
							{
								// Wrong choices are disabled and popped for 1.5 s; Update makes
								// them visible again when Animation ends.
								_currentChoice[i].IsEnabled = false;
								
								Actions.AddAction(
									new ActionDescriptor()
									{
										Widget = _currentChoice[i],
										Criteria = ActionCriteria.Duration,
										Effect = ActionEffect.TripleLinearPopping,
										Duration = 1.5f,
										BringToFront = false,
										Delay = 0f
									}
								);
							}
						}
					}
					break;
					
				case GameState.ShowEnd:
					
					break;
			}

		}
		
		/// <summary>
		/// Resets a row: parks all ten buttons off-screen at y -800, restores their plain image and
		/// font size, then fills the six slots with distinct buttons, centerButton among them.
		/// </summary>
		void NewRowCenteredOnWithAnimation(int row, Button centerButton = null)
		{
			for (int i = 0; i < _column; i++)
			{
				AnchorControl(_itemsDB[row, i], _scale, 0.0f, -800f);
				_itemsDB[row, i].Trasparency = 1f;
				
				if (row == 1)
				{
					_itemsDB[row, i].FontScale = 1.4f * _fontScaleFactor;
				}
				
				if (row == 0)
				{
					_itemsDB[row, i].FontScale = 0.8f * _fontScaleFactor;				
				}
					
				_itemsDB[row, i].IsEnabled = true;
				_itemsDB[row, i].Image = _boat[0];
			}

			// Without a given button, the centre is drawn with RandomInt(0, 2).
			if (null == centerButton)
				centerButton = _itemsDB[row, Randomizer.RandomInt(0, 2)];

			_currentShow[row, 0] = centerButton;
			
				for (int i = 1; i < _visibleColumn; i++)
				{
				
					bool random = true;
                
					// Each new slot is compared with all earlier slots, including the centre, so
					// no button appears twice in a row.
					while (random)
					{
						random = false;
						_currentShow[row, i] = _itemsDB[row, Randomizer.RandomInt(0, _column - 1)];
						
						for (int j = 0; j < i; ++j)
							if (_currentShow[row, j] == _currentShow[row, i])
								random = true;
					}
				}			
			// Only the five buttons around the centre get the pop-in effect.
			for (int i = 1; i < _visibleColumn; i++)
			{
				Actions.AddAction(
					new ActionDescriptor()
					{
						Widget = _currentShow[row, i],
						Criteria = ActionCriteria.Duration,
						Effect = ActionEffect.Popping,
						Duration = 0.25f,
						Delay = 0f,
						BringToFront = false
					}
				);	
			}
						
			// Swaps the centre into slot 2 (_visibleColumn / 2 - 1). With offset -120 its x is 600
			// - 480 - 120 = 0, the same x a chosen button flies to in Button_Click.
			_currentShow[row, 0] = _currentShow[row, _visibleColumn / 2 - 1];
			_currentShow[row, _visibleColumn / 2 - 1] = centerButton;		

			_offset[row] = _offsetX / 2;				
		}
		
		void DisableInput()
		{
			for (int i = 0; i < _row; ++i)
				for (int j = 0; j < _column; ++j)
					_itemsDB[i,j].IsEnabled = false;
		}
		
		void EnableInput()
		{
			for (int i = 0; i < _row; ++i)
				for (int j = 0; j < _column; ++j)
					_itemsDB[i,j].IsEnabled = true;
		}

		/// <summary>
		/// Called when a fly-to-centre translation completes.
		/// </summary>
		void TraslationComplete(GameControl gameControl = null)
		{
			_traslationCheck--;
		}
		
		void Button_Click(object sender, EventArgs e)
		{
			Button button = sender as Button;
			int row = Convert.ToInt32(button.Tag.Split('_')[0]);
			
			// row on going
			if (_isMoving[row])
			{
				// Every other visible button in the row is disabled and popped away, leaving only
				// the tapped one.
				for (int i = 0; i < _visibleColumn; i++)
				{
					if (_currentShow[row, i] != button)
					{
						_currentShow[row, i].IsEnabled = false;

						Actions.AddAction(
							new ActionDescriptor()
							{
								Widget = _currentShow[row, i],
								Criteria = ActionCriteria.Duration,
								Effect = ActionEffect.TripleLinearPopping,
								Duration = 0.5f,
								BringToFront = false,
								Delay = 0f
							}
						);
					}
				}

				// The spoken number plays for the first pick of a round or any pick in the picture
				// row; other picks get a plain touch sound. Column j maps to LK.Numeri[11 + j].
				if ((_isMoving[0] && _isMoving[1] && _isMoving[2]) ||
				    button.Tag.Split('_')[0] == "2")
				{
					Audio.Play(GalveVel.Core.GameContext.Current.Dictionary.GetResource<string>(
						GalveVel.Kids.Localization.LK.Numeri[11 + Convert.ToInt32(button.Tag.Split('_')[1])])
					);
				}
				else
				{
					Audio.Play("214_toccoOggetto");	
				}


				// Counted before the translation starts, so CheckSequence and row restarts wait
				// for it.
				_traslationCheck++;

				// Target is x 0 on the row line, raised by half the button height to match the
				// centring in Update.
				Vector2 pos = GetRelativeFromAnchor(0, _posY[row]);
				button.Image = _coloredBoat;
				
				Actions.AddAction(
					new ActionDescriptor()
					{
						Widget = button,
						Criteria = ActionCriteria.Translation,
						Effect = ActionEffect.ExponentialVelocity,
						Destination = new Vector2(
							pos.X, 
							pos.Y - button.Height/2
						),
						Delay = 0f,
						BringToFront = false,
						WhenCompleted = TraslationComplete
					}
				);
				
				_currentChoice[row] = button;
				_isMoving[row] = !_isMoving[row];
			}
			else if (_traslationCheck == 0)
			{
				NewRowCenteredOnWithAnimation(row, button);
				_isMoving[row] = !_isMoving[row];
			}
			

			bool choiceMatch = true;

			int choiceRef = -1;

			// The loop breaks on the first moving row and forces a match, so a mismatch is only
			// reported once all three rows are stopped.
			for (int i = 0; i < 3; i++)
			{
				if (!_isMoving[i])
				{
					if (choiceRef == -1)
					{
						choiceRef = Convert.ToInt32(_currentChoice[i].Tag.Split('_')[1]);
					}
					else if (choiceRef != Convert.ToInt32(_currentChoice[i].Tag.Split('_')[1]))
						choiceMatch = false;
				}
				else
				{
					choiceMatch=true;
					break;
				}
			}

			// Every click clears a pending mismatch before the set is re-evaluated.
			_wrongSequence = false;
			if(!choiceMatch)
			{
				_destroyTime = 2f;
				_wrongSequence = true;
				return;
			}

			// All three rows stopped on the same column: check right away.
			if (!_isMoving[0] && !_isMoving[1] && !_isMoving[2])
				SetState(GameState.CheckSequence);

		}

		protected enum GameState
		{
			begin = 0,
			RunningSequence,
			CheckSequence,
			Animation,
			ShowEnd
		}
	}
}
