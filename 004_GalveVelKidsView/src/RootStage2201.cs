/*
 * Runs a memory game. Twenty buttons are shuffled into a five-column grid, two per word, with one
 * copy of each word in lower case and one in upper case where localization allows, and the player
 * turns two at a time to find pairs. Clicks pass from Button_Click through ButtonPressed into
 * SetState, which switches between the GameState values. A matched pair vanishes, and the
 * completion callback of that animation raises the pair count that Update and CheckGoalStatus test
 * for the win. Subclasses must fill the image names, back image, words and colours before calling
 * the base LoadControls, while twenty light frames are moved each second along a border of preset
 * points.
 */
using System;
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.GamerServices;

using GalveVel.Core;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using GalveVel.Core.Helpers;
using GalveVel.Core.Render;
using GalveVel.Core.Localization;

using GalveVel.Kids;
using GalveVel.Kids.Logic;

namespace GalveVel.Kids.View
{
	public class RootStage2201 : RootStage220
	{
        #region Constructors

        public RootStage2201(GameDirector director)
            : base(director)
        {
			_finished = false;
			
			_scale = 0.71f;
			// _totalPair sets the deck size: LoadControls builds two cards per pair, so 10 gives
			// 20 buttons, and every per-pair array a subclass supplies needs at least this many
			// entries.
			_totalPair = 10;
			_currPair = 0;

			_currentCard = 0;
			_cards = new List<Button>();
			_cardsPair = new Button[2];

			_gameState = GameState.TurnCards;

			// Flickering lights

			_lights = new List<ImageFrame>();

			_lightsPos = new List<Vector2>();

			// These values serve as a fixed Y for the first and third runs of lights and as a
			// fixed X for the second and fourth; each loop adds 48 points, so _lightsPos ends with
			// 192 entries.
			var north = -360f;
			var east = 361.87f;
			var south = -256.57f;
			var west = 303.3f;

			for (int i = 0; i < 48; i++)
			{
				// Points step 14.4 apart, pulled back 3.1 from the 25th on; e.g. i = 24 gives
				// -336.4 + 345.6 - 3.1 = 6.1.
				_lightsPos.Add(new Vector2(-336.4f + (i * 14.4f) + 
					(i > 23 ? -3.1f : 0f), south));
			}

			for (int i = 0; i < 48; i++)
			{
				// Vertical runs step 11.1 from -237, so i = 47 lands at -237 + 521.7 - 3.1 =
				// 281.6.
				_lightsPos.Add(new Vector2(east, -237f + (i * 11.1f) + 
					(i > 23 ? -3.1f : 0f)));
			}

			for (int i = 0; i < 48; i++)
			{
				_lightsPos.Add(new Vector2(-336.4f + (i * 14.4f) + 
					(i > 23 ? -3.1f : 0f), west));
			}

			for (int i = 0; i < 48; i++)
			{
				_lightsPos.Add(new Vector2(north, -237f + (i * 11.1f) + 
					(i > 23 ? -3.1f : 0f)));
			}
        }

		#endregion


		#region Public Methods

		public override void LoadControls()
        {
			// Starting scale per culture; the sizing loop below later recomputes FontScale for
			// every card from its measured word.
			float fontScale = 0.45f;
			if (GameContext.Current.Dictionary.IsCulture(GameLanguage.English))
				fontScale = 1.1f;
			else if (GameContext.Current.Dictionary.IsCulture(GameLanguage.French))
				fontScale = 0.9f;

			int i;

			// Left card deck
			for (i = 0; i < _totalPair; i++)
			{
				Button b = new Button();
				b.ID = i + "card1";
				// Tag is a side digit plus the pair index; ButtonPressed matches cards on
				// everything after the first character, so "03" pairs with "13", and the first
				// character picks the reveal colour.
				b.Tag = "0" + Convert.ToString(i);
				b.Image = _cardsName[i] + ", " + _hideCard;
				b.IsToggler = true;
				b.IsToggled = true;
				b.IsSwitch = true;
				b.Text = Localization.HasLowerCase ? 
					_cardText[i].ToLower() : _cardText[i];
				b.FontScale = fontScale;
				b.TextOffset = new Vector2(0, 45);
				// Transparent text keeps the word hidden; Button_Click and ButtonPressed switch it
				// between this and the side's colour.
				b.FontColor = Color.Transparent;
				b.Click += new EventHandler<EventArgs>(Button_Click);
				_cards.Add(b);

				UI.Controls.Add(b);
			}

			// Right card deck
			for (i = _totalPair ; i < _totalPair * 2; i++)
			{
				Button b = new Button();
				b.ID = i + "card2";
				// i % _totalPair maps 10..19 back to 0..9, so each right card shares its pair
				// index with one left card.
				b.Tag = "1" + Convert.ToString(i % _totalPair);
				b.Image = _cardsName[i - _totalPair] + ", " + _hideCard;
				b.IsToggler = true;
				b.IsToggled = true;
				b.IsSwitch = true;
				b.Text = Localization.HasUpperCase ? 
					_cardText[i - _totalPair].ToUpper() : 
					_cardText[i - _totalPair];
				b.FontScale = fontScale;
				b.TextOffset = new Vector2(0, 45);
				b.FontColor = Color.Transparent;
				b.Click +=new EventHandler<EventArgs>(Button_Click);
				_cards.Add(b);

				UI.Controls.Add(b);
			}

			// Shuffle cards
			Button temp;
			// Swaps two randomly chosen positions once per card; drawing the same index twice
			// leaves the order unchanged for that step. LayoutControls places cards in this
			// shuffled order.
			for (i = 0; i < _totalPair * 2; i++)
			{
				// explanation http://www.datagenetics.com/blog/december32011/
				int randomA = Randomizer.RandomInt(0, (_totalPair * 2) - 1);
				int randomB = Randomizer.RandomInt(0, (_totalPair * 2) - 1);

				temp = _cards[randomA];
				_cards[randomA] = _cards[randomB];
				_cards[randomB] = temp;
			}

			var font = GameContext.Current.Fonts.GetFont("floraless0");
			foreach (var c in _cards)
			{
				// Fits the word into a 180-unit width: if ToAbsolute returns 180 and the word
				// measures 300, scale is 0.6; a 100-wide word gives 1.8, clamped to 0.9.
				float scale = GameUI.ToAbsolute(
					180f) / font.MeasureString(c.Text).X;
				scale = MathHelper.Clamp(scale, 0.45f, 0.9f);
				c.FontScale = scale;
	        }

			// Flickering lights

			for(i=0; i<20; i++)
			{
				// Twenty frames, one for each lamp that Update places every second.
				var t = new ImageFrame();
				t.ID = "light" + i;
				_lights.Add(t);

				UI.Controls.Add(t);
			}

			base.LoadControls();
        }

        public override void Update(GameTime gameTime)
        {
			float elapsedSeconds = (float)gameTime.ElapsedGameTime.TotalSeconds;

			_nextEventTime -= elapsedSeconds;

			_nextLightSwitch -= elapsedSeconds;
			// _nextLightSwitch starts at 0, so the first frame places the lights at once, then
			// once per second after that.
			if(_nextLightSwitch < 0f)
			{
				_nextLightSwitch = 1f;

				int i;

				int offset = Randomizer.RandomInt(9, 12);
				int lamp = 0;
				// Walks _lightsPos every offset points from a small start; since the start stays
				// below offset, exactly one point is picked per frame. Example: start 2, offset 10
				// visits 2, 12 … 192, and 192 % 192 wraps to 0.
				for(i=Randomizer.RandomInt(0, 3);
					i<_lights.Count*offset; i+=offset)
				{
					AnchorControl(_lights[lamp], "", 0.3f, 0f,
						_lightsPos[i%_lightsPos.Count].X,
						_lightsPos[i%_lightsPos.Count].Y, "circleLight");
					_lights[lamp].ImageColor = Color.Yellow;
					lamp++;
				}
			}

        	switch(_gameState)
        	{
			case GameState.TurnCards:

				// _currPair rises only when a matched pair's vanish action completes, so the win
				// follows the animation, not the click.
				if(_currPair == _totalPair)
				{
					SetState(GameState.YouWin);
				}

				break;

			case GameState.KeepShowed:
				break;

			case GameState.CorrectMatch:
				break;

			case GameState.YouWin:
				break;
        		
        	}

			base.Update(gameTime);
        }

		public override void Initialize(PlayerIndex? controllingPlayer,
		                               ViewSettings settings)
		{
			BackgroundMusic = "main_theme_circus";
        	// Music, background and localization context are set before the base call;
        	// _backgroundFileName and _context come from the subclass constructor.
        	BackgroundImage = _backgroundFileName;

			Localization.SetContext(_context);

			base.Initialize(controllingPlayer, settings);
		}

		#endregion


		#region Protected Methods

		protected override void LayoutControls()
        {
			for(int i = 0; i < _totalPair * 2; i++)
			{
				// Five columns: card 7 sits at column 2, row 1, so x = -260 + 270 = 10 and y =
				// -180 + 136 = -44; twenty cards fill four rows.
				AnchorControl(_cards[i], _scale,
					-260f + 135f * (i % 5),
					-180f + 136f * (i / 5));
            }

			base.LayoutControls();
        }

		private void SetState(GameState gameState)
		{
			// Avoid Set current state
			if (gameState == _gameState)
				return;

			_gameState = gameState;

			switch(gameState)
			{
			case GameState.KeepShowed:
				// A mismatched pair stays face up; enabling both lets either card be clicked to
				// start the next turn.
				foreach (var b in _cardsPair)
				{
					b.IsEnabled = true;
				}
				break;

			case GameState.CorrectMatch:
				// Only the first card's action carries OnCardsDropped, so each pair raises
				// _currPair once.
				Particles.Spawn("rightPair", "BigStar1",
					GameUI.ToAbsolute(_cardsPair[0].Rectangle.Center),
					Vector2.Zero, 0f, 0.1f, ParticlePosition.Front);
				Actions.AddAction(new ActionDescriptor()
				{
					Widget = _cardsPair[0],
					Criteria = ActionCriteria.Duration,
					Effect = ActionEffect.Vanish | ActionEffect.Popping,
					Duration = 2f,
					Delay = 0f,
					WhenCompleted = new ControlActionCallback(
						OnCardsDropped)
				});
				Particles.Spawn("rightPair", "BigStar1",
					GameUI.ToAbsolute(_cardsPair[1].Rectangle.Center),
					Vector2.Zero, 0f, 0.1f, ParticlePosition.Front);
				Actions.AddAction(new ActionDescriptor()
				{
					Widget = _cardsPair[1],
					Criteria = ActionCriteria.Duration,
					Effect = ActionEffect.Vanish | ActionEffect.Popping,
					Duration = 2f,
					Delay = 0f,
				});
				// CorrectMatch is transient: the animations run on their own while play returns to
				// turning cards at once.
				SetState(GameState.TurnCards);
				break;

			case GameState.YouWin:
				Audio.Play("220_vittoria");
				break;

            default:
                    break;
        	}
		}

		protected override GoalStatus CheckGoalStatus()
		{
			if (_totalPair == _currPair)
				return GoalStatus.YouSucceeded;

			return GoalStatus.ContinuePlaying;
		}

		/// <summary>
		/// Completion callback for the first card of a matched pair; counts the pair and plays the
		/// victory sound when it is the last.
		/// </summary>
		protected void OnCardsDropped(GameControl gameControl = null)
		{
			_currPair++;

			if (_currPair == _totalPair)
			{
				Audio.Play("220_vittoria");
			}
		}

		protected void ButtonPressed(Button me)
		{
			// A click while a mismatched pair is shown first turns that pair back: each card is
			// toggled and its text colour flipped, but a clicked card from the pair stays face up
			// with its word shown.
			if (_gameState == GameState.KeepShowed)
			{
				foreach (var b in _cardsPair)
				{
					b.IsToggled = true;

					if (b.FontColor == Color.Transparent)
					{
	                    if (me.Tag[0] == '0')
	                        b.FontColor = _lowerCaseColor;
	                    else
	                        b.FontColor = _upperCaseColor;
					}
					else
						b.FontColor = Color.Transparent;

					if (me == b)
					{
				        b.IsToggled = false;
	                    if (me.Tag[0] == '0')
	                        b.FontColor = _lowerCaseColor;
	                    else
	                        b.FontColor = _upperCaseColor;
					}
				}

				// No else follows, so this same click falls into the TurnCards branch and becomes
				// the first pick of the new pair.
				SetState(GameState.TurnCards);
			}

			if (_gameState == GameState.TurnCards)
			{
				_cardsPair[_currentCard] = me;
				// Disabling the pick stops a second click on the same card from counting as its
				// own match.
				me.IsEnabled = false;
				_currentCard++;
				if (_currentCard == 2)
				{
					// Check for correct match
					if (_cardsPair[0].Tag.Substring(1,
						_cardsPair[0].Tag.Length - 1) ==
						_cardsPair[1].Tag.Substring(1,
						_cardsPair[0].Tag.Length - 1))
					{
						Audio.Play("220_cartaGiusta");
						SetState(GameState.CorrectMatch);
					}
					else
					{
						Audio.Play("220_cartaSbagliata");
						SetState(GameState.KeepShowed);
					}

					// Reset after either outcome so the next click fills slot 0.
					_currentCard = 0;
				}
				else
				{
					Audio.Play("220_carte");
				}
			}
		}

		protected void Button_Click(object sender, EventArgs e)
		{
	    	Button me = sender as Button;
			// Cards picked in the current turn are disabled and ignore clicks.
			if (me.IsEnabled)
			{
				// Reveals the word, or hides it if already shown, before the pick is processed.
				if (me.FontColor == Color.Transparent)
				{
                    if (me.Tag[0] == '0')
                        me.FontColor = _lowerCaseColor;
                    else
                        me.FontColor = _upperCaseColor;
				}
				else
					me.FontColor = Color.Transparent;

				ButtonPressed(me);
			}
		}

		#endregion


		#region Protected Members
	    protected List<Button> _cards;
		/// <summary>
		/// The two current picks, filled in click order by ButtonPressed.
		/// </summary>
		protected Button[] _cardsPair;
	    /// <summary>
	    /// Next slot in _cardsPair, 0 or 1 between clicks.
	    /// </summary>
	    protected int _currentCard;
	    protected int _totalPair;
	    protected int _currPair;
		protected string[] _cardsName;
		protected string _hideCard;
		protected float _scale;
		/// <summary>
		/// Words aligned by index with _cardsName, supplied by subclasses.
		/// </summary>
		protected string[] _cardText;
        protected Color _upperCaseColor;
        protected Color _lowerCaseColor;
		protected GameState _gameState;
		protected bool _finished;

		// Flickering lights
		protected List<ImageFrame> _lights;
		/// <summary>
		/// Seconds until the lights are moved again.
		/// </summary>
		protected float _nextLightSwitch;
		protected List<Vector2> _lightsPos;
		protected float _nextEventTime;
		protected float _keepShowed;
		protected string _context;
		protected string _backgroundFileName;

		protected enum GameState
		{
			//Set cards reversed 
			TurnCards,
			/// <summary>
			/// A mismatched pair left face up until the next click.
			/// </summary>
			KeepShowed,
			/// <summary>
			/// Handed straight back to TurnCards inside SetState.
			/// </summary>
			CorrectMatch,
			YouWin
		}
		#endregion
	}


	/// <summary>
	/// Card set with its own images, background and localization context; the words come from the
	/// "220_Words" resource.
	/// </summary>
	public class Stage22011 : RootStage2201
	{
        public Stage22011(GameDirector director)
            : base(director)
        {

			// Replaces the list made by the base constructor, which is still empty here.
			_cards = new List<Button>();

			_backgroundFileName = "Chapters/Chapter20/Backgrounds/" +
				"back_22011";

			_context = "MEMOABC.11"; // quest1
        }

		public override void LoadControls()
        {
			// File name of image
			_cardsName = ("2201_pesce 2201_granchio 2201_corallo " +
				"2201_polipo 2201_salvagente 2201_cavalluccio " +
				"2201_ancora 2201_conchiglia 2201_delfino " +
				"2201_stellaMarina").Split(' ');

			_hideCard = "220_retro";
			
			// The comma-separated words must follow _cardsName's order and number at least
			// _totalPair.
			_cardText = Localization.GetResource<string>(
				"220_Words").Split(',');

			_lowerCaseColor = Color.Red;
			_upperCaseColor = Color.Blue;
			
            // Runs last so the base sees the image names, words and colours.
            base.LoadControls();
        }
    }


	/// <summary>
	/// Same setup as Stage22011 with another image set, background and context.
	/// </summary>
	public class Stage22012 : RootStage2201
	{
        public Stage22012(GameDirector director)
            : base(director)
        {

			_cards = new List<Button>();

			_backgroundFileName = "Chapters/Chapter20/Backgrounds/" +
				"back_22012";

			_context = "MEMOABC.12"; // quest2
        }

		public override void LoadControls()
        {
			// File name of image
			_cardsName = ("2202_ape 2202_maiale 2202_chiocciola " +
				"2202_orso 2202_cavalletta 2202_zanzara " +
				"2202_topo 2202_tigre 2202_leone " +
				"2202_farfalla").Split(' ');

			_hideCard = "220_retro";
			
			_cardText = Localization.GetResource<string>(
				"220_Words").Split(',');

			_lowerCaseColor = Color.Red;
			_upperCaseColor = Color.Blue;
			
            base.LoadControls();
        }
    }


	/// <summary>
	/// Same setup as Stage22011 with another image set, background and context.
	/// </summary>
	public class Stage22013 : RootStage2201
	{
        public Stage22013(GameDirector director)
            : base(director)
        {

			_cards = new List<Button>();

			_backgroundFileName = "Chapters/Chapter20/Backgrounds/" +
				"back_22013";

			_context = "MEMOABC.13"; // quest3
        }

		public override void LoadControls()
        {
			// File name of image
			_cardsName = ("2203_bicicletta 2203_nave 2203_vaso " +
				"2203_dado 2203_scarpa 2203_divano " +
				"2203_auto 2203_ombrello 2203_orologio " +
				"2203_casa").Split(' ');

			_hideCard = "220_retro";
			
			_cardText = Localization.GetResource<string>(
				"220_Words").Split(',');

			_lowerCaseColor = Color.Red;
			_upperCaseColor = Color.Blue;
			
            base.LoadControls();
        }
    }



	/// <summary>
	/// Same setup as Stage22011 with another image set, background and context.
	/// </summary>
	public class Stage22014 : RootStage2201
	{
        public Stage22014(GameDirector director)
            : base(director)
        {

			_cards = new List<Button>();

			_backgroundFileName = "Chapters/Chapter20/Backgrounds/" +
				"back_22014";

			_context = "MEMOABC.14"; // quest4
        }

		public override void LoadControls()
        {
			// File name of image
			_cardsName = ("2204_pizza 2204_salsiccia 2204_arancia " +
				"2204_ciliegia 2204_uovo 2204_banana " +
				"2204_torta 2204_gelato 2204_uva " +
				"2204_caramella").Split(' ');

			_hideCard = "220_retro";
			
			_cardText = Localization.GetResource<string>(
				"220_Words").Split(',');

			_lowerCaseColor = Color.Red;
			_upperCaseColor = Color.Blue;
			
            base.LoadControls();
        }
    }

}
