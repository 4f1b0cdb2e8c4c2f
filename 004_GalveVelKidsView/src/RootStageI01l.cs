using System;
using System.Collections.Generic;
using System.Linq;

using Microsoft.Xna.Framework;

using GalveVel.Core;
using GalveVel.Core.Input;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using GalveVel.Core.Helpers;

using GalveVel.Kids.Logic;

namespace GalveVel.Kids.View
{
	public class RootStageI01l : PlayView
	{
		public static string GameName = "Drum";
		public static string Indexes = "0,1,2,3,4,5,6,7,8,9,10,11";
		public static Color IdleColor = new Color(180, 180, 180);

		/// <summary>
		/// A single hit in a rhythm. Tag selects the drum, and Time is the pause in seconds before
		/// the next hit.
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
		/// Drives one pop-then-shrink animation on a drum button and restores its idle look when
		/// done.
		/// </summary>
		public class EffectHandler
		{
			public ButtonFrame Element;// Element which will be animated
			public bool Finished;// Was effect finished ?
			public float Age;// Age of effect
			public float ShrinkTime;// -> How long shrink will last

			// Ctor
			public EffectHandler(ButtonFrame element)
			{
				Element = element;
				Element.ImageColor = Color.White; ;// default color
				// The default effect is 400 ms with a quarter of it, 100 ms, spent shrinking.
				Age = 400;//default effect delay
				ShrinkTime = Age * 0.25f; ;// default shrink time 
				Finished = false;
			}

			// Ctor
			public EffectHandler(ButtonFrame element, float effectDuration, float shrinkTime)
			{
				Element = element;
				Element.ImageColor = Color.White; ;// default color
				Finished = false;
				Age = effectDuration;
				ShrinkTime = shrinkTime;
			}

			public void Update(GameTime gameTime)
			{
				float elapsedTime = (float)gameTime.ElapsedGameTime.TotalMilliseconds;
				// Age is in milliseconds, while the stage's own timers are in seconds. With the
				// defaults (400 ms, shrink 100 ms) the drum pops for 300 ms, then turns grey and
				// shrinks for the last 100 ms.
				Age -= elapsedTime;
				if (Age > ShrinkTime)
					Element.AnimateElasticPop(1.0f, 1.1f, Age - ShrinkTime);
				else
				{
					Element.ImageColor = IdleColor;
					Element.AnimateShrink(1.1f, 1.0f, ShrinkTime);
				}
				if (Age < 0)
					EndEffect();
			}// End of 'Update()' method

			public void EndEffect()
			{
				Age = 0;
				Finished = true;
				Element.ResetAnimation();

			}// End of 'EndEffect()' method
		}//End of class EffectHandler


		/// <summary>
		/// One drum: its sound, tag and button, plus the ellipse used for hit testing in absolute
		/// screen coordinates.
		/// </summary>
		public class ControlHandler
		{
			public string SoundFile;
			public string Tag;
			public ButtonFrame Control;

			public Vector2 EllipseCenter;
			public float EllipseH;
			public float EllipseW;
			public ControlHandler(string soundname, string tag, string image, Vector2 ellipseCenter, Vector2 size)
			{
				Tag = tag;
		
				SoundFile = soundname;

				Control = new ButtonFrame();
				Control.Tag = tag;
				Control.ID = soundname;
				Control.Image = image;
				Control.IsVisible = true;
				Control.ImageColor = IdleColor;
				Control.IsEnabled = false;

				EllipseCenter = ellipseCenter;
				EllipseW = size.X;
				EllipseH = size.Y;
			}

			/// <summary>
			/// Hit testing uses the ellipse, not the button rectangle. HandleInput takes the first
			/// listed drum whose ellipse contains the point when two overlap.
			/// </summary>
			public bool Clicked(Vector2 clickedPoint)
			{
				return MathCommon.IsPointInsideEllipse(clickedPoint, EllipseCenter, EllipseW, EllipseH);
			}
		}

		// Positions of Elements in Control zone
		protected Vector2[] _elementsPosition;
		protected List<ButtonFrame> _elements;

		protected List<ControlHandler> _controlHandlers;
		
		protected float _scale;

		protected float _effectDuration;
		protected float _step;

		protected float _nextSound;
		protected string[] _soundsCode;
		protected int _soundIndex;
		protected Sound[] _sequence;
		protected GameState _gameState;
		protected bool _rightSequence;
		protected float _nextStateDelay;
		
		protected Button _toggleSoundsButton;
		protected Button _restartSequenceButton;

		protected int _tryCount;

		protected List<EffectHandler> _effectHandlers;

		protected Sound[] _jingleSequence;

		protected ImageFrame _instructionFrame;
		protected List<string> _imageNames;

		protected FadeFrame _fadeFrame;

		protected GameState _nextState;

		public RootStageI01l(GameDirector director)
			: base(director)
		{
			GoalDelay = 2000;

			HasNavigationButtons = false;

			_soundsCode = new string[]
			{
				"CH",
				"GO",
				"C1",
				"C2",
				"CB",
				"T1",
				"T2",
				"S1",
				"S2" 
			};

			_elements = new List<ButtonFrame>();

			_soundIndex = 0;


			_jingleSequence = new[]{
				new Sound("CH", 0.5f),
				new Sound("C2", 0.0f),
				new Sound("C1", 0.37f),
				new Sound("T1", 0.0f),
				new Sound("GO", 0.5f),
			};
			
			_controlHandlers = new List<ControlHandler>();

			_gameState = GameState.Begin;

			_nextSound = 0;
			// This is the delay before the first hit of the first showing. Later showings start
			// with whatever remains in _step.
			_step = 0.4f;
			_effectDuration = 0.2f;

			_effectHandlers = new List<EffectHandler>();
			_rightSequence = true;
			// This is the length of the opening Begin pause, in seconds.
			_nextStateDelay = 1.0f;

			_tryCount = 0;

			_nextState = GameState.ShowSequence;

			SetLevel(Flow.Current.GetNextLevel(this));
		}

		public void SetLevel(int levelIndex)
		{

			switch (levelIndex)
			{

				case 0:
					if (Randomizer.TrueOrFalse())
					{
						_sequence = new[]
						{
							new Sound("T1", 0.6f),
							new Sound("T1", 0.6f),
							new Sound("S1", 0.6f)
						};
					}
					else
					{
						_sequence = new[]{
							new Sound("T1", 0.5f),
							new Sound("C1", 0.5f),
							new Sound("GO", 0.5f),
						};
					}
					break;
				case 1:
					if (Randomizer.TrueOrFalse())
					{
						_sequence = new[]{
							new Sound("T1", 0.5f),
							new Sound("T2", 0.5f),
							new Sound("S1", 0.5f),
							new Sound("GO", 0.4f)
						};
					}
					else
					{
						_sequence = new[]
						{
							new Sound("S1", 0.4f),
							new Sound("S2", 0.4f),
							new Sound("T1", 0.5f),
							new Sound("CB", 0.4f),
						};
					}
					break;
				case 2:
					if (Randomizer.TrueOrFalse())
					{
						_sequence = new[]{
							new Sound("T1", 0.5f),
							new Sound("T1", 0.5f),
							new Sound("S1", 1.0f),
							new Sound("T1", 0.5f),
							new Sound("T1", 0.5f),
							new Sound("S1", 1.0f),
						};
					}
					else
					{
						_sequence = new[]
						{
							new Sound("S2", 0.4f),
							new Sound("T1", 0.4f),
							new Sound("T2", 0.4f),
							new Sound("S2", 0.6f),
							new Sound("C2", 1.0f),
						};
					}
					break;
				case 3:
					if (Randomizer.TrueOrFalse())
					{
						_sequence = new[]{
							new Sound("C1", 0.35f),
							new Sound("C2", 0.35f),
							new Sound("T2", 0.35f),
							new Sound("S1", 0.35f),
						};
					}
					else
					{
						_sequence = new[]
						{
							new Sound("C1", 0.35f),
							new Sound("C2", 0.35f),
							new Sound("T2", 0.35f),
							new Sound("S1", 0.35f),
							new Sound("S2", 0.35f),
						};
					}
					break;
				// Long Sequences
				case 4:
					if (Randomizer.TrueOrFalse())
					{
						_sequence = new[]{
							new Sound("T2", 0.3f),
							new Sound("T1", 0.3f),
							new Sound("S2", 0.9f),
							new Sound("T2", 0.3f),
							new Sound("T1", 0.3f),
							new Sound("S2", 0.9f),
							new Sound("GO", 0.9f),
						};
					}
					else
					{
						_sequence = new[]
						{
							new Sound("CB", 0.3f),
							new Sound("S1", 0.3f),
							new Sound("S2", 0.3f),
							new Sound("CB", 0.3f),
							new Sound("S1", 0.6f),
							new Sound("GO", 0.9f),
						};
					}
					break;
				case 5:
					if (Randomizer.TrueOrFalse())
					{
						_sequence = new[]{
							new Sound("C1", 0.33f),
							new Sound("C1", 0.33f),
							new Sound("C2", 0.33f),
							new Sound("S1", 0.33f),
							new Sound("T1", 0.33f),
							new Sound("T1", 0.33f),
							new Sound("T2", 0.33f),
							new Sound("S1", 0.33f),
						};
					}
					else
					{
						_sequence = new[]
						{
							new Sound("T1", 0.33f),
							new Sound("T1", 0.33f),
							new Sound("S1", 0.33f),
							new Sound("T1", 0.33f),
							new Sound("T1", 0.33f),
							new Sound("S1", 0.33f),
							new Sound("S1", 0.33f),
							new Sound("T1", 0.33f),
							new Sound("T1", 0.33f),
							new Sound("T1", 0.33f),
						};
					}
					break;

				// Easy Repetition
				case 6:
					_sequence = new[]{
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
				//Final Worst Case
				default:
					// Levels past 6 get ten random hits drawn from _soundsCode at a steady 0.4 s.
					// _soundsCode must list only tags that have a drum.
					_sequence = new Sound[10];

					for (int i = 0; i < 10; i++)
					{
						_sequence[i] = new Sound(Randomizer.RandomObject(_soundsCode), 0.4f);
					}
					break;
			}
		}

		// Initialize the view
		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			BackgroundMusic = "main_theme_circus";
			BackgroundImage = "Chapters/CompilationA/Backgrounds/back_stars";


			Localization.SetContext("PIANO.21");

			// Base initialization
			base.Initialize(controllingPlayer, settings);
		}

		// Load game controls
		public override void LoadControls()
		{

			// Index i here pairs with the i-th ControlHandler added below and with _elements[i] in
			// LayoutControls. The nine entries must stay in the same order.
			_elementsPosition = new[]
			{
				new Vector2( 144.16f,  -119.16f),
				new Vector2(337.50f, -75.00f),
				new Vector2(-205.09f, -141.67f),
				new Vector2(-303.33f, 31.67f),
				new Vector2(-91.54f, -178.15f),
				new Vector2(-265.00f, 201.85f),
				new Vector2(-94.07f, 61.48f),
				new Vector2(34.90f, 223.24f),
				new Vector2(240.55f, 135.91f),
			};

			// The ellipse centre is the drum's anchor converted to absolute coordinates plus a
			// per-drum offset. Offset and size are scaled by _displayScaleFactor, so hit areas
			// follow the screen size.
			_controlHandlers.Add(new ControlHandler(
				"drums_chimes",
				"CH",
				"chimes",
				new Vector2(2.4f,-10.0f)*_displayScaleFactor+ GetAbsoluteFromAnchor(_elementsPosition[0]),
				new Vector2(115.0f,152.0f)*_displayScaleFactor
				));

			_controlHandlers.Add(new ControlHandler(
				"drums_gong",
				"GO",
				"gong",
				new Vector2(45.0f,4.50f)*_displayScaleFactor+ GetAbsoluteFromAnchor(_elementsPosition[1]),
				new Vector2(40.0f,246.0f)*_displayScaleFactor
				));

			_controlHandlers.Add(new ControlHandler(
				"drums_piatto1",
				"C1",
				"piatto1",
				new Vector2(-25.0f,-4.0f)*_displayScaleFactor+ GetAbsoluteFromAnchor(_elementsPosition[2]),
				new Vector2(135.0f,135.0f)*_displayScaleFactor
				));

			_controlHandlers.Add(new ControlHandler(
				"drums_piatto0",
				"C2",
				"piatto0",
				new Vector2(-25.5f,-21.0f)*_displayScaleFactor+ GetAbsoluteFromAnchor(_elementsPosition[3]),
				new Vector2(90.0f,90.0f)*_displayScaleFactor
				));

			_controlHandlers.Add(new ControlHandler(
				"drums_cowbell",
				"CB",
				"cowbell",
				new Vector2(40.0f, -5.0f)*_displayScaleFactor + GetAbsoluteFromAnchor(_elementsPosition[4]),
				new Vector2(58f, 165f)*_displayScaleFactor
				));

			_controlHandlers.Add(new ControlHandler(
				"drums_tamburo0",
				"T1",
				"tamburo0",
				new Vector2(0.0f,  0.0f)*_displayScaleFactor + GetAbsoluteFromAnchor(_elementsPosition[5]),
				new Vector2(115.0f,115.0f)*_displayScaleFactor
				));

			_controlHandlers.Add(new ControlHandler(
				"drums_tamburo1",
				"T2",
				"tamburo1",
				new Vector2(0.0f,  0.0f)*_displayScaleFactor + GetAbsoluteFromAnchor(_elementsPosition[6]),
				new Vector2(100.0f,100.0f)*_displayScaleFactor
				));

			_controlHandlers.Add(new ControlHandler(
				"drums_tamburo2",
				"S1",
				"tamburo2",
				new Vector2(5.0f,  -4.0f)*_displayScaleFactor + GetAbsoluteFromAnchor(_elementsPosition[7]),
				new Vector2(100.0f,100.0f)*_displayScaleFactor
				));

			_controlHandlers.Add(new ControlHandler(
				"drums_tamburo3",
				"S2",
				"tamburo3",
				new Vector2(0.0f,   -18.0f)*_displayScaleFactor + GetAbsoluteFromAnchor(_elementsPosition[8]),
				new Vector2(120.0f,120.0f)*_displayScaleFactor
				));
				
			// Set all elements
			for (int i = 0; i < _controlHandlers.Count; i++)
			{
				_elements.Add(_controlHandlers[i].Control);
				UI.Controls.Add(_controlHandlers[i].Control);
			}
			
			

			_scale = 0.898f;


			// Prepare the sound button
			_toggleSoundsButton = new PushingButton();
			_toggleSoundsButton.ID = "ToggleSoundsButton";
			_toggleSoundsButton.Width = 200;
			_toggleSoundsButton.Height = 80;
			_toggleSoundsButton.FontScale = 1;
			_toggleSoundsButton.Image = "button_audioOFF,button_audioON";
			_toggleSoundsButton.ClickSound = "click1";
			_toggleSoundsButton.IsToggler = true;
			_toggleSoundsButton.AdjustSizeByImage(0.6f);
			_toggleSoundsButton.Click += ToggleSoundsButton_Click;


			
			UI.Controls.Add(_toggleSoundsButton);

			_restartSequenceButton = new PushingButton();
			_restartSequenceButton.ID = "RestartSequenceButton";
			_restartSequenceButton.Width = 200;
			_restartSequenceButton.Height = 80;
			_restartSequenceButton.FontScale = 1;
			_restartSequenceButton.Image = "button_redo";
			_restartSequenceButton.ClickSound = "click1";
			_restartSequenceButton.AdjustSizeByImage(0.6f);
			_restartSequenceButton.Click += RestartSequenceButton_Click;

			UI.Controls.Add(_restartSequenceButton);

			_fadeFrame = new FadeFrame();
			_fadeFrame.ID = "FadeFrame";
			_fadeFrame.UpperThreshold = 0.0f;
			// UpperThreshold is assigned twice, and only the 0.8 value takes effect.
			_fadeFrame.UpperThreshold = 0.8f;
			_fadeFrame.Duration = 300;

			UI.Controls.Add(_fadeFrame);


			// Setup instruction frame

			_imageNames = new List<string>{
				{"sequence_show"},
				{"sequence_playDrum"},
				{"sequence_wrong"},
				{"sequence_ok"}
			};

			_instructionFrame = new ImageFrame();
			_instructionFrame.ID = "InstructionFrame";
			_instructionFrame.IsVisible = false;

			UI.Controls.Add(_instructionFrame);

			// Base load of controls
			base.LoadControls();
		}

		// Update the view state
		public override void Update(GameTime gameTime)
		{
			var totalSeconds = gameTime.TotalGameTime.TotalSeconds;

			float elapsedTime = (float)gameTime.ElapsedGameTime.TotalSeconds;

			_nextStateDelay -= elapsedTime;

			switch (_gameState)
			{
				// Transition flow: Begin (1 s), then AnimateDrumKit (1 s), then Next, FadeIn (0.5
				// s), ShowInstruction (2 s) and FadeOut (0.5 s), and finally the state stored in
				// _nextState.
				case GameState.Begin:
					if (_nextStateDelay < 0)
						SetState(GameState.AnimateDrumKit);
					break;

				case GameState.AnimateDrumKit:
					if (_nextStateDelay < 0)
					{
						// _nextState has to be set before entering Next, because FadeOut jumps to
						// it and SetState inspects it.
						_nextState = GameState.ShowSequence;

						_instructionFrame.Image = _imageNames[0];
						_instructionFrame.AdjustSizeByImage(scale: 1.0f);
						AnchorControl(_instructionFrame, 0, 0);
						SetState(GameState.Next);
					}
					break;


				case GameState.Next:

					if (_nextStateDelay < 0)
						SetState(GameState.FadeIn);
					break;

				case GameState.FadeIn:

					if (_nextStateDelay < 0)
						SetState(GameState.ShowInstruction);
					break;

				case GameState.ShowInstruction:

					if (_nextStateDelay < 0)
						SetState(GameState.FadeOut);
					break;


				case GameState.FadeOut:
					if (_nextStateDelay < 0)
						SetState(_nextState);

					break;

				case GameState.ShowSequence:

					// _step counts down in seconds. A Sound's Time is the gap after that hit
					// before the next one. A level of 0.5, 0.5, 0.5 plays its hits 0.5 s apart,
					// and the last gap only delays the switch to Play.
					_step -= elapsedTime;

					// When the index reaches the end, the last hit's Time has not been waited for,
					// so the instruction sequence starts right after the last hit.
					if (_soundIndex >= _sequence.Length)
					{
						_soundIndex = 0;
						_instructionFrame.Image = _imageNames[1];
						_instructionFrame.AdjustSizeByImage(scale: 1.0f);

						AnchorControl(_instructionFrame, 0, 0);

						_nextState = GameState.Play;

						SetState(GameState.Next);
					}
					else if (_step < 0)
					{


						// First() throws if no drum has this tag, so every tag in _sequence and
						// _jingleSequence must be one of the nine tags registered in LoadControls.
						var handler = _controlHandlers.First(s => s.Tag == _sequence[_soundIndex].Tag);

						Audio.Play(handler.SoundFile);
						_effectHandlers.Add(new EffectHandler(handler.Control));
						Particles.Spawn("DrumHit", handler.EllipseCenter);
						// In the jingle, a Time of 0 makes the next hit play on the following
						// frame, so C2 and C1 sound almost together.
						_step = _sequence[_soundIndex].Time;
						_soundIndex++;
					}
					break;

				case GameState.Jingle:

					_step -= elapsedTime;

					// The jingle reuses _nextStateDelay as a firework timer. Every 0.2 s it fires
					// three bursts at random points at least 50 px inside the viewport.
					if (_nextStateDelay < 0)
					{
						for (int i = 0; i < 3; i++)
						{
							Vector2 pos = new Vector2(
								Randomizer.RandomFloat(50, GameContext.Current.Viewport.Width - 50)
								, Randomizer.RandomFloat(50, GameContext.Current.Viewport.Height - 50)
								);

							Particles.Spawn("FireworkExplosion1", pos);
						}

						_nextStateDelay = 0.2f;
					}
					// The jingle ends as soon as its last hit is played. End is entered without
					// waiting out that hit's Time.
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
						Particles.Spawn("DrumHit", handler.EllipseCenter);

						_step = _jingleSequence[_soundIndex].Time;
						_soundIndex++;
					}

					break;


			}


			// The loop runs backwards so that removing a finished handler does not skip the next
			// one.
			for (int i = _effectHandlers.Count - 1; i >= 0; i--)
			{
				var handler = _effectHandlers[i];
				handler.Update(gameTime);
				if (handler.Finished)
					_effectHandlers.Remove(handler);
			}
			// Update the view
			base.Update(gameTime);
		}

		// Handle input
		public override void HandleInput(InputController input)
		{
			// Handle input here
			if (input.IsButtonPress(MouseButton.Left))
			{
				// Taps are accepted during Play, and also while a hint or retry is pending
				// (_nextState is AnimateDrumKit or End). The inner check still blocks the fade,
				// instruction and kit-flash phases. That pending window lets the child strike
				// drums freely, but only taps in Play are scored.
				if (_gameState == GameState.Play || _nextState == GameState.AnimateDrumKit || _nextState == GameState.End)
				{
					if (_gameState != GameState.FadeIn
						&& _gameState != GameState.ShowInstruction
						&& _gameState != GameState.FadeOut
						&& _gameState != GameState.AnimateDrumKit)
					{
						var clickPos = input.CursorPosition;


						foreach (var handler in _controlHandlers)
						{
							if (handler.Clicked(clickPos))
							{



								if (_gameState == GameState.Play)
								{
									// Taps are compared against the same _sequence that was shown,
									// at position _soundIndex. SetState(Play) resets _soundIndex
									// to 0, so every attempt starts at the first hit.
									if (_sequence[_soundIndex].Tag != handler.Tag)
									{
										Audio.Play("211_sbagliato");
										// The first and second wrong taps send the child back to
										// AnimateDrumKit, which replays the kit flash and then the
										// rhythm. The third wrong tap goes to End.
										_tryCount++;

										if (_tryCount < 3)
										{
											_nextState = GameState.AnimateDrumKit;
										}
										else
										{
											_nextState = GameState.End;
										}

										_instructionFrame.Image = _imageNames[2];
										_instructionFrame.AdjustSizeByImage(scale: 1.0f);
										AnchorControl(_instructionFrame, 0, 0);

										SetState(GameState.Next);
									}
									else if (_soundIndex == _sequence.Length - 1)
									{
										_nextState = GameState.Jingle;

										_instructionFrame.Image = _imageNames[3];
										_instructionFrame.AdjustSizeByImage(scale: 1.0f);
										AnchorControl(_instructionFrame, 0, 0);

										SetState(GameState.Next);
									}

									// The index advances after wrong taps too. Any later Play
									// phase starts from 0 again through SetState(Play).
									_soundIndex++;
								}


								_effectHandlers.RemoveAll(x => x.Element == handler.Control);
								_effectHandlers.Add(new EffectHandler(handler.Control));
								Particles.Spawn("DrumHit", clickPos);
								Audio.Play(handler.SoundFile);

								// Tapping any drum replaces that drum's running effect, so each
								// drum has at most one pop animation at a time.
								break;
							}
						}

					}

				}
			}


			// Base input handling
			base.HandleInput(input);
		}

		// Layout HUD
		protected override void LayoutHUD()
		{
			float margin = 4;

			// In portrait the button's height and width are swapped in the margin maths, as if the
			// button is turned.
			Vector2 pos = IsLandscape
				? new Vector2(_toggleSoundsButton.Width * 0.5f + margin, GameUI.ReferenceHeight - _toggleSoundsButton.Height * 0.5f - margin)
				: new Vector2(GameUI.ReferenceWidth - _toggleSoundsButton.Height * 0.5f - margin, GameUI.ReferenceHeight - _toggleSoundsButton.Width * 0.5f - margin);

			pos = GetAnchorFromRelative(pos.X, pos.Y);
			AnchorControl(_toggleSoundsButton, null, null, 0, pos.X, pos.Y);

			pos = IsLandscape
				? new Vector2(GameUI.ReferenceWidth - _restartSequenceButton.Width * 0.5f - margin, GameUI.ReferenceHeight - _restartSequenceButton.Height * 0.5f - margin)
				: new Vector2(GameUI.ReferenceWidth - _restartSequenceButton.Height * 0.5f - margin, _restartSequenceButton.Width * 0.5f + margin);

			pos = GetAnchorFromRelative(pos.X, pos.Y);
			AnchorControl(_restartSequenceButton, null, null, 0, pos.X, pos.Y);

			// Add controls to HUD
			AddControlToHUD(_toggleSoundsButton);
			AddControlToHUD(_restartSequenceButton);

			// Default Concentration HUD layout
			base.LayoutHUD();
		}

		// Check here is game indicator have already completed the proper goals for a perfect play
		// Return true to say yes game completed its goals, false otherwise
		// This method is called automatically by the game flow 
		protected override GoalStatus CheckGoalStatus()
		{
			// End is reached either after the jingle or after the third wrong tap. Either way it
			// reports Complete.
			if (_gameState == GameState.End)
				return GoalStatus.Complete;
			return GoalStatus.Incomplete;
		}

		// Place control on the view's surface according to your prefered logic
		protected override void LayoutControls()
		{
			// This loop walks _elementsPosition, so _elements must have at least as many entries,
			// in the same order.
			for (int i = 0; i < _elementsPosition.Length; i++)
			{
				ButtonFrame element = _elements[i];
				Vector2 pos = _elementsPosition[i];

				AnchorControl(element, _scale, pos.X, pos.Y);
			}

			AnchorControl(_instructionFrame, 0, 0);

			// Step down with the default redering of the controls in the view's surface
			base.LayoutControls();
		}


		protected virtual void SetState(GameState gameState)
		{
			_gameState = gameState;

			switch (_gameState)
			{
				case GameState.Begin:
					_nextStateDelay = 1.0f;
					break;

				case GameState.AnimateDrumKit:
					_nextStateDelay = 1.0f;
					Audio.Play("drums_flashBatteria");
					foreach (var c in _controlHandlers)
					{
						_effectHandlers.Add(new EffectHandler(c.Control, 800, 200));
					}

					break;


				case GameState.Next:
					_nextStateDelay = 0.5f;
					// Before a retry the wait is 3 s instead of 0.5 s, which leaves time for the
					// wrong sound and hint.
					if (_nextState == GameState.AnimateDrumKit)
					{
						_nextStateDelay = 3.0f;
					}
					break;


				case GameState.FadeIn:
					// Instruction will be displayed, end current effects 
					_effectHandlers.ForEach(e => e.EndEffect());

					//Disable buttons
					foreach (var c in _controlHandlers)
						c.Control.IsEnabled = false;

					_nextStateDelay = 0.5f;
					_fadeFrame.SendOut();
					break;

				case GameState.ShowInstruction:

					// Only the success path (next state Jingle) gets stars and the success sound.
					if (_nextState == GameState.Jingle)
					{
						var r = _instructionFrame.Rectangle;
						Vector2 p = new Vector2(GameUI.ToAbsolute(r.Center.X), GameUI.ToAbsolute(_instructionFrame.Rectangle.Center.Y));
						Particles.Spawn("Stars6", p);
						Audio.Play("sequenze_giusta");
					}
					else
						Audio.Play("219_giusto");

					_nextStateDelay = 2.0f;
					_instructionFrame.IsVisible = true;

					break;

				case GameState.FadeOut:
					_nextStateDelay = 0.5f;
					_instructionFrame.IsVisible = false;
					// Enable buttons again
					foreach (var c in _controlHandlers)
						c.Control.IsEnabled = true;

					_fadeFrame.SendIn();
					break;

				// Each new attempt starts matching from the first hit.
				case GameState.Play:
					_soundIndex = 0;
					_rightSequence = true;
					break;

				case GameState.ShowSequence:
					_soundIndex = 0;
					break;

				case GameState.Jingle:
					// With _step at 0, the first jingle hit plays on the next frame.
					_step = 0.0f;
					_soundIndex = 0;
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
		/// Restart re-enters Begin and runs the full kit flash and instruction path. _nextState and
		/// _tryCount keep their values.
		/// </summary>
		private void RestartSequenceButton_Click(object sender, EventArgs e)
		{
			Messages.Clear();
			SetState(GameState.Begin);
		}
	}
}
