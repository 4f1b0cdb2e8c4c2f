/*
 * Runs a drum memory game: the view plays a drum sequence, then the player taps the same drums in
 * the same order on a nine-piece kit. Update drives a state machine. SetState sets each state's
 * entry delay and side effects, and Update counts that delay down before moving on. Every message
 * passes through the chain Next, FadeIn, ShowInstruction, FadeOut, which then enters whatever
 * _nextState holds. ShowSequence and Jingle play Sound entries on a timer, Play is advanced only
 * by taps in HandleInput, and reaching End makes CheckGoalStatus report success.
 */
namespace GalveVel.Kids.View
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using GalveVel.Core;
	using GalveVel.Core.Helpers;
	using GalveVel.Core.UI;
	using GalveVel.Core.Input;
	using GalveVel.Core.View;
	using GalveVel.Kids.Logic;
	using Microsoft.Xna.Framework;
	using Microsoft.Xna.Framework.Audio;

	public class RootStageL01b : PlayView
	{
		#region Constants

		public static string GameName = "Drum";
		public static string Indexes  = "0,1,2,3,4,5,6,7,8,9,10,11";
		/// <summary>
		/// Grey tint for a drum at rest; EffectHandler switches a drum to white while it pops and
		/// back to this tint when it shrinks.
		/// </summary>
		public static Color IdleColor = new Color(180, 180, 180);
		#endregion

		#region Fields

		/// <summary>
		/// Anchor position of each drum, in the same order as _controlHandlers and _elements;
		/// LayoutControls pairs them by index.
		/// </summary>
		protected Vector2[] _elementsPosition;
		protected List<ButtonFrame> _elements;
		protected List<ControlHandler> _controlHandlers;

		/// <summary>
		/// Scale passed to AnchorControl for every drum, set in LoadControls.
		/// </summary>
		protected float _scale;

		protected float _effectDuration;

		/// <summary>
		/// Seconds until the next hit in ShowSequence and Jingle; it counts down each frame and is
		/// reloaded from the Time of the Sound just played. Only Jingle resets it on entry, so
		/// ShowSequence starts from whatever value is left over.
		/// </summary>
		protected float _step;


		protected float _nextSound;

		protected string[] _soundsCode;

		/// <summary>
		/// Shared cursor: in ShowSequence and Jingle it points at the next sound to play, in Play
		/// at the sound the player must tap next.
		/// </summary>
		protected int _soundIndex;

		
		/// <summary>
		/// Target sequence chosen by SetLevel; each Sound's Time is the gap in seconds after it
		/// before the next one plays.
		/// </summary>
		protected Sound[] _sequence;

		protected GameState _gameState;
		protected bool _rightSequence;
		/// <summary>
		/// Seconds left before Update leaves the current state; SetState sets it on entry and
		/// Update lowers it every frame in every state. In Jingle it times the firework bursts
		/// instead.
		/// </summary>
		protected float _nextStateDelay;

		protected Button _toggleSoundsButton;
		protected Button _restartSequenceButton;

		/// <summary>
		/// Wrong taps so far; the third one sends the game to End instead of replaying the
		/// sequence.
		/// </summary>
		protected int _tryCount;

		/// <summary>
		/// Pop/shrink animations in progress; Update advances them and drops finished ones.
		/// </summary>
		protected List<EffectHandler> _effectHandlers;

		protected Sound[] _jingleSequence;

		protected ImageFrame _instructionFrame;

		/// <summary>
		/// Instruction images by index: 0 before the sequence is shown, 1 before the player's turn,
		/// 2 after a wrong tap, 3 after a completed sequence.
		/// </summary>
		protected List<string> _imageNames;

		protected FadeFrame _fadeFrame;
		/// <summary>
		/// State entered once the FadeOut step of the message chain ends; HandleInput also reads it
		/// to allow taps after a wrong answer.
		/// </summary>
		protected GameState _nextState;
		#endregion

		#region Constructors

		public RootStageL01b(GameDirector director)
			: base(director)
		{
			this.GoalDelay = 2000;
			this.HasNavigationButtons = false;

			// Pool of tags for the random default level; each must equal a ControlHandler tag,
			// because playback looks them up with First.
			_soundsCode = new string[] { "CH", "GO", "C1", "C2", "CB", "T1", "T2", "S1", "S2" };
			

			_elements = new List<ButtonFrame>();
			_soundIndex = 0;

			// Played after a correct answer. A Time of 0.0 lets the next hit fire on the following
			// frame, so those pairs sound almost together.
			_jingleSequence = new Sound[] { 
				new Sound("CH", 0.5f),
                new Sound("C2", 0.0f), 
                new Sound("C1", 0.37f), 
                new Sound("T1", 0.0f), 
                new Sound("GO", 0.5f) 
			};

			_controlHandlers = new List<ControlHandler>();
			_gameState = GameState.Begin;
			_nextSound = 0;
			_step = 0.4f;
			_effectDuration = 0.2f;
			_effectHandlers = new List<EffectHandler>();
			_rightSequence = true;
			_nextStateDelay = 1.0f;
			_tryCount = 0;
			_nextState = GameState.ShowSequence;

			// The level is picked once at construction, so restarting replays the same _sequence.
			this.SetLevel(Flow.Current.GetNextLevel(this));
		}
		#endregion

		#region Methods

		/// <summary>
		/// Levels 0 to 5 each pick one of two fixed patterns at random, level 6 has a single
		/// pattern, and any other index gets ten random tags 0.4 s apart.
		/// </summary>
		public void SetLevel(int levelIndex) {

			switch (levelIndex) {
				case 0:
                    if (Randomizer.TrueOrFalse())
                    {
                        _sequence = new Sound[] {
                            new Sound("T1", 0.6f), 
                            new Sound("T1", 0.6f), 
                            new Sound("S1", 0.6f)
                        };
                    }
                    else
                    {
						_sequence = new Sound[] { 
							new Sound("T1", 0.5f), 
							new Sound("C1", 0.5f), 
							new Sound("GO", 0.5f)
						};
					}
                    break;
			
				case 1:
                    if (Randomizer.TrueOrFalse())
                    {
						_sequence = new Sound[] { 
							new Sound("T1", 0.5f), 
							new Sound("T2", 0.5f), 
							new Sound("S1", 0.5f), 
							new Sound("GO", 0.4f) 
						};
					}
                    else
                    {
						_sequence = new Sound[] { 
							new Sound("S1", 0.4f), 
							new Sound("S2", 0.4f), 
							new Sound("T1", 0.5f), 
							new Sound("CB", 0.4f) 
						};
					}
					break;

				case 2:
					if (Randomizer.TrueOrFalse())
					{
						_sequence = new Sound[] { 
							new Sound("T1", 0.5f), 
							new Sound("T1", 0.5f), 
							new Sound("S1", 1.0f), 
							new Sound("T1", 0.5f), 
							new Sound("T1", 0.5f), 
							new Sound("S1", 1.0f)
						};
					}
					else
					{
						_sequence = new Sound[] { 
							new Sound("S2", 0.4f), 
							new Sound("T1", 0.4f), 
							new Sound("T2", 0.4f), 
							new Sound("S2", 0.6f), 
							new Sound("C2", 1.0f)
						};
					}
					break;
				
				case 3:
                    if (Randomizer.TrueOrFalse())
                    {
						_sequence = new Sound[] { 
							new Sound("C1", 0.35f), 
							new Sound("C2", 0.35f), 
							new Sound("T2", 0.35f), 
							new Sound("S1", 0.35f)
						};
					}
					else
					{
						_sequence = new Sound[] { 
							new Sound("C1", 0.35f), 
							new Sound("C2", 0.35f), 
							new Sound("T2", 0.35f), 
							new Sound("S1", 0.35f), 
							new Sound("S2", 0.35f) 
						};                   
					}
					break;

				case 4:
					if (Randomizer.TrueOrFalse())
					{
						_sequence = new Sound[] { 
							new Sound("T2", 0.3f), 
							new Sound("T1", 0.3f), 
							new Sound("S2", 0.9f),
							
							new Sound("T2", 0.3f), 
							new Sound("T1", 0.3f),
							new Sound("S2", 0.9f),

							new Sound("GO", 0.9f)
						};
					}
					else
					{
						_sequence = new Sound[] { 
							new Sound("CB", 0.3f), 
							new Sound("S1", 0.3f), 
							new Sound("S2", 0.3f),
							
							new Sound("CB", 0.3f), 
							new Sound("S1", 0.6f),

							new Sound("GO", 0.9f)
						}; 
					}
					break;

				case 5:
					if (Randomizer.TrueOrFalse())
					{
						_sequence = new Sound[] { 
							new Sound("C1", 0.33f),
							new Sound("C1", 0.33f),
							new Sound("C2", 0.33f),
							new Sound("S1", 0.33f),
							
							new Sound("T1", 0.33f),
							new Sound("T1", 0.33f),
							new Sound("T2", 0.33f),
							new Sound("S1", 0.33f)
						};
					}
					else
					{					
						_sequence = new Sound[] { 
                            new Sound("T1", 0.33f),
                            new Sound("T1", 0.33f),
                            new Sound("S1", 0.33f),
                            new Sound("T1", 0.33f),

							new Sound("T1", 0.33f),
							new Sound("S1", 0.33f),
							new Sound("S1", 0.33f),
							new Sound("T1", 0.33f),

							new Sound("T1", 0.33f),
							new Sound("T1", 0.33f)
						};
					}
					break;

				case 6:
                    _sequence = new Sound[] { 
						new Sound("CB", 0.4f), 
						new Sound("CB", 0.4f), 
						new Sound("CB", 0.8f),
						
						new Sound("C1", 0.4f), 
						new Sound("GO", 0.4f), 

						new Sound("CB", 0.4f), 
						new Sound("CB", 0.8f),
						new Sound("CH", 0.4f),
					};
					break;

				default:
					// Each entry is drawn on its own, so the same drum can repeat.
					_sequence = new Sound[10] 
					{ 
						new Sound(Randomizer.RandomObject(_soundsCode), 0.4f), 
						new Sound(Randomizer.RandomObject(_soundsCode), 0.4f), 
						new Sound(Randomizer.RandomObject(_soundsCode), 0.4f), 
						new Sound(Randomizer.RandomObject(_soundsCode), 0.4f), 
						new Sound(Randomizer.RandomObject(_soundsCode), 0.4f), 
						new Sound(Randomizer.RandomObject(_soundsCode), 0.4f), 
						new Sound(Randomizer.RandomObject(_soundsCode), 0.4f), 
						new Sound(Randomizer.RandomObject(_soundsCode), 0.4f), 
						new Sound(Randomizer.RandomObject(_soundsCode), 0.4f), 
						new Sound(Randomizer.RandomObject(_soundsCode), 0.4f) 
					};      
					break;
			}
		}

		/// <summary>
		/// Sets the background music, the background image and the localization context before
		/// running base initialization.
		/// </summary>
		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			this.BackgroundMusic = "main_theme_circus";
			this.BackgroundImage = "Chapters/CompilationB/Backgrounds/back_stars";
        
			this.Localization.SetContext("PIANO.21");

			base.Initialize(controllingPlayer, settings);
		}

		public override void LoadControls()
		{
			// Nine anchors, one per drum; index i here belongs to the i-th handler added below.
			_elementsPosition = new Vector2[] 
			{
				new Vector2(144.16f, -119.16f),
				new Vector2(337.5f, -75), 
				new Vector2(-205.09f,-141.67f), 
				new Vector2(-303.33f,31.67f), 
				new Vector2(-91.54f,-178.15f), 
				new Vector2(-265, 201.85f), 
				new Vector2(-94.07f,61.48f), 
				new Vector2(34.9f,223.24f), 
				new Vector2(240.55f,135.91f)
			};

			// The hit ellipse centre is the drum's absolute anchor plus an offset, both scaled by
			// the display factor. It is computed once here, and LayoutControls moves the buttons
			// but never updates these ellipses.
			_controlHandlers.Add(new ControlHandler(
               "drums_chimes",
                "CH",
                "chimes",
				new Vector2(2.4f, -10) * _displayScaleFactor + GetAbsoluteFromAnchor(_elementsPosition[0]),
				new Vector2(115, 152) * _displayScaleFactor
			));

			_controlHandlers.Add(new ControlHandler(
                "drums_gong",
                "GO",
                "gong",
				new Vector2(45, 4.5f) * _displayScaleFactor + GetAbsoluteFromAnchor(_elementsPosition[1]),
				new Vector2(40, 246) * _displayScaleFactor
			));


            _controlHandlers.Add(new ControlHandler(
                "drums_piatto1",
                "C1",
                "piatto1",
				new Vector2(-25, -4) * _displayScaleFactor + GetAbsoluteFromAnchor(_elementsPosition[2]),
				new Vector2(135, 135) * _displayScaleFactor
			));


            // A single-value Vector2 gives equal width and height, so this hit area is a 90 by 90
            // circle before scaling.
            _controlHandlers.Add(new ControlHandler(
               "drums_piatto0",
               "C2",
               "piatto0",
				new Vector2(-25.5f, -21) * _displayScaleFactor + GetAbsoluteFromAnchor(_elementsPosition[3]),
				new Vector2(90) * _displayScaleFactor
			));

            _controlHandlers.Add(new ControlHandler(
               "drums_cowbell",
               "CB",
               "cowbell",
				new Vector2(40, -5) * _displayScaleFactor + GetAbsoluteFromAnchor(_elementsPosition[4]),
				new Vector2(58, 165) * _displayScaleFactor
			));

            _controlHandlers.Add(new ControlHandler(
               "drums_tamburo0",
                "T1",
                "tamburo0",
				new Vector2(0, 0) * _displayScaleFactor + GetAbsoluteFromAnchor(_elementsPosition[5]),
				new Vector2(115, 115) * _displayScaleFactor
			));


            _controlHandlers.Add(new ControlHandler(
               "drums_tamburo1",
                "T2",
                "tamburo1",
				new Vector2(0, 0) * _displayScaleFactor + GetAbsoluteFromAnchor(_elementsPosition[6]),
				new Vector2(100) * _displayScaleFactor
			));



            _controlHandlers.Add(new ControlHandler(
               "drums_tamburo2",
               "S1",
               "tamburo2",
				new Vector2(5, -4) * _displayScaleFactor + GetAbsoluteFromAnchor(_elementsPosition[7]),
				new Vector2(100) * _displayScaleFactor
			));

            _controlHandlers.Add(new ControlHandler(
               "drums_tamburo3",
                "S2",
                "tamburo3",
				new Vector2(0, -18) * _displayScaleFactor + GetAbsoluteFromAnchor(_elementsPosition[8]),
				new Vector2(120) * _displayScaleFactor
			));

			// Adding in handler order keeps _elements[i] matched to _elementsPosition[i].
			for (int i = 0; i < _controlHandlers.Count; ++i)
			{
				_elements.Add(_controlHandlers[i].Control);
				this.UI.Controls.Add(_controlHandlers[i].Control);
			}
			
			_scale = 0.898f;

			_toggleSoundsButton = new PushingButton
			{
				ID = "ToggleSoundsButton",
				Width = 200,
				Height = 80,
				FontScale = 1.0f,
				Image = "button_audioOFF,button_audioON",
			};

			_toggleSoundsButton.ClickSound = "click1";
			_toggleSoundsButton.IsToggler = true;
			_toggleSoundsButton.AdjustSizeByImage(0.6f);
			_toggleSoundsButton.Click += this.ToggleSoundsButton_Click;

			this.UI.Controls.Add(_toggleSoundsButton);

			_restartSequenceButton = new PushingButton
			{
				ID = "RestartSequenceButton",
				Width = 200,
				Height = 80,
                FontScale = 1.0f,
				Image = "button_redo",
			};

			_restartSequenceButton.ClickSound = "click1";
			_restartSequenceButton.AdjustSizeByImage(0.6f);
			_restartSequenceButton.Click += this.RestartSequenceButton_Click;

			this.UI.Controls.Add(_restartSequenceButton);

			_fadeFrame = new FadeFrame()
			{
				ID = "FadeFrame",
				UpperThreshold = 0.0f,
			};
			// This replaces the 0.0 from the initializer, so the frame ends up with an upper
			// threshold of 0.8.
			_fadeFrame.UpperThreshold = 0.8f;
			_fadeFrame.Duration = 300;
			this.UI.Controls.Add(_fadeFrame);

			_imageNames = new List<string>()
			{ 
				"sequence_show",
				"sequence_playDrum",
				"sequence_wrong",
				"sequence_ok"
			};

			// Hidden until ShowInstruction makes it visible; FadeOut hides it again.
			_instructionFrame = new ImageFrame() 
			{ 
				ID = "InstructionFrame",
				IsVisible = false,
			};
			this.UI.Controls.Add(_instructionFrame);

			base.LoadControls();
		}
                
		/// <summary>
		/// Play and End have no case here because taps in HandleInput advance Play and End is
		/// final. The effect loop still runs in every state.
		/// </summary>
		public override void Update(GameTime gameTime) 
		{
            TimeSpan totalTime = gameTime.TotalGameTime;
			var ellapsedTime = (float)totalTime.TotalSeconds;
            var elapsedDelta = (float)gameTime.ElapsedGameTime.TotalSeconds;

			_nextStateDelay -= elapsedDelta;

			switch (_gameState)
			{
				case GameState.Begin:
					if (_nextStateDelay < 0)
					{
						SetState(GameState.AnimateDrumKit);
					}
					break;

				// After the kit flash, loads the "show" image and sends the message chain on to
				// ShowSequence.
				case GameState.AnimateDrumKit:
					if (_nextStateDelay < 0)
					{
						_nextState = GameState.ShowSequence;

 						_instructionFrame.Image = _imageNames[0];
				        _instructionFrame.AdjustSizeByImage(1);
            			this.AnchorControl(_instructionFrame, 0, 0);	
						
						SetState(GameState.Next);
					}
					break;

				// Next, FadeIn and ShowInstruction each wait out their delay and move to the
				// following step; FadeOut then enters _nextState.
				case GameState.Next:
					if (_nextStateDelay < 0)
					{
						SetState(GameState.FadeIn);
					}
					break;

				case GameState.FadeIn:
					if (_nextStateDelay < 0)
					{
						SetState(GameState.ShowInstruction);
					}
					break;

				case GameState.ShowInstruction:
					if (_nextStateDelay < 0)
					{
						SetState(GameState.FadeOut);
					}
					break;

				case GameState.FadeOut:
					if (_nextStateDelay < 0)
                    {
						SetState(_nextState);
					}
					break;

				case GameState.ShowSequence:
					// Example with T1 0.6, T1 0.6, S1 0.6: each hit reloads _step to 0.6. After
					// the third hit _soundIndex is 3, so on the next frame the end branch runs
					// without waiting out the last gap.
					_step -= elapsedDelta;

                    if (_soundIndex >= _sequence.Length)
                    {
						_soundIndex = 0;

    					// Shows the "play" image and passes through the message chain into Play.
    					_instructionFrame.Image = _imageNames[1];
				        _instructionFrame.AdjustSizeByImage(1);
            			this.AnchorControl(_instructionFrame, 0, 0);

                        _nextState = GameState.Play;
                      	SetState(GameState.Next);
                    }
					else if (_step < 0)
					{
						// Finds the drum by tag; First throws if no handler has that tag.
						var handler = _controlHandlers.First(s => s.Tag == _sequence[_soundIndex].Tag);
                        Audio.Play(handler.SoundFile);

                        _effectHandlers.Add(new EffectHandler(handler.Control));
                        Particles.Spawn("DrumHit", handler.EllipseCenter, 0);

						_step = _sequence[_soundIndex].Time;
						_soundIndex++;
					}
					break;

				case GameState.Jingle:
					_step -= elapsedDelta;

                    // Every 0.2 s, spawns three fireworks at random points kept 50 pixels inside
                    // the viewport edges.
                    if (_nextStateDelay < 0)
                    {
                        for (int i = 0; i < 3; i++)
                        {
                            var position = new Vector2(
                                GalveVel.Core.Helpers.Randomizer.RandomFloat(50, GameContext.Current.Viewport.Width - 50), 
                                GalveVel.Core.Helpers.Randomizer.RandomFloat(50, GameContext.Current.Viewport.Height - 50)
                            );
							Particles.Spawn("FireworkExplosion1", position, 0);
                        }

                        _nextStateDelay = 0.2f;
                    }

					// When the jingle ends the state becomes End, which CheckGoalStatus turns into
					// success.
					if (_soundIndex >= _jingleSequence.Length)
					{
						_soundIndex = 0;
						SetState(GameState.End);
					}
					else if (_step < 0)
					{
						var handler = _controlHandlers.First(s => s.Tag == _jingleSequence[_soundIndex].Tag);
						Audio.Play(handler.SoundFile);

						_effectHandlers.Add(new EffectHandler(handler.Control));              
                        Particles.Spawn("DrumHit", handler.EllipseCenter, 0);
                        
						_step = _jingleSequence[_soundIndex].Time;
						_soundIndex++;
					}
					break;
			}


			// Walking backwards lets finished handlers be removed without skipping the next one.
			for (int i = _effectHandlers.Count - 1; i >= 0; --i)
			{
				var handler = _effectHandlers[i];
				handler.Update(gameTime);

				if (handler.Finished)
				{
					_effectHandlers.Remove(handler);
				}
			}

			base.Update(gameTime);
        }


        /// <summary>
        /// Taps count in Play, or after a wrong tap (_nextState AnimateDrumKit or End), but never
        /// during the flash or the three instruction steps. The first drum whose ellipse holds the
        /// cursor takes the tap.
        /// </summary>
        public override void HandleInput(InputController input)
		{
            if (input.IsButtonPress(MouseButton.LeftButton)) 
            {
				if(_gameState == GameState.Play ||					
					_nextState == GameState.AnimateDrumKit ||
					_nextState == GameState.End)
					{
					if(_gameState != GameState.FadeIn && 
						_gameState != GameState.ShowInstruction && 
						_gameState != GameState.FadeOut &&
						_gameState != GameState.AnimateDrumKit) 
						{

                    var point = input.CursorPosition;

                    foreach (var handler in _controlHandlers) 
                    {
                        if (handler.Clicked(point)) 
                        {
                            if (handler != null)
                            {
                                // A wrong tag plays the error sound and counts a try. Tries 1 and
                                // 2 route through the message chain back to AnimateDrumKit, and
                                // try 3 routes to End. A correct tap on the last index routes to
                                // Jingle instead.
                                if (_gameState == GameState.Play)
                                {
                                    if (_sequence[_soundIndex].Tag != handler.Tag)
                                    {
                                        Audio.Play("211_sbagliato");

										_tryCount++;
										if(_tryCount < 3) 
										{
											_nextState = GameState.AnimateDrumKit;
										}
										else
										{
											_nextState = GameState.End;
										}
										 _instructionFrame.Image = _imageNames[2];
										_instructionFrame.AdjustSizeByImage(1);
            							this.AnchorControl(_instructionFrame, 0, 0);
                           				SetState(GameState.Next);
                                    }
                                    else if (_soundIndex == _sequence.Length - 1)
                                    {
										_nextState = GameState.Jingle; 
										 _instructionFrame.Image = _imageNames[3];
										_instructionFrame.AdjustSizeByImage(1);
            							this.AnchorControl(_instructionFrame, 0, 0);
                           				SetState(GameState.Next);
                                    }

                                    // Runs after either outcome, so the cursor moves past the
                                    // tapped position.
                                    _soundIndex++;
                                }

								// Drops any animation already on this drum, so only the new
								// handler drives it.
								_effectHandlers.RemoveAll(x => x.Element == handler.Control);
                                _effectHandlers.Add(new EffectHandler(handler.Control));
                                Particles.Spawn("DrumHit", point, 0);

                                Audio.Play(handler.SoundFile); 
                            }

                            break;
                        }
                    }
                }
            }
            
			}
            base.HandleInput(input);
		}

		#endregion

		#region Inherited methods

        /// <summary>
        /// In landscape the buttons sit in the bottom-left and bottom-right corners, 4 units from
        /// the edges. In portrait width and height are swapped in the offsets, placing both buttons
        /// on the right edge, one near the bottom and one near the top.
        /// </summary>
        protected override void LayoutHUD()
		{
			var margin = 4;
			var p = 
				this.IsLandscape ?
				new Vector2(_toggleSoundsButton.Width * 0.5f + margin, GameUI.ReferenceHeight - _toggleSoundsButton.Height * 0.5f - margin) :
				new Vector2(GameUI.ReferenceWidth - _toggleSoundsButton.Height * 0.5f - margin, GameUI.ReferenceHeight - _toggleSoundsButton.Width * 0.5f - margin);
			
			p = GetAnchorFromRelative(p.X, p.Y);
                       this.AnchorControl(_toggleSoundsButton, angle: 0, anchorY: p.Y, anchorX: p.X);
			
			p = 
				this.IsLandscape ?
				new Vector2(GameUI.ReferenceWidth - _restartSequenceButton.Width * 0.5f - margin, GameUI.ReferenceHeight - _restartSequenceButton.Height * 0.5f - margin) :
				new Vector2(GameUI.ReferenceWidth - _restartSequenceButton.Height * 0.5f - margin, _restartSequenceButton.Width * 0.5f + margin);

			p = GetAnchorFromRelative(p.X, p.Y);
                       this.AnchorControl(_restartSequenceButton, angle: 0, anchorY: p.Y, anchorX: p.X);

			this.AddControlToHUD(_toggleSoundsButton);
			this.AddControlToHUD(_restartSequenceButton);

			base.LayoutHUD();
		}

        
		/// <summary>
		/// End is reached both after the jingle and after the third wrong tap, and both report
		/// success.
		/// </summary>
		protected override GoalStatus CheckGoalStatus()
		{
			if(_gameState == GameState.End) 
			{
                return GoalStatus.YouSucceeded;
			}

			return GoalStatus.ContinuePlaying;
		}


		protected override void LayoutControls()
		{
			// Runs over _elementsPosition.Length, so _elements needs at least that many entries.
			for (int i = 0; i < _elementsPosition.Length; ++i)
			{
				var button = _elements[i];
				var position = _elementsPosition[i];

                this.AnchorControl(button, _scale, position.X, position.Y);
			}
			
			this.AnchorControl(_instructionFrame, 0, 0);

			base.LayoutControls();
		}

		#endregion

		#region Support methods

		/// <summary>
		/// Assigns the state and runs its entry actions; Update then waits _nextStateDelay before
		/// checking for the next transition.
		/// </summary>
		protected virtual void SetState(GameState gameState) 
		{  
			_gameState = gameState;             

			switch (_gameState) 
			{
				case GameState.Begin:
					_nextStateDelay = 1.0f;
					break;

				case GameState.AnimateDrumKit:
     					// Flashes the whole kit for 800 ms, with the last 200 ms spent shrinking
     					// back.
     					_nextStateDelay = 1.0f;
     					Audio.Play("drums_flashBatteria");
                        foreach (var handler in _controlHandlers)
                        {
        	                _effectHandlers.Add(new EffectHandler(handler.Control, 800, 200));
                        }
					break;

                case GameState.Next:
					// Half a second before the message fades in, or 3 s when heading back to a
					// replay after a wrong tap.
					_nextStateDelay = 0.5f;
					if(_nextState == GameState.AnimateDrumKit)
					{
						_nextStateDelay = 3.0f;
					}
                    break;


				// In this state we prepare to transition between
				// ShowSequence and the Play state (the player input sequence)
				case GameState.FadeIn:
                    // Ends every running animation and disables the drum buttons while the message
                    // is up.
                    _effectHandlers.ForEach(e => e.EndEffect());

                    foreach (var handler in _controlHandlers)
                    {
                        handler.Control.IsEnabled = false;
                    }

         			_nextStateDelay = 0.5f;
					_fadeFrame.SendOut();
                    break;


				// In this state we show the instruction message.
				case GameState.ShowInstruction:
					// Plays a celebration sound with a particle burst at the frame centre when the
					// next step is Jingle, and the other sound for every other message.
					if(_nextState == GameState.Jingle)
					{
                        var frameCenter = _instructionFrame.Rectangle.Center;
                        var position = new Vector2(GameUI.ToAbsolute(frameCenter.X), GameUI.ToAbsolute(_instructionFrame.Rectangle.Center.Y));
                        Particles.Spawn("Stars6", position, 0);
                        Audio.Play("sequenze_giusta");
					}
					else
					{
      					Audio.Play("219_giusto");
					}
					_nextStateDelay = 2f;					
					_instructionFrame.IsVisible = true;
					break;

      
				// In this state we transition between the player input sequence and
				// the ShowSequence state.
				case GameState.FadeOut:
					_nextStateDelay = 0.5f;
					_instructionFrame.IsVisible = false;
					foreach (var handler in _controlHandlers) 
					{
						handler.Control.IsEnabled = true;
                    }
					_fadeFrame.SendIn();
					break;


				// In this state we let the user tap the drum kit as knowing the current
				// sequence. 
				case GameState.Play:					
					// The player's answer is checked from the first sound again.
					_soundIndex = 0;
					_rightSequence = true;
					break;


				// In this state we let the game play the whole sequence, step by step,
				// along with the animations (the particles don't blow until the sound is played)
				case GameState.ShowSequence:
					// Playback restarts from the first sound; _step keeps its leftover value.
					_soundIndex = 0;
					break;

				case GameState.Jingle:
					// With _step at zero the first jingle hit fires on the next frame.
					_step = 0.0f;
              		_soundIndex = 0;

                    // Used to spawn the firework
					_nextStateDelay = 0.2f;

					Audio.Play("214_vittoria");

					break;
			}
		}

		private void ToggleSoundsButton_Click(object sender, EventArgs e)
		{
			GameContext.Current.ToggleSound();
		}

		/// <summary>
		/// Clears messages and restarts from Begin, replaying the same sequence after the 1 s
		/// delay; _tryCount is kept.
		/// </summary>
		private void RestartSequenceButton_Click(object sender, EventArgs e)
		{
			this.Messages.Clear();
			this.SetState(GameState.Begin);
		}
		#endregion

		#region Support types

		protected enum GameState
		{
			Begin,
			AnimateDrumKit,
			ShowSequence,
			Play,
			Jingle,

			Next,
			FadeIn,
			ShowInstruction,
			FadeOut,

			End
		}

		/// <summary>
		/// One hit: Tag must equal a ControlHandler tag, and Time is the gap in seconds after it.
		/// </summary>
		protected class Sound 
		{
			public string Tag;
            public float Time;

		    public Sound(string tag, float time)
		    {
				Tag = tag;
                Time = time;
		    }
		}

		/// <summary>
		/// Animates one drum, with times in milliseconds. The default 400 ms gives a 300 ms elastic
		/// pop in white, then a 100 ms shrink in IdleColor.
		/// </summary>
		public class EffectHandler
		{
			public ButtonFrame Element;
			
			public bool Finished;
			
			public float Age;
			public float ShrinkTime;

			public EffectHandler(ButtonFrame element)
			{
				Element = element;
				Element.ImageColor = Color.White;

				// ShrinkTime is a quarter of Age: 400 * 0.25 = 100.
				Age = 400;
				ShrinkTime = Age * 0.25f;
				Finished = false;
			}

			public EffectHandler(ButtonFrame element, float effectDuration, float shrinkTime)
			{
				Element = element;
				Element.ImageColor = Color.White;
				
				Finished = false;
				Age = effectDuration;
				ShrinkTime = shrinkTime;
			}

			/// <summary>
			/// While Age is above ShrinkTime the pop gets the time left before shrinking. After
			/// that the drum turns grey and shrinks, and once Age drops below zero the effect ends.
			/// </summary>
			public void Update(GameTime gameTime)
			{
				var elapsedTime = (float)gameTime.ElapsedGameTime.TotalMilliseconds;

				Age -= elapsedTime;

				if (Age > ShrinkTime)
				{
					Element.AnimateElasticPop(1.0f, 1.1f, Age - ShrinkTime);
				}
				else
				{
					Element.ImageColor = IdleColor;
					Element.AnimateShrink(1.1f, 1.0f, ShrinkTime);
				}

				if (Age < 0)
				{
					EndEffect();
				}
			}

			/// <summary>
			/// Also called on every handler in FadeIn. Setting Finished lets the Update loop remove
			/// the handler on the next frame.
			/// </summary>
			public void EndEffect()
			{
				Age = 0.0f;
				Finished = true;

				Element.ResetAnimation();
			}
		}

		/// <summary>
		/// Pairs a drum button with its sound file, tag and elliptical hit area. The button starts
		/// disabled and grey until FadeOut enables it.
		/// </summary>
		public class ControlHandler
		{
            public string SoundFile;
			public string Tag;
			public ButtonFrame Control;
			public Vector2 EllipseCenter;
			public float EllipseH;
			public float EllipseW;

			public ControlHandler
			(
				string soundname,
				string tag,
                string image,
				Vector2 ellipseCenter,
				Vector2 size
			)
			{
				Tag = tag;
				SoundFile = soundname;
                
				Control = new ButtonFrame();
				Control.Tag = tag;
				Control.ID = soundname;
				Control.Image = image;
    			Control.IsVisible = true;
				Control.ImageColor = RootStageL01b.IdleColor;
				Control.IsEnabled = false;

				EllipseCenter = ellipseCenter;
				EllipseW = size.X;
				EllipseH = size.Y;
			}

			/// <summary>
			/// Hit-tests the point against the ellipse computed in LoadControls, not the button's
			/// current rectangle.
			/// </summary>
			public bool Clicked(Vector2 clickedPoint)
			{
				return MathCommon.IsPointInsideEllipse(clickedPoint, EllipseCenter, EllipseW, EllipseH);
			}
		}

		#endregion
	}
}
