#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using GalveVel.Core;
using GalveVel.Core.Helpers;
using GalveVel.Core.Input;
using GalveVel.Core.Render;
using GalveVel.Core.View;
using GalveVel.Core.UI;
using GalveVel.Core.Logic;
using GalveVel.Core.Logic.Easing;

using GalveVel.Kids.View;
using GalveVel.Kids.Logic;

#endregion

namespace GalveVel.Kids.View
{
	/// <summary>
	/// Stage where numbered spheres ride rockets in six columns and the child catches the numbers
	/// just before and after the middle catcher value with a draggable bar.
	/// </summary>
	public class RootStage2113 : RootStage211a
	{
		protected Button[] _itemsDB;
		protected int _count;
		protected float[] _posX;

		protected float[] _offset;
		/// <summary>
		/// Row 0 holds the sphere shown in each column (taken from _itemsDB) and row 1 holds that
		/// column's rocket button; both rows are indexed by column.
		/// </summary>
		protected Button[,] _currentShow;
		protected int _currentShowCount;

		protected Button[] _catcher;
		protected Button _catcherContainer;
		protected float _catcherY;
		protected bool _lockOnCatcher;
		protected int _catcherMatches;

		protected int _currMatches;
		protected int _totalMarches;

		protected enum GameState
		{
			Tutorial,
			RunningSequence,
			SequenceDone,
			ShowEnd
		}
		protected GameState _gameState;
		protected float _nextEventTime;

		protected bool _finished;
		
		protected float[] _baseVelocity;
		protected float _maxSpeed, _minSpeed;
		protected float _baseY, _maxY;
		protected float _scale;

		protected float _shipHeight;
		protected float _shipWidth;

		protected float _mouseXoffset;

		protected float _balloonDepth;

		protected string _frameSpaceship;
		protected string _frameBalloon;
		protected string _frameSquare;
		protected string _frameBar;
		protected string _audioBackground;
		protected string _shipTouchSound;
		protected string _catcherTouchSound;
		protected string _sequenceDoneSound;
		protected string _victorySound;
		protected string _insertNumberSound;
		protected string _catchNumberEffect;
		protected string _completeSequenceEffect;
		protected string _starshipTraceEffect;

		public RootStage2113(GameDirector director)
			: base(director)
		{
			// Starts at -1 because LayoutControls calls NewCatcher, which increments it, so the
			// first real round counts as 0.
			_currMatches = -1;
			// Rounds are numbered 0 to 4, so with 5 the stage ends after five completed sequences.
			_totalMarches = 5;
			_finished = false;
			_baseY = 450;
			_maxY = -450;
			_catcherY = 256;
			_catcher = new Button[3];
			_catcherMatches = 0;
			_lockOnCatcher = false;

			// One entry per column. Negative values rise and positive values fall; a tap flips the
			// sign.
			_baseVelocity = new float[] { -150, -100, -70, -85, -125, -110 };
			_maxSpeed = 50;
			_minSpeed = 25;
			_scale = 0.65f;


			_currentShowCount = 6;
			_offset = new float[_currentShowCount];
			// Column centres are 145 units apart and symmetric around 0.
			_posX = new float[] { -363, -218, -73, 72, 217, 362 };
			_currentShow = new Button[2, _currentShowCount];

			_tweener = new Tweener(0.8f, 1.4f, 300f, Elastic.EaseInOut);
		}

		public override void Prepare()
		{
			base.Prepare();
		}

		public override void LoadControls()
		{
			String frameBalloonPath = _frameBalloon;
			String frameSquarePath = _frameSquare;

			_itemsDB = new Button[_count];

			#region Create Widgets

			//Create the spaceship
			for (int i = 0; i < _currentShowCount; i++)
			{
				Button btn = new Button();
				btn.ID = i + "_ship";
				btn.Tag = i + "_ship";
				btn.Image = _frameSpaceship;
				btn.Click += Button_Click;
				this.UI.Controls.Add(btn);
				_currentShow[1, i] = btn;
			}

			for (int i = 0; i < _count; i++)
			{
				//Create a balloon button
				Button btn = new Button();
				btn.ID = i + "_card";
				btn.Tag = i + "_card";
				btn.Image = frameBalloonPath;
				btn.Text = i.ToString();
				btn.FontColor = Color.Black;
				btn.IsEnabled = false;
				_itemsDB[i] = btn;
				this.UI.Controls.Add(btn);
			}

			_balloonDepth = _itemsDB[0].RenderDepth;

			//Create the catcher container
			_catcherContainer = new Button();
			_catcherContainer.ID = "ccontainer";
			_catcherContainer.Image = _frameBar;
			this.UI.Controls.Add(_catcherContainer);

			//Create the catcher
			for (int i = 0; i < 3; i++)
			{
				_catcher[i] = new Button();
				_catcher[i].ID = i + "_catcher";
				_catcher[i].Tag = i + "_catcher";
				_catcher[i].Image = frameSquarePath;
				_catcher[i].FontScale = 1.2f;
				_catcher[i].IsEnabled = false;
				_catcher[i].FontColor = Color.Black;
				this.UI.Controls.Add(_catcher[i]);
			}

			#endregion

			#region Subscribe UI Events

			_catcherContainer.Pressed += Catcher_Pressed;
			_catcherContainer.Click += Catcher_Click;
			_catcherContainer.Released += Catcher_Released;

			#endregion

			base.LoadControls();
		}

		public override void Active()
		{
			Audio.Play("background", _audioBackground); 
			base.Active();
		}

		public override void Deactive()
		{
			Audio.Pause("background");
			base.Deactive();
		}

		public override void Update(GameTime gameTime)
		{
			_nextEventTime -= (float)gameTime.ElapsedGameTime.TotalSeconds;

			#region Update Spaceships

			float elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;
			int i;
			float randomJetSpeed;
			for (i = 0; i < _currentShowCount; i++)
			{
				randomJetSpeed = 25;

				//Check if a spaceship has exited from the up
				if (_offset[i] + elapsed * _baseVelocity[i] < _maxY - _baseY)
				{
					NewColumn(i);
				}

				//Check if a spaceship has exited from the down
				if (_offset[i] + elapsed * _baseVelocity[i] > _baseY)
				{
					NewColumn(i);
				}

				//Update vertical offset
				_offset[i] = _offset[i] + elapsed * _baseVelocity[i];

                // Acceleration is inversely scaled by the current rising speed: at -70 it stays
                // 25, and at -35 it becomes 50. The value only matters while the velocity is
                // negative, because falling columns use the fixed 150 below.
                randomJetSpeed *= 70/(_baseVelocity[i]*-1);
                
				//Increase jet speed
				_baseVelocity[i] = _baseVelocity[i] > 0 ? _baseVelocity[i] + elapsed * 150 : _baseVelocity[i] - elapsed * randomJetSpeed;

				AnchorControl(_currentShow[0, i], _scale, _posX[i], _baseY + _offset[i]);

				//Adjust the position of spaceship for collider and represent the trace
				if (_baseVelocity[i] < 0)
				{
					AnchorControl(_currentShow[0, i], _scale, _posX[i], _baseY + _offset[i]);
					AnchorControl(_currentShow[1, i], _scale, _posX[i], _baseY + _offset[i] + 70);
					Particles.Move("jet" + i, GameUI.ToAbsolute(_currentShow[1, i].Rectangle.Center + new Vector2(0, _currentShow[1, i].Height / 2)), Vector2.Zero);
				}
			}
			#endregion

			#region Update game state animations
			switch (_gameState)
			{
				case GameState.ShowEnd:

					_tweener.Update(gameTime);
					// Reverse plus Reset makes the tween ping-pong between 0.8 and 1.4, so the
					// catcher text keeps pulsing.
					if (_tweener.IsEnded)
					{
						_tweener.Reverse();
						_tweener.Reset();
					}

					_catcher[0].FontScale = _tweener.Position*_fontScaleFactor;
					_catcher[1].FontScale = _tweener.Position*_fontScaleFactor;
					_catcher[2].FontScale = _tweener.Position*_fontScaleFactor;

					if (_nextEventTime < 0)
					{
						Particles.RemoveAll();
						_finished = true;
					}

					break;

				case GameState.RunningSequence:

					CheckCollision();

					// Two matches mean both the lower and the upper slot are filled.
					if (_catcherMatches == 2)
					{
						SetState(GameState.SequenceDone);
					}

					if (_currMatches == _totalMarches)
					{
						SetState(GameState.ShowEnd);
					}

					break;

				case GameState.SequenceDone:

					_tweener.Update(gameTime);
					if (_tweener.IsEnded)
					{
						_tweener.Reverse();
						_tweener.Reset();
					}

					_catcher[0].FontScale = _tweener.Position * _fontScaleFactor;
					_catcher[1].FontScale = _tweener.Position * _fontScaleFactor;
					_catcher[2].FontScale = _tweener.Position * _fontScaleFactor;

					if (_nextEventTime < 0)
					{
						_catcher[0].FontScale = 1.2f * _fontScaleFactor;
						_catcher[1].FontScale = 1.2f * _fontScaleFactor;
						_catcher[2].FontScale = 1.2f * _fontScaleFactor;

						// _currMatches is incremented only inside NewCatcher, so this test runs
						// before that increment and stops once the fifth sequence is done.
						if (_currMatches + 1 == _totalMarches)
						{
							SetState(GameState.ShowEnd);
						}
						else
						{
							NewCatcher();
							SetState(GameState.RunningSequence);
						}
					}

					break;

				case GameState.Tutorial:

					Particles.Move("Marker0", GameUI.ToAbsolute(_catcher[0].Rectangle.Center));
					Particles.Move("Marker1", GameUI.ToAbsolute(_catcher[2].Rectangle.Center));

					// For the first 4 seconds the tutorial pulses the two answer slots. It then
					// clears them so the child has to catch the same numbers.
					if (_nextEventTime > 0)
					{
						_tweener.Update(gameTime);
						if (_tweener.IsEnded)
						{
							_tweener.Reverse();
							_tweener.Reset();
						}

						_catcher[0].FontScale = _tweener.Position*_fontScaleFactor;
						_catcher[2].FontScale = _tweener.Position*_fontScaleFactor;
					}

					if (_nextEventTime < 0)
					{
						Particles.Remove("Marker1");
						Particles.Remove("Marker0");
						_catcher[0].Text = "";
						_catcher[2].Text = "";
						_catcher[0].FontScale = 1.2f * _fontScaleFactor;
						_catcher[2].FontScale = 1.2f * _fontScaleFactor;

						SetState(GameState.RunningSequence);
					}

					Audio.Play("background", _audioBackground);

					break;
			}
			#endregion

			base.Update(gameTime);
		}

		public override void HandleInput(InputController input)
		{
			if (_lockOnCatcher)
			{
				// Subtracting the offset captured on press keeps the grab point under the finger
				// instead of snapping the bar's centre to it.
				Vector2 p = GetAnchorFromRelative(GameUI.ToRelative(GameContext.Current.Input.CursorPosition).X - _mouseXoffset, GameUI.ToRelative(GameContext.Current.Input.CursorPosition).Y);
				p.X = MathHelper.Clamp(p.X, -550, 550);
				AnchorControl(_catcherContainer, _scale, p.X, _catcherY);

				for (int i = 0; i < 3; i++)
				{
					// The three slots sit 84 units apart, centred on the bar.
					AnchorControl(_catcher[i], _scale, p.X - 84 + 84 * i, _catcherY);
				}
			}

			base.HandleInput(input);
		}

		protected override GoalStatus CheckGoalStatus()
		{
			if (_finished)
				return GoalStatus.Achieved;
			else
				return GoalStatus.None;
		}

		#region Layout handling

		protected override void LayoutControls()
		{
			for (int i = 0; i < 3; i++)
			{
				//Anchor catchers to their container which is the column one
				AnchorControl(_catcher[i], _scale, -83 + 83 * i, _catcherY);
			}
			AnchorControl(_catcherContainer, _scale, 0, _catcherY);

			//Start a new tutorial type sequence
			NewCatcher();

			//Anchor the balloons
			foreach (Button button in _itemsDB)
			{
				AnchorControl(button, _scale, -1000, -1000);
			}

			for (int i = 0; i < _currentShowCount; i++)
			{
				//Create and position a new spaceship in the column
				NewColumn(i);

				//Position at random height the columns
				_offset[i] = Randomizer.RandomFloat(0, 400);
			}

			//Position the spaceship temporarily on the screen so we get its height and width
			AnchorControl(_currentShow[1, 0], _scale, -1024, -1024);
			_shipHeight = _currentShow[1, 0].Height;
			_shipWidth = _currentShow[1, 0].Width;

			SetState(GameState.Tutorial);

			base.LayoutControls();
		}
		#endregion

		#region Game Logic
		private void SetState(GameState gameState)
		{
			_gameState = gameState;

			switch (_gameState)
			{
				case GameState.Tutorial:
					for (int i = 0; i < _currentShowCount; i++)
					{
						_currentShow[1, i].IsEnabled = true;
					}

					// The tutorial hints last 4 seconds.
					_nextEventTime = 4;
					Particles.Spawn("Marker0", "Marker", GameUI.ToAbsolute(_catcher[0].Rectangle.Center));
					Particles.Spawn("Marker1", "Marker", GameUI.ToAbsolute(_catcher[2].Rectangle.Center));

					break;

				case GameState.RunningSequence:

					for (int i = 0; i < _currentShowCount; i++)
					{
						_currentShow[1, i].IsEnabled = true;
					}

					break;

				case GameState.SequenceDone:
					Audio.Play(_sequenceDoneSound);
					Particles.Spawn("RightChoise", _completeSequenceEffect, GameUI.ToAbsolute(_catcher[1].Rectangle.Center), Vector2.Zero, 0.0f, 0.1f, ParticlePosition.Relative);
					_nextEventTime = 2;

					break;

				case GameState.ShowEnd:
					Audio.Play(_victorySound);
					for (int i = 0; i < _currentShowCount; i++)
					{
						_currentShow[1, i].IsEnabled = false;
					}

					_nextEventTime = 0.7f;

					break;
			}
		}

		private void NewColumn(int i)
		{
			Button next = null;

			// The first choice is the upper neighbour, the lower neighbour or a random sphere. The
			// neighbour cases advance after one try, so a clash falls through to random picks. The
			// loop only ends once it finds a sphere that no other column is showing.
			int firstRandomCase = Randomizer.RandomInt(new int[] { 0, 1, 2 });

			bool isUsed = true;
			while (isUsed)
			{
				isUsed = false;

				switch (firstRandomCase)
				{
					case 0:
						// The middle catcher text must parse as an int here, and its neighbours
						// must be valid indexes into _itemsDB.
						next = _itemsDB[Convert.ToInt32(_catcher[1].Text) + 1];
						firstRandomCase++;
						break;
					case 1:
						next = _itemsDB[Convert.ToInt32(_catcher[1].Text) - 1];
						firstRandomCase++;
						break;
					default:
						next = _itemsDB[Randomizer.RandomInt(0, _count - 1)];
						break;

				}

				//Check that this button isn't used
				for (int j = 0; j < _currentShowCount; j++)
				{
					if (_currentShow[0, j] == next && j != i)
						isUsed = true;
				}
			}

			//Renew velcity
			_baseVelocity[i] = Randomizer.RandomFloat(_minSpeed, _maxSpeed) * -1.0f;

			//Update indexing
			_currentShow[0, i] = next;

			//Reset offset
			_offset[i] = 0;

			//Reset widget dimensions
			_currentShow[1, i].Height = _shipHeight;
			_currentShow[1, i].Width = _shipWidth;
			_currentShow[1, i].Trasparency = 1f;
			_currentShow[1, i].Move(-500, -500);

			Particles.Remove("jet" + i);
			Particles.Spawn("jet" + i, _starshipTraceEffect, GameUI.ToAbsolute(_currentShow[1, i].Rectangle.Center), Vector2.Zero, MathHelper.Pi * 1.5f, LayerDepth.GetAdjacentZ(_catcherContainer.RenderDepth, AdjacentDepth.Behind), ParticlePosition.Absolute);
			
			// A tapped sphere was brought to front, so its depth is restored when it is reused.
			_currentShow[0, i].RenderDepth = _balloonDepth;
		}

		private void NewCatcher()
		{
			// The value stays clear of both ends so that random - 1 and random + 1 are sphere
			// indexes NewColumn can look up.
			int random = Randomizer.RandomInt(1, _count - 2);
			_catcher[0].Text = "";
			_catcher[1].Text = random.ToString();
			_catcher[2].Text = "";

			if (_gameState == GameState.Tutorial)
			{
				_catcher[0].Text = (random - 1).ToString();
				_catcher[2].Text = (random + 1).ToString();
			}

			_catcherMatches = 0;

			// NewCatcher is the only place a round is counted.
			_currMatches++;

			foreach (Button btn in _catcher)
			{
				Actions.AddAction(new ActionDescriptor
				{
					Widget = btn,
					Criteria = ActionCriteria.FadeIn,
					Effect = ActionEffect.ScaleXY01,
					Duration = 0.5f,
					BringToFront = false,
					Delay = 0
				});
			}
		}

		private bool CheckCollision()
		{
			bool b = false;
			int test = Convert.ToInt32(_catcher[1].Text);

			for (int i = 0; i < _currentShowCount; i++)
			{
				//Check only the spaceships that have velocity not negative
				if (_baseVelocity[i] > 0)
				{
					// A catch needs the sphere within 64 units of the slot, the slot still empty,
					// and the value exactly one below the middle number. A correct sphere that
					// misses the slot keeps falling until NewColumn recycles it at the bottom.
					if ((_currentShow[0, i].Rectangle.Center - _catcher[0].Rectangle.Center).Length() < 64 && _catcher[0].Text == string.Empty && Convert.ToInt32(_currentShow[0, i].Text) == test - 1)
					{
						Particles.Spawn("RightChoise", _catchNumberEffect, GameUI.ToAbsolute(_catcher[0].Rectangle.Center), Vector2.Zero, 0.0f, 0.1f, ParticlePosition.Relative);

						//Change the catcher text with the number's spaceship touched
						_catcher[0].Text = _currentShow[0, i].Text;

						b = true;
						_catcherMatches++;

						//Move out of view the spaceship
						_currentShow[0, i].Move(-100, -100);
					}

					if ((_currentShow[0, i].Rectangle.Center - _catcher[2].Rectangle.Center).Length() < 64 && _catcher[2].Text == string.Empty && Convert.ToInt32(_currentShow[0, i].Text) == test + 1)
					{
						Particles.Spawn("RightChoise", _catchNumberEffect, GameUI.ToAbsolute(_catcher[2].Rectangle.Center), Vector2.Zero, 0.0f, 0.1f, ParticlePosition.Relative);

						//Change the catcher text with the number's spaceship touched
						_catcher[2].Text = _currentShow[0, i].Text;

						b = true;
						_catcherMatches++;

						//Move out of view the spaceship
						_currentShow[0, i].Move(-100, -100);
					}

					// The method returns after the first column that scores, so at most one column
					// is caught per frame. The caught column is recycled at once.
					if (b)
					{
						Audio.Play(_insertNumberSound);
						NewColumn(i);
						return b;
					}
				}
			}

			return b;
		}

		#endregion

		#region EventsHandlers

		private void Button_Click(object sender, EventArgs e)
		{
			Button btn2 = sender as Button;

			for (int i = 0; i < _currentShowCount; i++)
			{
				// Only a rising rocket reacts, so tapping an already falling column does nothing.
				if (_currentShow[1, i] == btn2 && _baseVelocity[i] < 0)
				{
					_baseVelocity[i] *= -1;
					Audio.Play(_shipTouchSound);
					Actions.AddAction(new ActionDescriptor
					{
						Widget = _currentShow[1, i],
						Criteria = ActionCriteria.FadeIn,
						Effect = ActionEffect.Shake | ActionEffect.RotateCW15,
						Duration = 0.5f,
						BringToFront = false,
						Delay = 0
					});
					_currentShow[0, i].BringToFront();
					Particles.Spawn("Petard", GameUI.ToAbsolute(_currentShow[0, i].Rectangle.Center+new Vector2(0, 20)), 0);
					// The jet trail is dropped because the falling sphere no longer has a rocket
					// under it.
					Particles.Remove("jet" + i);
				}

			}

		}

		private void Catcher_Pressed(object sender, EventArgs e)
		{
			_lockOnCatcher = true;
			// Stores the horizontal distance between the touch and the bar centre for HandleInput.
			_mouseXoffset = GameUI.ToRelative(GameContext.Current.Input.CursorPosition).X - _catcherContainer.Rectangle.Center.X;
			Audio.Play(_catcherTouchSound);
		}

		private void Catcher_Released(object sender, EventArgs e)
		{
			_lockOnCatcher = false;
		}

		/// <summary>
		/// Click and Released both end the drag, so whichever event fires releases the bar.
		/// </summary>
		private void Catcher_Click(object sender, EventArgs e)
		{
			_lockOnCatcher = false;
		}

		#endregion
	}
	public class Stage21131 : RootStage2113
	{
		public Stage21131(GameDirector director)
			: base(director)
		{
			// Spheres are numbered 0 to 9, which gives more spheres than the six columns, so
			// NewColumn can always find an unused one.
			_count = 10;

		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			BackgroundImage = "Chapters/Chapter11/Backgrounds/back_21131";
			base.Initialize(controllingPlayer, settings);
		}

		public override void LoadControls()
		{
			_frameSpaceship = "2113_astronave";
			_frameBalloon = "2113_sfera";
			_frameSquare = "2113_quadrato";
			_frameBar = "2113_barra";
			_audioBackground = "21131_spaceBackground";
			_shipTouchSound = "21131_toccoAstronave";
			_catcherTouchSound = "21131_barraGrigia";
			_sequenceDoneSound = "21131_concludoBarra";
			_victorySound = "211_vittoria";
			_insertNumberSound = "21131_inserimentoNumero";
			_catchNumberEffect = "Wordsearch";
			_completeSequenceEffect = "Wordsearch";
			_starshipTraceEffect = "StarshipTrace";

			base.LoadControls();
		}
	}
}
