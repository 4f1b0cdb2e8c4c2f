/*
 * Runs a note-memory game. The view demonstrates a sequence by pressing and releasing keys, and
 * the player then repeats it by clicking. RootStage204a drives a timed state machine: Update
 * counts _nextEventTime down each frame and acts once it falls below zero, while SetState enters a
 * state and reloads that timer. Every change between working states passes through Next, FadeIn,
 * ShowInstruction and FadeOut before landing on the state held in _nextState. Subclasses fill
 * _sequences with digit strings and assign the PressNote and ReleaseNote delegates. Stage20411
 * plays on an eight-slice pie, and Stage20421 plays on a ten-key keyboard.
 */
using GalveVel.Core;
using GalveVel.Core.Helpers;
using GalveVel.Core.Logic;
using GalveVel.Core.Render;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using GalveVel.Kids.Logic;
using GalveVel.Kids.UI;
using Microsoft.Xna.Framework;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GalveVel.Kids.View
{
	/// <summary>
	/// Shared demo-and-answer logic; Update indexes _sequences and calls PressNote and ReleaseNote
	/// without checks, so a subclass must set all of them before ShowSequence is first entered.
	/// </summary>
	public class RootStage204a : PlayView
	{
		/// <summary>
		/// Each character is parsed on its own with Convert.ToInt32, so every note is a
		/// single-digit key index from 0 to 9.
		/// </summary>
		protected string[] _sequences;
		/// <summary>
		/// Position inside the current sequence, used both while the demo plays and while the
		/// player answers; entering ShowSequence or Play and any wrong press reset it to 0.
		/// </summary>
		protected int _currentNote;
		protected int _currentSequence;
		protected GameState _gameState;
		protected PositionType _messagePosition;
		protected float _messageAngle;
		/// <summary>
		/// Counts wrong presses across all sequences; the third wrong press sends the game to the
		/// ending without the success effects.
		/// </summary>
		protected int _tryCount;
		protected List<Button> _whiteButtons;
		protected List<Button> _blackButtons;
		/// <summary>
		/// Countdown in seconds; each state acts once it drops below zero, and SetState decides how
		/// long the next wait is.
		/// </summary>
		protected float _nextEventTime;
		protected float _delayTime;
		protected float _keepPressedTime;
		/// <summary>
		/// Alternates during the demo so that one timer can handle both the press and the release
		/// of each note.
		/// </summary>
		protected bool _isPressed;
		protected PressNoteDelegate PressNote;
		protected PressNoteDelegate ReleaseNote;
		protected Button _toggleSoundsButton;
		protected Button _restartSequenceButton;
		/// <summary>
		/// Target state reached after FadeOut; ShowInstruction also reads it to pick the sound it
		/// plays.
		/// </summary>
		protected GameState _nextState;
		protected ImageFrame _instructionFrame;
		protected FadeFrame _fadeFrame;
		protected List<string> _imageNames;

		public RootStage204a(GameDirector director) : base(director)
		{
			_currentNote = 0;
			_currentSequence = 0;
			_nextEventTime = 0.0f;
			_delayTime = 0.3f;
			_keepPressedTime = 0.5f;
			_tryCount = 0;
			_isPressed = false;
			_whiteButtons = new List<Button>();
			_blackButtons = new List<Button>();
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			// Load the correct localization context
			Localization.SetContext("PIANO.21");

			base.Initialize(controllingPlayer, settings);
		}

		public override void LoadControls()
		{
			_toggleSoundsButton = new PushingButton
			{
				ID = "ToggleSoundsButton",
				Width = 200,
				Height = 80,
				FontScale = 1.0f,
				Image = "button_audioOFF,button_audioON",
				ClickSound = "click1",
				IsToggler = true,
			};
			(_toggleSoundsButton as GameControl).AdjustSizeByImage(0.6f);
			(_toggleSoundsButton as Button).Click += ToggleSoundsButton_Click;
			UI.Controls.Add(_toggleSoundsButton);

			_restartSequenceButton = new PushingButton
			{
				ID = "RestartSequenceButton",
				Width = 200,
				Height = 80,
				FontScale = 1.0f,
				Image = "button_redo",
				ClickSound = "click1",
			};
			(_restartSequenceButton as GameControl).AdjustSizeByImage(0.6f);
			(_restartSequenceButton as Button).Click += RestartSequenceButton_Click;
			UI.Controls.Add(_restartSequenceButton);

			// Order matters because code picks images by position: 0 before a demo, 1 before the
			// player's turn, 2 after the last sequence, and 3 after a wrong note.
			_imageNames = new List<string>
			{
				"sequence_show",
				"sequence_playPiano",
				"sequence_ok",
				"sequence_wrong",
			};

			_fadeFrame = new FadeFrame()
			{
				ID = "FadeFrame",
				Duration = 300,
				UpperThreshold = 0.8f,
			};
			UI.Controls.Add(_fadeFrame);

			_instructionFrame = new ImageFrame()
			{
				ID = "InstructionFrame",
				IsVisible = false
			};
			UI.Controls.Add(_instructionFrame);

			base.LoadControls();
		}

		public override void Prepare()
		{
			// In portrait the message is turned a quarter turn counter-clockwise.
			_messagePosition = IsLandscape ? PositionType.CenteredTop : PositionType.CenteredAndVertical;
			_messageAngle = IsLandscape ? 0.0f : -(float)Math.PI / 2;

			_instructionFrame.Image = _imageNames[0];
			_instructionFrame.AdjustSizeByImage();
			AnchorControl(_instructionFrame, 1.1f);

			// The first demo goes through Next so that the fade and the "show" instruction come
			// before it.
			_nextState = GameState.ShowSequence;
			SetState(GameState.Next);

			// Sound is forced on because the demo relies on the note sounds.
			if (!GameContext.Current.IsSoundEnabled)
				GameContext.Current.ToggleSound();

			base.Prepare();
		}

		public override void Update(GameTime gameTime)
		{
			_nextEventTime -= (float)gameTime.ElapsedGameTime.TotalSeconds;

			switch (_gameState)
			{
				// Play times out 6 seconds after it starts or after the last correct press; the
				// demo is then replayed through the usual transition.
				case GameState.Play:
					if (_nextEventTime < 0)
					{
						_instructionFrame.Image = _imageNames[1];
						_instructionFrame.AdjustSizeByImage();
						AnchorControl(_instructionFrame, 1.1f);

						_nextState = GameState.ShowSequence;
						SetState(GameState.Next);
					}
					break;

				// Next is a one-second pause with the white keys disabled.
				case GameState.Next:
					if (_nextEventTime < 0)
					{
						SetState(GameState.FadeIn);
					}
					break;

				case GameState.FadeIn:
					if (_nextEventTime < 0)
					{
						SetState(GameState.ShowInstruction);
					}
					break;

				// After 2 seconds a pending Retry re-enters ShowInstruction with the "show" image
				// and _nextState set to ShowSequence, so a wrong answer shows two instructions
				// before the demo is replayed.
				case GameState.ShowInstruction:
					if (_nextEventTime < 0)
					{
						if (_nextState == GameState.Retry)
						{
							_instructionFrame.Image = _imageNames[0];
							_instructionFrame.AdjustSizeByImage();
							AnchorControl(_instructionFrame, 1.1f);

							_nextState = GameState.ShowSequence;
							SetState(GameState.ShowInstruction);
						}
						else
						{
							SetState(GameState.FadeOut);
						}
					}
					break;

				case GameState.FadeOut:
					if (_nextEventTime < 0)
					{
						SetState(_nextState);
					}
					break;

				// Example for the sequence "31": press 3, hold it 0.5 s, release it and wait 0.3
				// s, then press 1, hold, and release. When the second release brings _currentNote
				// to 2 the check below fires in that same frame.
				case GameState.ShowSequence:
					if (_nextEventTime < 0)
					{
						if (_isPressed)
						{
							ReleaseNote(Convert.ToInt32(_sequences[_currentSequence][_currentNote].ToString()));
							_nextEventTime = _delayTime;
							_currentNote++;
							_isPressed = false;
						}
						else
						{
							PressNote(Convert.ToInt32(_sequences[_currentSequence][_currentNote].ToString()));
							_nextEventTime = _keepPressedTime;
							_isPressed = true;
						}
					}
					// Runs outside the timer test, so the switch to the player's turn happens
					// right after the last release, with no extra delay.
					if (_currentNote == _sequences[_currentSequence].Length)
					{
						_instructionFrame.Image = _imageNames[1];
						_instructionFrame.AdjustSizeByImage();
						AnchorControl(_instructionFrame, 1.1f);

						_nextState = GameState.Play;
						SetState(GameState.Next);
					}
					break;

				// The particles are removed once 0.4 s remain and the stage closes at zero; on a
				// win that gives about 1.6 s of particles out of the 2 s set in SetState.
				case GameState.EndingAnimation:
					if (_nextEventTime < 0.4f)
					{
						Particles.Remove("ClosureNotes0");
						Particles.Remove("ClosureNotes1");

						if (_nextEventTime < 0)
							SetState(GameState.Close);
					}
					break;
			}

			base.Update(gameTime);
		}

		/// <summary>
		/// Close follows EndingAnimation both after winning and after the third wrong press, so
		/// both paths return YouSucceeded.
		/// </summary>
		protected override GoalStatus CheckGoalStatus()
		{
			return
				_gameState == GameState.Close ?
				GoalStatus.YouSucceeded :
				GoalStatus.ContinuePlaying;
		}

		/// <summary>
		/// Landscape puts the sound button bottom-left and the restart button bottom-right.
		/// Portrait swaps the roles of Width and Height in the offsets, which places sound at the
		/// bottom-right and restart at the top-right of the reference area.
		/// </summary>
		protected override void LayoutHUD()
		{
			float padding = 4;

			Vector2 pos = IsLandscape ? 
				new Vector2(_toggleSoundsButton.Width * 0.5f + padding, GameUI.ReferenceHeight - _toggleSoundsButton.Height * 0.5f - padding) :
				new Vector2(GameUI.ReferenceWidth - _toggleSoundsButton.Height * 0.5f - padding, GameUI.ReferenceHeight - _toggleSoundsButton.Width * 0.5f - padding);
			pos = GetAnchorFromRelative(pos.X, pos.Y);
			AnchorControl(_toggleSoundsButton, null, null, 0.0f, pos.X, pos.Y, "", true, null);

			pos = IsLandscape ?
				new Vector2(GameUI.ReferenceWidth - _restartSequenceButton.Width * 0.5f - padding, GameUI.ReferenceHeight - _restartSequenceButton.Height * 0.5f - padding) :
				new Vector2(GameUI.ReferenceWidth - _restartSequenceButton.Height * 0.5f - padding, _restartSequenceButton.Width * 0.5f + padding);
			pos = GetAnchorFromRelative(pos.X, pos.Y);
			AnchorControl(_restartSequenceButton, null, null, 0.0f, pos.X, pos.Y, "", true, null);


			AddControlToHUD(_toggleSoundsButton);
			AddControlToHUD(_restartSequenceButton);

			base.LayoutHUD();
		}

		/// <summary>
		/// These hooks are empty here; Stage20411 uses DemoStarted and DemoComplete to lock and
		/// unlock its pie, and SequenceComplete runs after each sequence except the last.
		/// </summary>
		protected virtual void DemoStarted()
		{
			
		}

		protected virtual void DemoComplete()
		{
			
		}

		protected virtual void SequenceComplete()
		{
		}

		/// <summary>
		/// The pressed index is compared with the expected digit. A correct note advances and
		/// restarts the 6-second idle timer, and the final note moves on to the next sequence.
		/// Example with six sequences: finishing index 5 makes _currentSequence 6, which equals the
		/// length, so the "ok" image and the ending follow.
		/// </summary>
		protected void ButtonPressed(int buttonIndex)
		{

			if (_currentSequence < _sequences.Length && buttonIndex == Convert.ToInt32(_sequences[_currentSequence][_currentNote].ToString()))
			{
				_currentNote++;
				_nextEventTime = 6.0f;

				if (_currentNote == _sequences[_currentSequence].Length)
				{
					if (_currentSequence < _sequences.Length)
						_currentSequence++;
					_currentNote = 0;

					if (_sequences.Length != _currentSequence)
					{
						SequenceComplete();

						_instructionFrame.Image = _imageNames[0];
						_instructionFrame.AdjustSizeByImage();
						AnchorControl(_instructionFrame, 1.1f);

						_nextState = GameState.ShowSequence;
						SetState(GameState.Next);
					}
					else if(_sequences.Length == _currentSequence)
					{
						_instructionFrame.Image = _imageNames[2];
						_instructionFrame.AdjustSizeByImage();
						AnchorControl(_instructionFrame, 1.1f);
					
						_nextState = GameState.EndingAnimation;
						SetState(GameState.Next);
					}
				}
			}
			else
			{
				// The first two misses show the "wrong" image and retry; the third goes straight
				// to the ending.
				_tryCount++;

				if (_tryCount < 3)
				{
					_instructionFrame.Image = _imageNames[3];
					_instructionFrame.AdjustSizeByImage();
					AnchorControl(_instructionFrame, 1.1f);

					_nextState = GameState.Retry;
					SetState(GameState.Next);
				}
				else
				{
					_nextState = GameState.EndingAnimation;
					SetState(GameState.Next);
				}

				// The next answer starts from the first note of the same sequence.
				_currentNote = 0;
			}
		}

		/// <summary>
		/// Stores the state before the switch; overrides such as Stage20421's adjust their keys
		/// first and then call this method.
		/// </summary>
		protected virtual void SetState(GameState gameState)
		{
			_gameState = gameState;
			switch (gameState)
			{
				case GameState.Next:
					_whiteButtons.ForEach(b => { b.IsEnabled = false; });
					_nextEventTime = 1.0f;
					break;

				case GameState.FadeIn:
					_nextEventTime = 0.5f;
					_fadeFrame.SendOut();
					break;

				// The sound follows the destination. A win plays the success sound with a star
				// burst at the centre of the instruction frame, a loss or a retry plays the
				// failure sound, and any other destination plays "219_giusto".
				case GameState.ShowInstruction:
					if (_nextState == GameState.EndingAnimation)
					{
						if (_tryCount < 3)
						{
							Audio.Play("sequenze_giusta");

							var rect = _instructionFrame.Rectangle;
							Vector2 imagepos = new Vector2(GameUI.ToAbsolute(rect.Center.X), GameUI.ToAbsolute(_instructionFrame.Rectangle.Center.Y));
							Particles.Spawn("BigStar1", imagepos, 0);
						}
						else
						{
							Audio.Play("sequenze_sbagliata");
						}
					}
					else if (_nextState == GameState.Retry)
					{
						Audio.Play("sequenze_sbagliata");
					}
					else
					{
						Audio.Play("219_giusto"); 
					}

					_instructionFrame.IsVisible = true;
					// Keys stay disabled for the whole 2-second instruction so clicks cannot be
					// scored.
					_whiteButtons.ForEach(b => { b.IsEnabled = false; }); 
					_nextEventTime = 2.0f;
					break;

				case GameState.FadeOut:
					_instructionFrame.IsVisible = false;
					_nextEventTime = 0.5f;
					_fadeFrame.SendIn();
					break;

				case GameState.ShowSequence:
					_currentNote = 0;
					// A zero delay makes the first note fire on the very next Update, because the
					// first subtraction already takes the timer below zero.
					_nextEventTime = 0.0f;

					DemoStarted();
					break;

				case GameState.Play:
					_whiteButtons.ForEach(b => { b.IsEnabled = true; });
					_currentNote = 0;
					_nextEventTime = 6.0f;
					DemoComplete();
					break;
				
				// A win spawns two note streams, one 50 px past the right edge facing angle -π and
				// one 50 px past the left edge facing 0, and waits 2 s; a loss waits only 0.5 s.
				case GameState.EndingAnimation:
					if (_tryCount < 3)
					{
						_nextEventTime = 2.0f;

						Vector2 left = new Vector2(GameContext.Current.Viewport.Width + 50, 150);
						Vector2 right = new Vector2(-50, 150);

						Particles.Spawn("ClosureNotes0", "ClosureNotes", left, Vector2.Zero, -(float)Math.PI);
						Particles.Spawn("ClosureNotes1", "ClosureNotes", right, Vector2.Zero, 0.0f);

						Audio.Play("204_vittoria");
					}
					else
					{
						_nextEventTime = 0.5f;
					}
					break;
			}
		}

		private void ToggleSoundsButton_Click(object sender, EventArgs e)
		{
			GameContext.Current.ToggleSound();		
		}

		/// <summary>
		/// Replays the current demo directly, skipping the fade and instruction states; nothing
		/// happens once every sequence is done.
		/// </summary>
		private void RestartSequenceButton_Click(object sender, EventArgs e)
		{
			if (_currentSequence < _sequences.Length)
				SetState(GameState.ShowSequence);
		}

		#region Types

		/// <summary>
		/// Retry is only ever held in _nextState and is turned into ShowSequence inside
		/// ShowInstruction; reaching Close ends the stage through CheckGoalStatus.
		/// </summary>
		protected enum GameState
		{
			ShowSequence = 0,
			Play,
			IntroducingSequence,
			WrongSequence,
			EndingAnimation,
			Next,
			FadeIn,
			ShowInstruction,
			FadeOut,
			Retry,
			Close,
		}

		/// <summary>
		/// Receives the key index parsed from one digit of a sequence.
		/// </summary>
		protected delegate void PressNoteDelegate(int idxNote);
		protected delegate void ReleaseNoteDelegate(int idxNote);

		#endregion  
	}

	public class RootStage2041 : RootStage204a
	{
		public RootStage2041(GameDirector director) : base(director)
		{

		}
	}

	/// <summary>
	/// Pie variant with six random sequences played on an eight-slice pie.
	/// </summary>
	public class Stage20411 : RootStage2041
	{
		Pie8 _pie;

		public Stage20411(GameDirector director) : base(director)
		{
			_sequences = new string[6];
			PressNote = Stage2411PressKey;
			ReleaseNote = Stage2411ReleaseKey;
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			IsLandscape = false;
			BackgroundImage = "Chapters/Chapter04/Backgrounds/back_20411";
			
			base.Initialize(controllingPlayer, settings);
		}

		public override void LoadContent()
		{
			// Lengths grow by integer division: i = 0 and 1 give 2 notes, i = 2 and 3 give 3, and
			// i = 4 and 5 give 4. Each digit comes from Randomizer.RandomInt(0, 7) and is a slice
			// index.
			for (int i = 0; i < _sequences.Length; i++)
			{
				string s = "";
				int size = (2 + (i / 2));
				for (int c = 0; c < size; c++)
					s += Convert.ToString(Randomizer.RandomInt(0, 7));

				_sequences[i] = s;
			}
			base.LoadContent();
		}

		public override void LoadControls()
		{
			// Sized at 80% of the reference height, with one note sound per slice.
			_pie = new Pie8
			{
				Width = GameUI.ReferenceHeight * 0.8f,
				SliceImage = "20411_spicchio",
				NoteSounds = new string[] { 
					"204_torta01",
					"204_torta02",
					"204_torta03",
					"204_torta04",
					"204_torta05",
					"204_torta06",
					"204_torta07",
					"204_torta08",
				},
			};
			_pie.Click += Slice_Click;
			AnchorControl(_pie, "", 1.0f, 0.0f, 0.0f, 0.0f, "", true, null);

			UI.Controls.Add(_pie);

			base.LoadControls(); 
		}

		#region Virtual methods

		/// <summary>
		/// Pie input is off during the demo and back on for the player's turn, so the demo cannot
		/// be interrupted.
		/// </summary>
		protected override void DemoStarted()
		{
			_pie.IsInputEnabled = false;
			base.DemoStarted();
		}

		protected override void DemoComplete()
		{
			_pie.IsInputEnabled = true;
			base.DemoComplete();
		}

		#endregion  

		#region Public methods

		/// <summary>
		/// Highlights the slice for a demo note; the release method below clears it.
		/// </summary>
		public void Stage2411PressKey(int idx)
		{
			_pie.SetButtonState(idx, true);
		}

		public void Stage2411ReleaseKey(int idx)
		{
			_pie.SetButtonState(idx, false);
		}

		#endregion

		#region Event handling

		/// <summary>
		/// A click counts only while the pie is enabled and the game is in Play.
		/// </summary>
		private void Slice_Click(object sender, PieClickEventArgs e)
		{
			Pie8 slice = sender as Pie8;
			if (slice.IsEnabled && _gameState == GameState.Play)
				ButtonPressed(e.Index);
		}

		#endregion
	}

	public class RootStage2042 : RootStage204a
	{
		public RootStage2042(GameDirector director) : base(director)
		{

		}
	}

	/// <summary>
	/// Keyboard variant with ten playable white keys and six black keys that have no handlers.
	/// </summary>
	public class Stage20421 : RootStage2042
	{
		protected string[] _audioNames;
		protected Color[] _buttonColors;
		protected string _backgroundFilename;

		public Stage20421(GameDirector director) : base(director)
		{
			_backgroundFilename = "Chapters/Chapter04/Backgrounds/back_20421";
			_whiteButtons = new List<Button>();
			_blackButtons = new List<Button>();
			_sequences = new string[1];
			_audioNames = new string[] { 
				"204_tastiera01",
				"204_tastiera02",
				"204_tastiera03",
				"204_tastiera04",
				"204_tastiera05",
				"204_tastiera06",
				"204_tastiera07",
				"204_tastiera08",
				"204_tastiera09",
				"204_tastiera10",
			};
			// Indexed like the white keys; a key shows its colour while it is pressed.
			_buttonColors = new Color[10]
			{
				new Color(255, 86, 86),
				new Color(97, 255, 0),
				new Color(153, 195, 255),
				new Color(255, 0, 255),
				new Color(255, 106, 0),
				new Color(255, 0, 0),
				new Color(0, 150, 255),
				new Color(255, 255, 0),
				new Color(72, 0, 255),
				new Color(255, 0, 110),	
			};
			
			PressNote = Stage2421PressKey;
			ReleaseNote = Stage2421ReleaseKey;
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			BackgroundImage = _backgroundFilename;

			// Load the correct localization context
			Localization.SetContext("PIANO.21");

			base.Initialize(controllingPlayer, settings);
		}

		public override void LoadControls()
		{
			// The resource is a comma-separated list of labels and needs at least ten entries, one
			// per white key.
			string noteSequence = Localization.GetResource<string>("204_Notes");

			for (int i = 0; i < 10; i++)
			{
				Button whiteButton = new Button()
				{
					ID = i + "white_button",
					Image = "20421_tastoBianco",
					Text = noteSequence.Split(',')[i],
					FontColor = Color.Black,
					TextOffset = new Vector2(0, 160),
				};

				whiteButton.Click += new EventHandler<EventArgs>(Button_Click);
				whiteButton.Pressed += new EventHandler<EventArgs>(Button_Pressed);
				whiteButton.Released += new EventHandler<EventArgs>(Button_Released);

				whiteButton.AdjustSizeByImage();

				_whiteButtons.Add(whiteButton);

				UI.Controls.Add(whiteButton);
			}

			for (int i = 0; i < 6; i++)
			{
				Button blackButton = new Button()
				{
					ID = i + "black_button",
					Image = "20421_tastoNero",
					ImageColor = Color.Black,
					FontColor = Color.White,
				};

				blackButton.AdjustSizeByImage();

				_blackButtons.Add(blackButton);

				UI.Controls.Add(blackButton);
			}

			base.LoadControls();
		}

		public override void LoadContent()
		{
			base.LoadContent();
		}

		#region Virtual Methods

		/// <summary>
		/// Sets the enabled state of the white keys before the base method applies its own timers
		/// and effects.
		/// </summary>
		protected override void SetState(GameState gameState)
		{
			switch (gameState)
			{
				case GameState.IntroducingSequence:
					foreach (Button whiteButton in _whiteButtons)
					{
						whiteButton.IsEnabled = false;
					}
					break;

				case GameState.Play:
					foreach (Button whiteButton in _whiteButtons)
					{
						whiteButton.IsEnabled = true;
					}
					break;

				case GameState.ShowSequence:
					foreach (Button whiteButton in _whiteButtons)
					{
						whiteButton.IsEnabled = false;
					}
					break;

				case GameState.EndingAnimation:
					_whiteButtons.ForEach(x => { x.IsEnabled = false; });
					break;
			}

			base.SetState(gameState);
		}

		protected override void LayoutControls()
		{
			float padding = 4;
			float y = GameUI.ReferenceHeight / 2;
			float whiteWidth = _whiteButtons[0].Width + padding;
			// This places the first key centre at mid − 4.5·whiteWidth, so the ten keys sit
			// symmetrically around the middle.
			float x = GameUI.ReferenceWidth / 2 - whiteWidth / 2 - (4 * whiteWidth);

			for (int i = 0; i < _whiteButtons.Count; i++)
			{
				CenterControl(_whiteButtons[i], new Vector2(x + whiteWidth * i, y));
			}

			// Black keys are aligned to the top edge of the white keys, with x shifted so that the
			// first one is centred on the gap after white key 0.
			y = y - _whiteButtons[0].Height / 2;
			x = x + _whiteButtons[0].Width / 2 + padding / 2 - _blackButtons[0].Width / 2;
			int space = 0;
			for (int i = 0; i < _blackButtons.Count; i++)
			{
				// Because space grows after i = 0 and i = 2, the black keys land on the gaps after
				// white keys 0, 2, 3, 5, 6 and 7.
				_blackButtons[i].Move(x + (i * whiteWidth) + (whiteWidth * space), y);
				if (i == 0) space++;
				if (i == 2) space++;
			}

			base.LayoutControls();
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Used for demo notes: plays the sound, spawns notes at the key centre and tints the key.
		/// </summary>
		protected void Stage2421PressKey(int idx)
		{
			if (!String.IsNullOrEmpty(_audioNames[idx]))
			{
				Audio.Play(_audioNames[idx]);
			}

			// Spawn some random notes...
			Particles.Spawn
				(
					"KeyPressed",
					"Notes",
					GameUI.ToAbsolute(_whiteButtons[idx].Rectangle.Center),
					Vector2.Zero,
					0.0f,
					0.1f,
					ParticlePosition.Front
				);

			_whiteButtons[idx].ImageColor = _buttonColors[idx];
		}

		protected void Stage2421ReleaseKey(int idx)
		{
			_whiteButtons[idx].ImageColor = Color.White;
		}

		#endregion

		#region Event handling

		/// <summary>
		/// Fires on player input; the index comes from the ID digit and the particles spawn at the
		/// cursor.
		/// </summary>
		void Button_Pressed(object sender, EventArgs e)
		{
			// Play audio...
			int idx = Convert.ToInt32((sender as Button).ID[0].ToString());
			if (!String.IsNullOrEmpty(_audioNames[idx]))
				Audio.Play(_audioNames[idx]);

			// Spawn some random notes...
			Particles.Spawn
				(
					"KeyPressed",
					"Notes",
					GameContext.Current.Input.CursorPosition,
					Vector2.Zero,
					0.0f,
					0.1f,
					ParticlePosition.Front
				);

			(sender as Button).ImageColor = _buttonColors[idx];
		}

		void Button_Released(object sender, EventArgs e)
		{
			var button = sender as Button;

			// A disabled key keeps its tint.
			if (button.IsEnabled)
				button.ImageColor = Color.White;
		}

		/// <summary>
		/// White keys are enabled only in Play, so only clicks made then reach ButtonPressed.
		/// </summary>
		void Button_Click(object sender, EventArgs e)
		{
			var button = sender as Button;

			if (button.IsEnabled)
			{
				ButtonPressed(Convert.ToInt32(button.ID[0].ToString()));
				button.ImageColor = Color.White;
			}
		}

		#endregion

	}
}
