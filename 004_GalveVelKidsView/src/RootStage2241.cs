/*
 * Runs a letter-guessing game: the child taps keys of an on-screen keyboard to fill a hidden word,
 * and each wrong tap uses up one of seven stars. LoadControls builds every button once from
 * localized key and word lists. LayoutControls places them and enters Play, which picks a word and
 * resets keys and stars. Keyboard_Click flies copies of a right key onto each matching slot, or
 * sends a wrong key to the next star. When the word is filled or the stars run out, PlayWord
 * speaks the word and Tutorial then flies in any letters still missing; Tutorial and End only
 * advance once _traslationCtrl, the count of flights still moving, is zero, and after
 * _totalMatches solved words End sets _finished, which CheckGoalStatus reports as success.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Input;
using GalveVel.Core;
using GalveVel.Core.Helpers;
using GalveVel.Core.View;
using GalveVel.Core.UI;
using GalveVel.Kids.Logic;
using GalveVel.Kids.View;
using System.Xml.Linq;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Graphics;
using GalveVel.Kids.Localization;

namespace GalveVel.Kids.View
{
    public class RootStage2241 : RootStage224
	{		
		// Configuration
		protected List<Button> _choiceLetter;
		/// <summary>
		/// Eight letter slots; only the first word-length ones are shown, and their own text is
		/// drawn transparent, so letters show through the clones that land on them.
		/// </summary>
		protected List<Button> _word;
		protected List<Button> _keyboard;
		protected int _maxGuessAllowed;
		protected int _maxWordLetterCount;
		protected List<string> _letters;
		protected string _keyboardImg;
		protected string _wordImg;
		protected string _guessImg;
		/// <summary>
		/// Words and their audio clip names are parallel lists: entry k of _audioWords is spoken
		/// for entry k of _database.
		/// </summary>
		protected List<string> _database;
		protected List<string> _audioWords;
		protected int _currWordIDX;
		/// <summary>
		/// Number of wrong guesses so far, which is also the index of the next star to use.
		/// </summary>
		protected int _currGuessIDX;
		protected int _totalMatches;
		/// <summary>
		/// Words solved so far; reaching _totalMatches leads to End instead of another round.
		/// </summary>
		protected int _currMatches;

		protected GameState _gameState;
		protected GameState _nextGameState;
		protected float _stateAge;
		protected bool _finished;
		protected float _nextEventTime;
		
        protected float _scale;

        protected Vector2 _guessStartPos;
		protected float _stepGuessX;

		protected Vector2 _startPositionWord;
		protected float _stepWordX;

		protected float _keyboardStepX;
		protected Vector2[] _keyboardRowStart;

		protected List<Color> _keyColors;
		protected int _keysPerRow;

		/// <summary>
		/// Count of translation animations still running: raised when one is queued, lowered by
		/// TraslationEnd when it completes.
		/// </summary>
		protected int _traslationCtrl;
		protected Button[] _clonedKey;
		/// <summary>
		/// Next free clone, and so also how many word slots have been filled; the word is solved
		/// when this equals the word length.
		/// </summary>
		protected int _clonedKeyIDX;
		protected string[] guessSound;

		protected bool _fromCompilation;
		protected string _audioWord;
		protected float _audioWordDelay;
		protected float _audioWordTime;

		protected enum GameState
		{
			Tutorial,
			Play,			
			PlayAudioWord,
			End
		}
	
		public RootStage2241(GameDirector director) : base(director)
        {
			_choiceLetter = new List<Button>();
			_word = new List<Button>();
			_keyboard = new List<Button>();

			_currMatches = 0;
			_finished = false;
			_traslationCtrl = 0;
			
			_keyColors = new List<Color>();

			_clonedKeyIDX = 0;

			// Five solved words finish the game.
			_totalMatches = 5;
			
			// When true, Tutorial goes straight to End instead of starting a new word.
			_fromCompilation = false;
		}
		
		public override void LoadControls()
		{			
			_scale = 0.65f;
			
			// Init game configuration
			_maxGuessAllowed = 7;
			_maxWordLetterCount = 8;
			_letters = new List<string>();
			_letters.AddRange(Localization.GetResource<string>("224_Keys").Split(new char[] { ',' }));
			// Keys are split over four rows, so 26 letters give Ceiling(6.5) = 7 keys per row.
			_keysPerRow = (int)Math.Ceiling(_letters.Count / 4F);

            // Init keyboard key positions
			float keyboardRowX = _keysPerRow * 0.5f * -61;
			float keyboardRowY = 52;
			float angleOffset = 20;
			int n = _letters.Count;
			
			_keyboardRowStart = new Vector2[4];
			_keyboardStepX = 70;
			for(int i = 0; i < 4; i++)
			{				
				// Full rows alternate 20 units left and right for a staggered look; with 26 keys
				// rows 0 to 2 start at -233.5, -193.5 and -233.5.
				_keyboardRowStart[i] = new Vector2(keyboardRowX + ((i % 2 == 0) ? -angleOffset : angleOffset), keyboardRowY);
				n -= _keysPerRow;
				keyboardRowY += 64;
				// n now counts keys left after this row; once fewer than a full row remain, the
				// next row is recentred for n keys with no stagger, so with 26 keys row 3 holds 5
				// keys and starts at -152.5.
				keyboardRowX = (n < _keysPerRow) ? (n * 0.5f * -61) : keyboardRowX;
				angleOffset = (n < _keysPerRow) ? 0 : 20;
			}

			// Init database
			_database = new List<string>();
			_audioWords = new List<string>();
			string[] wordData = Localization.GetResource<string>("224_Words").Split(new char[] { ',' });
			// Entries come in word, audio pairs; only words shorter than 8 characters before
			// trimming are kept, so every kept word fits the 8 slots and the 8 clones.
			for(int i = 0; i < wordData.Length; i+=2)
			{
				if(wordData[i].Length < 8)
				{
					_database.Add(wordData[i].Trim(' '));
                    _audioWords.Add(wordData[i + 1].Trim(' '));
				}
			}

			// Init background image
			_keyboardImg = "2241_bottone";
			_wordImg = "2241_block";
			_guessImg = "2241_stellaBlu";

			_guessStartPos = new Vector2(-265, -274);
			_stepGuessX = 88;
			_startPositionWord = new Vector2(-266, -75);
			_stepWordX= 76;

			//Really ugly but effective
			_keyColors.Add(new Color( 28, 151, 255 ));
			_keyColors.Add(new Color( 255, 151, 255 ));
			_keyColors.Add(new Color( 28, 96, 255 ));
			_keyColors.Add(new Color( 255, 63, 104 ));
			_keyColors.Add(new Color( 0, 199, 0 ));
			_keyColors.Add(new Color( 232, 73, 255 ));
			_keyColors.Add(new Color( 28, 121, 0 ));
			_keyColors.Add(new Color( 167, 151, 255 ));
			_keyColors.Add(new Color( 164, 0, 255 ));
			_keyColors.Add(new Color( 255, 167, 0 ));
			_keyColors.Add(new Color( 0, 62, 95 ));
			_keyColors.Add(new Color( 127, 82, 0 ));
			_keyColors.Add(new Color( 255, 0, 54 ));
			_keyColors.Add(new Color( 255, 95, 43 ));
			_keyColors.Add(new Color( 139, 197, 53 ));
			_keyColors.Add(new Color( 255, 0, 0 ));
			_keyColors.Add(new Color( 255, 141, 0 ));
			_keyColors.Add(new Color( 255, 86, 0 ));
			_keyColors.Add(new Color( 28, 50, 255 ));
			_keyColors.Add(new Color( 28, 43, 0 ));
			_keyColors.Add(new Color( 194, 58, 38 ));
			_keyColors.Add(new Color( 255, 205, 0 ));
			_keyColors.Add(new Color( 28, 151, 20 ));
			_keyColors.Add(new Color( 194, 91, 0 ));
			_keyColors.Add(new Color( 0, 172, 0 ));
			_keyColors.Add(new Color( 104, 78, 154 ));
			_keyColors.Add(new Color( 28, 151, 255 ));
			_keyColors.Add(new Color( 255, 151, 255 ));
			_keyColors.Add(new Color( 28, 96, 255 ));
			_keyColors.Add(new Color( 255, 63, 104 ));
			_keyColors.Add(new Color( 0, 199, 0 ));
			_keyColors.Add(new Color( 232, 73, 255 ));
			_keyColors.Add(new Color( 28, 121, 0 ));
			_keyColors.Add(new Color( 167, 151, 255 ));
			_keyColors.Add(new Color( 164, 0, 255 ));
			_keyColors.Add(new Color( 255, 167, 0 ));
			_keyColors.Add(new Color( 0, 62, 95 ));
			_keyColors.Add(new Color( 127, 82, 0 ));
			_keyColors.Add(new Color( 255, 0, 54 ));
			_keyColors.Add(new Color( 255, 95, 43 ));
			_keyColors.Add(new Color( 139, 197, 53 ));
			_keyColors.Add(new Color( 255, 0, 0 ));
			_keyColors.Add(new Color( 255, 141, 0 ));
			_keyColors.Add(new Color( 255, 86, 0 ));
			_keyColors.Add(new Color( 28, 50, 255 ));
			_keyColors.Add(new Color( 28, 43, 0 ));
			_keyColors.Add(new Color( 194, 58, 38 ));
			_keyColors.Add(new Color( 255, 205, 0 ));
			_keyColors.Add(new Color( 28, 151, 20 ));
			_keyColors.Add(new Color( 194, 91, 0 ));
			_keyColors.Add(new Color( 0, 172, 0 ));
			_keyColors.Add(new Color( 104, 78, 154 ));

			// Clip played for each star as it is used, indexed by _currGuessIDX before it is
			// raised.
			guessSound = new string[7];
			guessSound [0] = "224_primaStella";
			guessSound [1] = "224_secondaStella";
			guessSound [2] = "224_terzaStella";
			guessSound [3] = "224_quartaStella";
			guessSound [4] = "224_quintaStella";
			guessSound [5] = "224_sestaStella";
			guessSound [6] = "224_settimaStella";

			// Init game button
			_clonedKey = new Button[_maxWordLetterCount];
			for(int i = 0; i < _maxGuessAllowed; i++)
			{
				Button btn = new Button();
				btn.ID = i + "_choiceLetter";
				btn.Tag = i.ToString();
				btn.Image = _guessImg;
				// Stars stay hidden until ResetGuesses shows and places them.
				btn.IsVisible = false;
				btn.IsEnabled = false;
				_choiceLetter.Add(btn);
				this.UI.Controls.Add(btn);
			}
			for(int i = 0; i < _maxWordLetterCount; i++)
			{
				Button btn = new Button();
				btn.ID = i + "_word";
				btn.Image = _wordImg;
				btn.Tag = i.ToString();
				btn.Text = "";
				_word.Add(btn);
				this.UI.Controls.Add(btn);
			}
			for(int i = 0; i < _letters.Count; i++)
			{
				Button btn = new Button();
				btn.ID = i + "_keyboard";
                btn.Tag = i.ToString();
				btn.Overlay = "2241_bottoneBianco";
				btn.OverlayColor = _keyColors[i];
				btn.OverlayScale = 0.75f;
				btn.OverlayOffset = new Vector2(0, -2);
				btn.IsEnabled = true;
				btn.IsVisible = false;
				btn.Image = _keyboardImg;
				btn.Text = _letters[i];
				// Keys are the only buttons given a click handler; slots, stars and clones stay
				// passive.
				btn.Click += Keyboard_Click;
				_keyboard.Add(btn);
				this.UI.Controls.Add(btn);
			}
			for(int i = 0; i < _maxWordLetterCount; i++)
			{
				Button btn = new Button();
				btn.ID = i + "_keyClone";
				btn.Overlay = "2241_bottoneBianco";
				btn.OverlayScale = 0.75f;
				btn.OverlayOffset = new Vector2(0, -2);
				btn.IsEnabled = false;
				btn.IsVisible = false;
				btn.Image = _keyboardImg;
				_clonedKey[i] = btn;
				this.UI.Controls.Add(btn);
			}

			// Init base control
			base.LoadControls();
		}

		public override void Update(GameTime gameTime)
		{
			// Compute game time
			float secs = (float)gameTime.ElapsedGameTime.TotalSeconds;
			// _nextEventTime counts down to a timed step, while _stateAge counts up from the last
			// SetState.
			_nextEventTime -= secs;
			_stateAge += secs;

			// Rotate guess stars
			for(int i = _currGuessIDX; i < _maxGuessAllowed; i++)
			{
                _choiceLetter[i].Angle += (float)gameTime.ElapsedGameTime.TotalSeconds;
			}

			switch (_gameState)
			{
				case GameState.Tutorial:

					// Leaves only after the 3-second pause and once every revealing letter has
					// landed.
					if(_nextEventTime < 0 && _traslationCtrl == 0)
					{
						if(_fromCompilation)
							SetState(GameState.End);
						else
							SetState(GameState.Play);
					}

					break;

				case GameState.PlayAudioWord:

					// Fires on the single frame whose age lies within one frame time of the delay,
					// so the clip plays once: with a 1.5 s delay and 0.016 s frames it plays when
					// the age is in (1.484, 1.5].
					if(_stateAge <= _audioWordDelay && _stateAge > _audioWordDelay - secs)
					{
						Audio.Play(_audioWord);
					}

					// Moves on once the delay plus the clip's length has passed.
					if(_stateAge >= _audioWordDelay + _audioWordTime) {					
						SetState(_nextGameState);
					}

					break;

				case GameState.End:

					if(_nextEventTime < 0 && _traslationCtrl == 0)
					{									
						// Set only after End's 0.5 s pause and once no animation is running.
						_finished = true;
					}

					break;
			}

			// Compute base game time
			base.Update(gameTime);
        }
		
		protected override void LayoutControls()
		{	
			foreach(Button info in _word) {
				// Slots, stars and clones are parked off-screen until PrepareWord, ResetGuesses or
				// a flight moves them.
				AnchorControl(info, _scale, -1000f, -1000f);
			}
			
			foreach(Button info in _choiceLetter) {
				AnchorControl(info, _scale, -1000f, -1000f);
			}
			foreach(Button info in _clonedKey) {
				AnchorControl(info, _scale, -1000f, -1000f);
			}

			ResetKeyboard();			
			// Entering Play picks the first word and lays out the keys and stars again.
			SetState(GameState.Play);
			
			base.LayoutControls();
		}

		protected override GoalStatus CheckGoalStatus()
		{
			// A finished game is reported as won to the base class.
			if (_finished)
				return GoalStatus.YouSucceeded;
				
			return base.CheckGoalStatus();
		}
		
		private void SetState(GameState gameState)
		{	
			_gameState = gameState;
			// Resetting the age here lets PlayAudioWord and the other timers measure from the
			// moment of entry.
			_stateAge = 0;

			switch (_gameState)
			{
				case GameState.Tutorial:					
					{
												
						// Working copy of the word in which each slot already given a clone is
						// blanked, so repeated letters go to distinct slots.
						string missing = _database[_currWordIDX];
						for(int i = 0; i < _letters.Count; i++)
						{
							// Keys hidden after a right guess are skipped, so only letters not yet
							// found are revealed; wrong keys stay visible but never match.
							if(_keyboard[i].IsVisible && missing.Contains(_keyboard[i].Text) )
							{
								_clonedKey[_clonedKeyIDX].IsVisible = true;
								_clonedKey[_clonedKeyIDX].Trasparency = 1;
								_clonedKey[_clonedKeyIDX].OverlayColor = _keyboard[i].OverlayColor;
								_clonedKey[_clonedKeyIDX].Move(_keyboard[i].Rectangle.Location);
								_clonedKey[_clonedKeyIDX].Text = _keyboard[i].Text;

								_traslationCtrl++;
								Actions.AddAction (new ActionDescriptor () {
									Widget = _clonedKey [_clonedKeyIDX],
									Criteria = ActionCriteria.Translation,
									Effect = ActionEffect.ExponentialVelocity,
									Destination = _word[missing.IndexOf(_keyboard[i].Text[0])].Rectangle.Center,
									Delay = 0.0f,
									BringToFront = false,
									WhenCompleted = TraslationEnd
								});
								_clonedKeyIDX++;

								// Replaces the first occurrence with "0" so the next IndexOf finds
								// the following one: for "PAPA" with P unfound, the first pass
								// fills slot 0 and leaves "0APA", and the second pass fills slot
								// 2.
								missing = missing.Substring(0, missing.IndexOf(_keyboard[i].Text[0])) + "0" + missing.Substring(missing.IndexOf(_keyboard[i].Text[0])+1);

								if(missing.Contains(_keyboard[i].Text) ) {
									// Repeats the same key while its letter still occurs in the
									// working copy.
									i --;									
								}
							}

						}

						// Pause before the next step, counted down in Update.
						_nextEventTime = 3;
					}
					break;
				
				case GameState.Play:
					
					// Order matters: the slots need the chosen word, and keys and stars return to
					// their starting places from the previous round.
					ChoiseWord();
					PrepareWord();	
					ResetKeyboard();
					ResetGuesses();
					
					break;
				
				case GameState.End:	
					_nextEventTime = 0.5f;
					break;
				
				case GameState.PlayAudioWord:
				break;
			}

		}

		private void ChoiseWord()
		{
			_currWordIDX = Randomizer.RandomInt(0, _database.Count-1);
		}

		private void PrepareWord()
		{
			int length = _database[_currWordIDX].Length;

			//reset Word			
			for(int i = 0; i < _maxWordLetterCount; i++)
			{
				_word[i].Text = "";
				_word[i].FontColor = Color.Transparent;
				_word[i].IsVisible = false;		
			}
			for(int i = 0; i < length; i++)
			{				
				_word[i].Text = _database[_currWordIDX][i].ToString();
				_word[i].IsVisible = true;
				// Centres the word in the eight-slot row by shifting half a step per unused slot:
				// a 5-letter word starts at -266 + 38 * 3 = -152.
				AnchorControl(_word[i], _scale, _startPositionWord.X + (_stepWordX/2)*(_maxWordLetterCount-length) + _stepWordX * i, _startPositionWord.Y);
			}			

			//reset cloned key
			foreach(Button info in _clonedKey)
			{
				info.IsVisible = false;
			}
			// Clones are reused from index 0 for the new word.
			_clonedKeyIDX = 0;
		}

		private void ResetKeyboard()
		{
			for(int i = 0; i < _letters.Count; i++)
			{
				_keyboard[i].IsVisible = true;
				_keyboard[i].IsEnabled = true;

				Vector2 pos;
				// Keys fill rows left to right: with 7 per row, key 15 is row 2, column 1, at x =
				// -233.5 + 70 = -163.5.
				pos.X = _keyboardRowStart[i / _keysPerRow].X + _keyboardStepX * (i % _keysPerRow);
				pos.Y = _keyboardRowStart[i / _keysPerRow].Y;

				AnchorControl( _keyboard[i], _scale, pos.X, pos.Y);
			}
		}

		private void ResetGuesses()
		{
			for(int i = 0; i < _maxGuessAllowed; i++)
			{
				_choiceLetter[i].IsVisible = true;
				// Stars sit 60 units further along Y than the spot wrong keys fly to.
				AnchorControl( _choiceLetter[i], _scale, _guessStartPos.X + i * _stepGuessX, _guessStartPos.Y + 60);
			}
			_currGuessIDX = 0;
		}

		private void TraslationEnd(GameControl gameControl = null)
		{
			// Called when a queued flight completes.
			_traslationCtrl--;
		}

		private void PlayWord(string audio, GameState nextGameState, float delay = 0)
		{
			// SetState comes first because it resets _stateAge; the fields set after it are read
			// by Update on later frames.
			SetState(GameState.PlayAudioWord);
			
			_nextGameState = nextGameState;

			this._audioWord = audio;
			this._audioWordDelay = delay;
			// The wait is the clip's own length, taken from its loaded sound.
			this._audioWordTime = (float)GameContext.Current.Resources.GetXSound(audio).SoundEffect.Duration.TotalSeconds;
		}

		private void Keyboard_Click(object sender, EventArgs e)
		{
			// Taps during speech, Tutorial or End are ignored.
			if(_gameState == GameState.Play)
			{		
				Button bt = (Button)sender;
				// Disabling the key stops a second tap on the same letter.
				bt.IsEnabled = false;
				char letter = bt.Text[0];
				bool inWord = false;
				// Every slot holding the letter gets its own clone, so a repeated letter fills all
				// its slots in one tap.
				for(int i = 0; i < _database[_currWordIDX].Length; i++)
				{
					if(_word[i].Text[0] == letter)
					{
						inWord = true;
						_clonedKey[_clonedKeyIDX].IsVisible = true;
						_clonedKey[_clonedKeyIDX].Trasparency = 1;
						_clonedKey[_clonedKeyIDX].OverlayColor = bt.OverlayColor;
						_clonedKey[_clonedKeyIDX].Move(bt.Rectangle.Location);
						_clonedKey[_clonedKeyIDX].Text = bt.Text;

						_traslationCtrl ++;
						Actions.AddAction (new ActionDescriptor () {
							Widget = _clonedKey [_clonedKeyIDX],
							Criteria = ActionCriteria.Translation,
							Effect = ActionEffect.ExponentialVelocity,
							Destination = _word[i].Rectangle.Center,
							Delay = 0.0f,
							BringToFront = false,
							WhenCompleted = TraslationEnd
						});
						_clonedKeyIDX++;
					}
				}
				if(inWord)
				{
					// Letters A to Z play their own localized letter clip; characters after Z in
					// char order get a generic clip instead.
					int number = bt.Text[0] - 'A';

					if(number < 26)
					{
						Audio.Play(GameContext.Current.Dictionary.GetResource<string>(LK.Lettere[number]));
					}
					else
					{
						Audio.Play("224_giusto");
					}
					// The key vanishes once its letter is placed.
					bt.IsVisible = false;
				}
				else
				{
					// A wrong key flies to the next star's spot and stays there until
					// ResetKeyboard moves it back.
					_traslationCtrl ++;
					Actions.AddAction (new ActionDescriptor () {
						Widget = bt,
						Criteria = ActionCriteria.Translation,
						Effect = ActionEffect.ExponentialVelocity,
						Destination = GetRelativeFromAnchor(_guessStartPos.X + _currGuessIDX * _stepGuessX, _guessStartPos.Y),
						Delay = 0.0f,
						BringToFront = false,
						WhenCompleted = TraslationEnd
					});
					// Stopping the star marks it as used, since Update spins only stars from
					// _currGuessIDX on.
					_choiceLetter[_currGuessIDX].Angle = 0;
					Audio.Play(guessSound[_currGuessIDX]);
					_currGuessIDX ++;
				}				

				// All stars used: the word is spoken after 1.5 s, and Tutorial then fills in the
				// missing letters.
				if(_currGuessIDX == _maxGuessAllowed)//HA PERSO
				{
					PlayWord(_audioWords[_currWordIDX], GameState.Tutorial, 1.5f);
				}
				else if(_clonedKeyIDX == _database[_currWordIDX].Length)
				{
					// Every slot has a clone, so the word is solved; it is spoken, then the game
					// goes to End after the last required word, or otherwise to Tutorial, which
					// pauses 3 s before the next word.
					_currMatches++;
					if(_currMatches == _totalMatches)
					{
						PlayWord(_audioWords[_currWordIDX], GameState.End, 1.5f);						
					}
					else
					{
						PlayWord(_audioWords[_currWordIDX], GameState.Tutorial, 1.5f);
					}
				}
			}
		}
	}
}
