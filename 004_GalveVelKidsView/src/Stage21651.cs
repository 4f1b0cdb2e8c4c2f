/*
 * Runs a timed shape-matching game in which up to six rabbits spring up carrying shape tiles, and
 * the player taps the tiles showing the round's target shape. Update lowers one shared countdown
 * every frame and advances a GameState machine through SetState, which runs each state's setup on
 * entry. That setup picks an unused target shape, draws how many matches are needed, raises a
 * random subset of rabbits and seeds target tiles among them. Letter_Click counts correct taps
 * toward both the round and stage totals. After three stages End sets _finished, which
 * CheckGoalStatus reports as success.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Microsoft.Xna.Framework;

using GalveVel.Core;
using GalveVel.Core.Helpers;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using GalveVel.Kids.Logic;

namespace GalveVel.Kids.View
{
	public class RootStage2165 : RootStage216
	{
		/// <summary>
		/// Current phase; change it only through SetState so that the entry actions run.
		/// </summary>
		protected GameState _gameState;

		protected bool _finished;

		/// <summary>
		/// Shared countdown that Update lowers in every state; SetState reloads it when entering
		/// the states that wait on it.
		/// </summary>
		protected float _nextEventTime;

		/// <summary>
		/// Per-slot flag showing whether that slot's rabbit rose this round, so Raising and Hiding
		/// can ignore slots that stayed down.
		/// </summary>
		protected RaisingRabbit[] _raising;

		protected int _lettersCount;

		/// <summary>
		/// _totalMatched/_totalToMatch track the stage goal, which can span several raise-and-hide
		/// rounds; _stageMatched/_stageToMatch track a single round.
		/// </summary>
		protected int _totalMatched;

		protected int _totalToMatch;

		protected int _stageMatched;

		protected int _stageToMatch;

		/// <summary>
		/// _currStage is incremented on each PrepareNewPhase entry, so End follows the third
		/// stage's met goal.
		/// </summary>
		protected int _totalStages;

		protected int _currStage;

		protected List<string> _playedSymbols;

		protected string[] _shapeSprites;

		protected ImageFrame[] _hats;

		protected ImageFrame _board;

		protected ImageFrame _rabbit;

		protected SpringUpFrame[] _rabbits;

		protected Button[] _letters;

		protected ImageFrame _symbol;

		protected Label _score;

		/// <summary>
		/// Distance a tile is shifted from its rest position while its rabbit is down; AnchorSymbol
		/// scales this to zero as the rabbit rises.
		/// </summary>
		protected float _letterOffset = 150f;

		protected Vector2[] _lettersPos;

		protected float _scale;

		public RootStage2165(GameDirector director)
			: base(director)
		{
			_currStage = 0;
			_totalStages = 3;
			_finished = false;
			_letters = new Button[6];
			_hats = new ImageFrame[6];
			_rabbits = new SpringUpFrame[6];
			_playedSymbols = new List<string>();
			_nextEventTime = 2.5f;
			_gameState = GameState.Begin;
			_raising = new RaisingRabbit[6];
			for (int i = 0; i < _raising.Length; i++)
			{
				_raising[i] = new RaisingRabbit();
			}
			
			// These thirteen names serve both as the target pool and as decoy shapes for
			// non-target tiles.
			_shapeSprites = new string[]
			{
				"21651_ottagono",
				"21651_piramide",
				"21651_quadrato",
				"21651_rombo",
				"21651_stella",
				"21651_triangolo",
				"21651_rettangolo",
				"21651_cubo",
				"21651_cilindro",
				"21651_parallelepipedo",
				"21651_cono",
				"21651_cerchio",
				"21651_esagono"
			};
		}

		public override void LoadControls()
		{
			_board = new ImageFrame() { ID = "robotBoard" };

			this.UI.Controls.Add(_board);

			_symbol = new ImageFrame() { ID = "letter" };

			this.UI.Controls.Add(_symbol);

			// Slots run from 5 down to 0, and each adds its rabbit, letter button and hat to
			// UI.Controls in that order; the arrays are indexed by slot, so the reverse loop still
			// keeps them aligned.
			for (int i = 5; i >= 0; i--)
			{
				var rabbit = new SpringUpFrame() { ID = "rabbit" + i };

				_rabbits[i] = rabbit;

				this.UI.Controls.Add(rabbit);

				var letter = new Button() { ID = "letter" + i };

				letter.Click += new EventHandler<EventArgs>(Letter_Click);

				_letters[i] = letter;

				this.UI.Controls.Add(letter);

				var hat = new ImageFrame() { ID = "hat" + i };

				_hats[i] = hat;

				this.UI.Controls.Add(hat);
			}

			_rabbit = new ImageFrame() { ID = "The Fucking Boss" };

			this.UI.Controls.Add(_rabbit);

			_score = new Label() { ID = "score" };

			this.UI.Controls.Add(_score);

			base.LoadControls();
		}

		public override void Update(GameTime gameTime)
		{
			float elapsedSeconds = (float)gameTime.ElapsedGameTime.TotalSeconds;

			_nextEventTime -= elapsedSeconds;

			switch (_gameState)
			{
				case GameState.Begin:
					if (_nextEventTime < 0)
					{
						SetState(GameState.PrepareNewPhase);
					}
					break;
				case GameState.PrepareNewPhase:
					if (_nextEventTime < 0)
					{
						SetState(GameState.SetNewPhase);
					}
					break;
				case GameState.SetNewPhase:
					if (_nextEventTime < 0)
					{
						SetState(GameState.SetHowMany);
					}
					break;
				case GameState.SetHowMany:
					if (_nextEventTime < 0)
					{
						SetState(GameState.Raising);
					}
					break;
				// Raising has no timer: it waits until every flagged rabbit reports IsOpened,
				// re-anchoring each tile so it follows its rabbit up.
				case GameState.Raising:

					_score.Text = _totalMatched + "/" + _totalToMatch;

					bool areAllRabbitsUp = true;

					for (int i = 0; i < _rabbits.Length; i++)
					{
						AnchorSymbol(i);

						if(!_rabbits[i].IsOpened && _raising[i].toRaise)
							areAllRabbitsUp = false;
					}

					if (areAllRabbitsUp)
						SetState(GameState.WaitingShown);

					break;
				case GameState.WaitingShown:

					_score.Text = _totalMatched + "/" + _totalToMatch;

					// Once the round's targets or the stage goal are all tapped, the remaining
					// wait is capped at 0.4 s; taking the minimum each frame lets it keep counting
					// down instead of resetting.
					if (_stageMatched == _stageToMatch || _totalToMatch == _totalMatched)
						_nextEventTime = Math.Min(_nextEventTime, 0.4f);

					if (_nextEventTime < 0)
					{
						SetState(GameState.Hiding);
					}
					break;
				case GameState.Hiding:

					bool areAllRabbitsClosed = true;

					for (int i = 0; i < _rabbits.Length; i++)
					{
						AnchorSymbol(i);

						if (!_rabbits[i].IsClosed && _raising[i].toRaise)
							areAllRabbitsClosed = false;
					}

					if (areAllRabbitsClosed)
						SetState(GameState.WaitingHidden);

					break;
				case GameState.WaitingHidden:
					if (_nextEventTime < 0)
					{
						Particles.RemoveAll();

						// A met stage goal leads to the next stage, or to End after the third;
						// otherwise a new round raises rabbits toward the same goal and running
						// total.
						if (_totalToMatch == _totalMatched)
						{
							if (_currStage == _totalStages)
								SetState(GameState.End);
							else
								SetState(GameState.PrepareNewPhase);
						}
						else
							SetState(GameState.Raising);
					}
					break;
				case GameState.End:
					if (_nextEventTime < 0)
					{
						_finished = true;
					}
					break;
				default:
					break;
			}

			base.Update(gameTime);
		}

		protected override void LayoutControls()
		{
			// _scale is overwritten here, so all layout in this class uses 0.79 whatever was
			// assigned earlier.
			_scale = 0.79f;

			_score.FontScale = 1.7f * _fontScaleFactor;
			_score.FontColor = Color.Black;
			_score.Text = GameContext.Current.Dictionary.GetResource<String>("HelloMessage");
			this.AnchorControl<Label>(_score, "", _scale, 0.117f, 95, 87, "");

			this.AnchorControl<ImageFrame>(_board, "",  _scale, 0f, -76f, 200f, "21651_caneCartello");
			this.AnchorControl<ImageFrame>(_rabbit, "", _scale, 0f, 209f, 140f, "21651_robotCartello");

			this.AnchorControl<ImageFrame>(_hats[0], "", _scale, 0f, -309, -116, "21651_base", true, (c) => { c.IsFlipped = true; });
			this.AnchorControl<ImageFrame>(_hats[1], "", _scale, 0f, 1, -131, "21651_base");
			this.AnchorControl<ImageFrame>(_hats[2], "", _scale, 0f, 316, -95, "21651_base");
			this.AnchorControl<ImageFrame>(_hats[3], "", _scale, 0f, 150, -24, "21651_base", true, (c) => { c.IsFlipped = true; });
			this.AnchorControl<ImageFrame>(_hats[4], "", _scale, 0f, -150, 37.5f, "21651_base");
			this.AnchorControl<ImageFrame>(_hats[5], "", _scale, 0f, -323, 143f, "21651_base");

			this.AnchorControl<SpringUpFrame>(_rabbits[0], "", _scale, 0f, -310, -229.5f, "21651_testa", true, (c) => { c.IsFlipped = true; });
			this.AnchorControl<SpringUpFrame>(_rabbits[1], "", _scale, 0f, -3, -241f, "21651_testa", true, (c) => { c.IsFlipped = false; });
			this.AnchorControl<SpringUpFrame>(_rabbits[2], "", _scale, 0f, 314.5f, -207f, "21651_testa", true, (c) => { c.IsFlipped = true; });
			this.AnchorControl<SpringUpFrame>(_rabbits[3], "", _scale, 0f, 150, -136, "21651_testa", true, (c) => { c.IsFlipped = false; });
			this.AnchorControl<SpringUpFrame>(_rabbits[4], "", _scale, 0f, -152, -75, "21651_testa", true, (c) => { c.IsFlipped = false; });
			this.AnchorControl<SpringUpFrame>(_rabbits[5], "", _scale, 0f, -323, 32, "21651_testa", true, (c) => { c.IsFlipped = false; });
			
			_lettersPos = new Vector2[]{
                new Vector2(-306, -267), new Vector2(-9.5f, -278), new Vector2(322f, -243), new Vector2(146f, -173), new Vector2(-158, -111), new Vector2(-329, -7)
            };

			for (int i = 0; i < _letters.Length; i++)
			{
				_letters[i].Width = 80;
				_letters[i].Height = 80;
				_letters[i].ImageColor = Color.White;
				_letters[i].Width = 70;
				_letters[i].Height = 70;

				this.AnchorControl<Button>(_letters[i], "", _scale, 0f, _lettersPos[i].X, _lettersPos[i].Y + _letterOffset, "");
			}

			this.Audio.Play("219_sipario");
			
			base.LayoutControls();
		}
		
		protected override GoalStatus CheckGoalStatus()
		{
			if (_finished)
				return GoalStatus.YouSucceeded;
			else
				return base.CheckGoalStatus();
		}
		
		/// <summary>
		/// Maps the rabbit's TransitionPosition to how far its tile has risen, ignoring the first
		/// 0.25 of the motion. At 0.25 or below the factor is 0 and the tile sits the full 150
		/// away. At 0.625 the factor is (0.625-0.25)/0.75 = 0.5, leaving 75. At 1 the tile rests at
		/// _lettersPos.
		/// </summary>
		private void AnchorSymbol(int idx)
		{
			float endOffset = 0.25f;

			float offsetFactor = Math.Max(0, (_rabbits[idx].TransitionPosition - endOffset) / (1f - endOffset));
			
			this.AnchorControl<Button>(_letters[idx], _letters[idx].Tag, 0.3f, 0f, _lettersPos[idx].X, _lettersPos[idx].Y + _letterOffset * (1f - offsetFactor), "");
		}

		/// <summary>
		/// Entry actions run only on a real change of state; requesting the current state does
		/// nothing, so its timers and counters are not reset again.
		/// </summary>
		private void SetState(GameState gameState)
		{
			if (_gameState == gameState)
				return;

			_gameState = gameState;

			switch (_gameState)
			{
				case GameState.Begin:
					break;
				case GameState.PrepareNewPhase:
					{
						_symbol.IsVisible = false;
						_score.Text = "";
						_nextEventTime = 2f;
						// Because the increment happens here, the first stage is 1 and _currStage
						// equals _totalStages during the last stage.
						_currStage++;
					}
					break;
				case GameState.SetNewPhase:
					{
						_score.Text = "";
						
						foreach (var rabbit in _rabbits)
						{
							rabbit.Speed = Randomizer.RandomFloat(1.5f, 4f);
						}

						var symbolSprite = Randomizer.RandomObject(_shapeSprites);

						// Redraws until the shape was not used in an earlier stage; with 13
						// sprites and three stages, an unused one always remains.
						while (_playedSymbols.Contains(symbolSprite))
						{
							symbolSprite = Randomizer.RandomObject(_shapeSprites);
						}

						_playedSymbols.Add(symbolSprite);

						var symbol = this.AnchorControl<ImageFrame>(_symbol, symbolSprite, 0.7f, 0f, 0f, 233f, symbolSprite);
						symbol.IsVisible = true;

						_nextEventTime = 2.5f;

						this.Audio.Play("216_nuovaShape");
					}
					break;
				case GameState.SetHowMany:
					{
						this.Audio.Play("216_quantita");

						_totalToMatch = Randomizer.RandomInt(2, 10);
						_totalMatched = 0;

						_score.Text = " X" + _totalToMatch + " ";
						_nextEventTime = 2.5f;

						this.AnchorControl<Label>(_score, "", _scale, 0.117f, 95, 87, "");
					}
					break;
				case GameState.Raising:
					{
						foreach(var letter in _letters)
                            letter.IsVisible = true;

						_stageMatched = 0;

						this.Audio.Play("216_shape");

						// Each slot rises on a coin flip, and then one random slot is forced on so
						// that at least one rabbit rises.
						bool[] raising = new bool[6];

						for (int i = 0; i < 6; i++)
						{
							raising[i] = Randomizer.TrueOrFalse();
						}

						raising[Randomizer.RandomInt(0, raising.Length - 1)] = true;

						var lettersIdx = new List<int>();

						for (int i = 0; i < _raising.Length; i++)
						{
							_raising[i].toRaise = raising[i];

							_letters[i].Tag = Randomizer.RandomObject(_shapeSprites);
							_letters[i].Image = _letters[i].Tag;
							_letters[i].IsVisible = raising[i];

							if (raising[i])
							{
								Particles.Spawn("Petard", (_hats[i].Rectangle.Center - new Vector2(0f, 50)).ToAbsolute(), 0f);

								lettersIdx.Add(i);
								_rabbits[i].SendIn();
							}
						}

						_lettersCount = lettersIdx.Count;

						// Squaring a draw between 0 and 1 pushes it lower, so rounds lean toward
						// few targets: a draw of 0.5 gives 0.25, and with 4 raised tiles
						// Ceiling(0.25*4) = 1 target.
						float maxRandomOffset = Randomizer.RandomFloat(0f, 1f);

						maxRandomOffset = (float)Math.Pow(maxRandomOffset, 2.0);

						_stageToMatch = (int)Math.Ceiling(maxRandomOffset * _lettersCount);

						// Each pick is removed from lettersIdx, so no tile is made a target twice.
						for (int i = 0; i < _stageToMatch; i++)
						{
							var idx = lettersIdx[Randomizer.RandomInt(0, lettersIdx.Count - 1)];
							lettersIdx.Remove(idx);

							_letters[idx].Image = _symbol.Image;
							_letters[idx].Tag = _symbol.Tag;
						}
					}
					break;
				case GameState.WaitingShown:
					{
						_nextEventTime = 5f;
					}
					break;
				case GameState.Hiding:
					{
						// All rabbits are sent out, including those that stayed down, but Hiding
						// waits only on the flagged ones.
						foreach (var rabbit in _rabbits)
						{
							rabbit.SendOut();
						}
					}
					break;
				case GameState.WaitingHidden:
					{
						foreach (var letter in _letters)
                            letter.IsVisible = false;

						if (_totalMatched == _totalToMatch)
						{
							Particles.Spawn("Closure1", GameUI.Location(ViewLocation.CenterMiddle).ToAbsolute(), 0f);
							this.Audio.Play("216_completato");
						}

						_nextEventTime = 2f;
					}
					break;
				case GameState.End:
					{
						_score.Text = GameContext.Current.Dictionary.GetResource<String>("HelloMessage");

						this.AnchorControl<Label>(_score, "", _scale, 0.117f, 95, 87, "");

						_symbol.Image = "";

						this.Audio.Play("216_vittoria");

						_nextEventTime = 2f;
					}
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Taps on an untagged tile are ignored, and so are all taps once the stage goal is
		/// reached. A correct tap hides the tile so it cannot count twice, while a wrong tap only
		/// plays a sound.
		/// </summary>
		private void Letter_Click(Object sender, EventArgs e)
		{
			var letter = sender as Button;

			if (String.IsNullOrEmpty(letter.Tag))
				return;

			if (_totalMatched < _totalToMatch)
			{
				if (letter.Tag == _symbol.Tag)
				{
					this.Audio.Play("216_giusto");

					Particles.Spawn("CircleStars1", letter.Rectangle.Center.ToAbsolute(), 0f);

					_totalMatched++;
					_stageMatched++;

					letter.IsVisible = false;
				}
				else
				{
					this.Audio.Play("216_sbagliato");
				}
			}
		}

		protected class RaisingRabbit
		{
			public bool toRaise;
		}

		/// <summary>
		/// Transitions follow SetState calls, not declaration order; at run time Hiding comes
		/// before WaitingHidden.
		/// </summary>
		protected enum GameState
		{
			Begin,
			PrepareNewPhase,
			SetNewPhase,
			SetHowMany,
			Raising,
			WaitingShown,
			WaitingHidden,
			Hiding,
			End
		}
	}

	/// <summary>
	/// Only chooses circus music and its background; all gameplay comes from RootStage2165.
	/// </summary>
	public class Stage21651: RootStage2165
	{
		public Stage21651(GameDirector director)
			: base(director)
		{
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			this.BackgroundMusic = "main_theme_circus";
			this.BackgroundImage = "Chapters/Chapter16/Backgrounds/back_21651";
			
			base.Initialize(controllingPlayer, settings);
		}
	}
}
