/*
 * Two 2102-family stages here only hand a background, music and card names to RootStage2102, while
 * RootStage2103 runs a two-phase memory game that three stages reuse, differing only in image
 * names. Twenty shuffled cards, ten pairs sharing a Tag and overlay, are shown face-up briefly and
 * then hidden. The player turns two at a time, and each match vanishes with one card kept in
 * _storyCards. After all pairs, the kept cards return in a grid, two books slide in, and each card
 * is dragged to its book. _currPair counts matches and then drops, so success needs twice the pair
 * count.
 */
using GalveVel.Core.Logic;
using GalveVel.Core.Render;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using GalveVel.Kids.Logic;
using GalveVel.Kids.UI;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GalveVel.Kids.View
{
	/// <summary>
	/// Only sets asset names, then defers everything else to RootStage2102.
	/// </summary>
	public class Stage21023 : RootStage2102
	{
		//----------------------------------------------------------------------------------------------------------------

		#region Constructors

		public Stage21023(GameDirector director) : base(director) { }

		#endregion

		#region Base Class RootStage2102 Members

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			// The assets are assigned before base.Initialize, so they already hold these values
			// during that call.
			BackgroundImage = "Chapters/Chapter10/Backgrounds/back_21023";
			BackgroundMusic = "main_theme_piano";

			base.Initialize(controllingPlayer, settings);
		}

		// the eventual loading of the controls
		public override void LoadControls()
		{
			// These three fields are filled before base.LoadControls so the base call sees them;
			// _cardsName is a comma-separated list of seven names and _wrongCard is one of them.
			_recycleBinName = "2102_Cestino";
			_cardsName = "21023_A,21023_B,21023_C,21023_D,21023_E,21023_F,21023_X";
			_wrongCard = "21023_B";

			base.LoadControls();
		}

		#endregion
	}
	/// <summary>
	/// Same setup as Stage21023 with the 21024 assets, where the card named in _wrongCard is
	/// 21024_F.
	/// </summary>
	public class Stage21024 : RootStage2102
	{

		//----------------------------------------------------------------------------------------------------------------

		#region Constructors

		public Stage21024(GameDirector director) : base(director) { }

		#endregion

		#region Base Class RootStage2102 Members

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			BackgroundImage = "Chapters/Chapter10/Backgrounds/back_21024";
			BackgroundMusic = "main_theme_piano";

			base.Initialize(controllingPlayer, settings);
		}

		// the eventual loading of the controls
		public override void LoadControls()
		{
			_recycleBinName = "2102_Cestino";
			_cardsName = "21024_A,21024_B,21024_C,21024_D,21024_E,21024_F,21024_X";
			_wrongCard = "21024_F";

			base.LoadControls();
		}

		#endregion

	}

	/// <summary>
	/// Memory game followed by a drag-to-book round; subclasses must set _booksName, _cardsName and
	/// _hideCard before calling LoadControls here.
	/// </summary>
	public class RootStage2103: RootStage210
	{
		//----------------------------------------------------------------------------------------------------------------

		#region Private Fields
		protected enum GameState
		{
			/// <summary>
			/// Begin lasts one frame and moves straight on to ShowCards; KeepShowed, CorrectMatch
			/// and MatchOnBooks are driven by SetState and input rather than by Update.
			/// </summary>
			Begin,
			ShowCards,
			TurnCards,
			KeepShowed,
			CorrectMatch,
			/// <summary>
			/// AnimationBeforeMatchOnBooks and CorrectMatch only last while SetState runs, because
			/// their entry code switches state again at once.
			/// </summary>
			AnimationBeforeMatchOnBooks,
			MatchOnBooks,
		}
		/// <summary>
		/// Holds all 2 × _totalPair cards in shuffled order, which LayoutControls maps onto grid
		/// slots.
		/// </summary>
		protected List<Button> _cards;
		/// <summary>
		/// First and second card of the current turn, indexed by _currentCard (0 or 1).
		/// </summary>
		protected Button[] _cardsPair;
		protected int _currentCard;
		/// <summary>
		/// Receives the first card of each matched pair; these become the draggable cards in the
		/// book phase.
		/// </summary>
		protected List<Button> _storyCards;
		protected ImageFrame[] _books;
		/// <summary>
		/// Counts matched pairs up to _totalPair, then accepted drops on books, ending at 2 ×
		/// _totalPair.
		/// </summary>
		protected int _totalPair;
		protected int _currPair;
		/// <summary>
		/// Comma-separated lists: _cardsName needs at least _totalPair names and _booksName at
		/// least two.
		/// </summary>
		protected string _cardsName;
		protected string _booksName;
		protected string _hideCard;
		protected GameState _gameState;
		/// <summary>
		/// Counts down in Update; ShowCards hides the faces once it goes below zero.
		/// </summary>
		protected float _nextEventTime;
		protected float _keepShowed;
		/// <summary>
		/// Reset on every state change and grown by frame time, so it measures time spent in the
		/// current state.
		/// </summary>
		protected float _stateAge;
		protected float _showCardsDuration;
		protected float _initialHeight;
		protected float _initialWidth;
		protected Button _cardToMakeDisappear;
		protected Vector2 _dockPosition;
		#endregion

		#region Constructors
		public RootStage2103(GameDirector director) : base(director)
		{
			// initialize member variables
			_totalPair = 10;
			_currPair = 0;
			_currentCard = 0;
			_cards = new List<Button>();
			_storyCards = new List<Button>();
			_cardsPair = new Button[2];
			_books = new ImageFrame[2];
			_gameState = GameState.Begin;
			// Seconds the faces stay visible before they are hidden, unless a click shortens the
			// wait.
			_showCardsDuration = 5; 
		}
		#endregion

		public override void HandleInput(GalveVel.Core.Input.InputController input)
		{
			// During the preview, a left-button release after its first 0.4 s cuts the remaining
			// wait to 0.1 s.
			if (_gameState == GameState.ShowCards && _stateAge > 0.4f && input.IsButtonRelease(Core.Input.MouseButton.LeftButton))
			{
				_nextEventTime = 0.1f;
			}
			base.HandleInput(input);
			
		}
		
		// the eventual loading of the controls
		public override void LoadControls()
		{
			// Arrays are indexed directly, so fewer than two book names or fewer than _totalPair
			// card names throws IndexOutOfRangeException.
			string[] _books_names = _booksName.Split(',');
			string[] _cards_names = _cardsName.Split(',');

			for (int i = 0; i < 2; i++)
			{
				ImageFrame book = new ImageFrame();
				book.Image = _books_names[i];
				book.Tag = _books_names[i];
				book.ID = i + "book";
				// Books stay hidden until the book phase.
				book.IsVisible = false;
				UI.Controls.Add(book);
				_books[i] = book;

			}
			
			for (int i = 0; i < _totalPair * 2; i++)
			{
				Button card = new Button();
				card.ID = i + "card";
				// Cards i and i + _totalPair get the same Tag and overlay and so form a pair; with
				// 10 pairs, cards 3 and 13 both get Tag "3".
				card.Tag = Convert.ToString(i % _totalPair);
				// Image is the card back; the face is the overlay, which is hidden while
				// OverlayColor is transparent.
				card.Image = _hideCard;
				card.Overlay = _cards_names[i % _totalPair];
				card.OverlayScale = 1;
				card.OverlayColor = Color.Transparent;

				card.Click += Button_Click;

				_cards.Add(card);
				UI.Controls.Add(card);
			}
			// Shuffles by swapping two random positions 2 × _totalPair times; when both indices
			// match, that swap changes nothing.
			for (int i = 0; i < _totalPair * 2; i++)
			{
				int rand1 = GalveVel.Core.Helpers.Randomizer.RandomInt(0, _totalPair * 2 - 1);
				int rand2 = GalveVel.Core.Helpers.Randomizer.RandomInt(0, _totalPair * 2 - 1);
				Button temp = _cards[rand1];
				_cards[rand1] = _cards[rand2];
				_cards[rand2] = temp;

			}

			base.LoadControls();
		}

		#region Base Class RootStage210 Members
		
		public override void Update(GameTime gameTime)
		{
			float dt = (float)gameTime.ElapsedGameTime.TotalSeconds;
			// Both timers advance on every frame, whatever the state.
			_nextEventTime -= dt;
			_stateAge += dt;

			// update the scene according to the state

			switch (_gameState)
			{
				case GameState.Begin:
					SetState(GameState.ShowCards);
					break;

				case GameState.ShowCards:
					if (_nextEventTime < 0)
					{
						// Hides every face again; the particle and the sound are triggered once
						// per card.
						foreach (Button item in _cards)
						{
							item.OverlayColor = Color.Transparent;
							Particles.Spawn("Doubt1", GameUI.ToAbsolute(item.Rectangle.Center), 0);
							Audio.Play("210_esconoCarte");
						}
						SetState(GameState.TurnCards);
					}

					break;

				case GameState.TurnCards:
					// _currPair reaches _totalPair only when the last pair's 2 s vanish completes,
					// so the book phase starts after that animation.
					if (_currPair == _totalPair)
					{
						SetState(GameState.AnimationBeforeMatchOnBooks);
					}
					break;

				case GameState.KeepShowed:
					break;

				case GameState.CorrectMatch:
					break;

				case GameState.AnimationBeforeMatchOnBooks:
					break;

				case GameState.MatchOnBooks:
					break;
			}

			
			base.Update(gameTime);
		}

		protected override void LayoutControls()
		{
			// Cards go into a 5-column grid spaced 135 horizontally and 136 vertically; i = 7
			// gives column 2, row 1, at (-11, -73). Because _cards is shuffled, each card's slot
			// is random.
			float x = 0.65f;
			AnchorControl(_books[0], x, -192, 160);
			AnchorControl(_books[1], x, 147, 151);
			for (int i = 0; i < _totalPair * 2; i++)
			{
				AnchorControl(_cards[i], x, -281 + 135 * (i % 5), -209 + 136 * (i / 5));

			}

			_dockPosition = GetRelativeFromAnchor(0f, 0f);

          	base.LayoutControls();
		}
		#endregion

		#region Private Members

		private void SetState(GameState gameState)
		{
			// Re-entering the current state does nothing, so entry work such as the _stateAge
			// reset runs once per change.
			if (gameState == _gameState)
				return;

			_gameState = gameState;
			_stateAge = 0;

			switch (gameState)
			{
				case GameState.ShowCards:
					// Starts the preview countdown and makes every face visible.
					_nextEventTime = _showCardsDuration;
					foreach (Button item in _cards)
					{
						item.OverlayColor = Color.White;
					}
					break;
				case GameState.KeepShowed:
					// After a mismatch both shown cards are re-enabled, so clicking either one can
					// start the next turn.
					foreach (var item in _cardsPair)
					{
						item.IsEnabled = true;
					}
					break;
				case GameState.CorrectMatch:

					// Only the first card's vanish has a completion callback, so _currPair grows
					// once per pair.
					Particles.Spawn("rightPair", "BigStar1", GameUI.ToAbsolute(_cardsPair[0].Rectangle.Center), Vector2.Zero, 0, 0.1f, ParticlePosition.Front);
					Actions.AddAction(new ActionDescriptor()
					{
						Widget = _cardsPair[0],
						Criteria = ActionCriteria.Duration,
						Effect = ActionEffect.Diminish | ActionEffect.Vanish,
						Duration = 2,
						Delay = 0,
						WhenCompleted = OnCardsDropped
					});

					Particles.Spawn("rightPair", "BigStar1", GameUI.ToAbsolute(_cardsPair[1].Rectangle.Center), Vector2.Zero, 0, 0.1f, ParticlePosition.Front);
					Actions.AddAction(new ActionDescriptor()
					{
						Widget = _cardsPair[1],
						Criteria = ActionCriteria.Duration,
						Effect = ActionEffect.Diminish | ActionEffect.Vanish,
						Duration = 2,
						Delay = 0,
					});
					// Matched cards lose their click handler and are disabled so they cannot be
					// turned again; their Image is cut to the text before any comma.
					foreach (var item in _cardsPair)
					{
						item.IsEnabled = false;
						item.IsToggler = false;
						item.Click -= Button_Click;
						item.Image = _cardsPair[0].Image.Split(',')[0];
					}
					// Only the first card of the pair is kept for the book phase, giving one story
					// card per pair.
					_storyCards.Add(_cardsPair[0]);
					// CorrectMatch is left at once, so the player can keep turning cards while the
					// 2 s vanish runs.
					SetState(GameState.TurnCards);
					break;

				case GameState.AnimationBeforeMatchOnBooks:

					Audio.Play("210_suonoFiabesco");
					// Indexes _storyCards up to _totalPair, which holds only after every pair was
					// matched. Each kept card is made visible again after its vanish, placed at
					// the anchor origin and sent to slot i of the LayoutControls grid, filling the
					// first two rows.
					for (int i = 0; i < _totalPair; i++)
					{
						_storyCards[i].IsVisible = true;
						_storyCards[i].Trasparency = 1;
						_storyCards[i].IsEnabled = true;
						_storyCards[i].Move(0f, 0f);
						AnchorControl(_storyCards[i], 0.65f, 0, 0);
						Vector2 destination = GetRelativeFromAnchor(-281 + 135 * (i % 5), -209 + 136 * (i / 5));
						Actions.AddAction(new ActionDescriptor()
						{
							Widget = _storyCards[i],
							Criteria = ActionCriteria.Translation,
							Effect = ActionEffect.ExponentialVelocity,
							Destination = destination,
							Delay = 0
						});


					}
					// Books start 700 units to either side and slide to their layout positions.
					AnchorControl(_books[0], -700, 160);
					AnchorControl(_books[1], 700, 151);
					foreach (var item in _books)
					{
						item.IsVisible = true;
						item.IsEnabled = false;
					}
					Actions.AddAction(new ActionDescriptor()
					{
						Widget = _books[0],
						Criteria = ActionCriteria.Translation,
						Effect = ActionEffect.ExponentialVelocity,
						Destination = GetRelativeFromAnchor(-192f, 160),
						Delay = 0
					});
					// Only the second book's arrival calls enableDrag, so dragging stays off until
					// that translation completes.
					Actions.AddAction(new ActionDescriptor()
					{
						Widget = _books[1],
						Criteria = ActionCriteria.Translation,
						Effect = ActionEffect.ExponentialVelocity,
						Destination = GetRelativeFromAnchor(147, 151),
						Delay = 0,
						WhenCompleted = enableDrag
					});
					// MatchOnBooks has no work in Update; the drag handlers drive the rest of the
					// stage.
					SetState(GameState.MatchOnBooks);
					break;
			}
		}

		protected override GoalStatus CheckGoalStatus()
		{
			// Success needs both phases: _totalPair matches plus _totalPair accepted drops, which
			// is 20 with the default 10 pairs.
			if (_totalPair * 2 == _currPair)
				return GoalStatus.YouSucceeded;

			return GoalStatus.ContinuePlaying;
		}
		#endregion

		//----------------------------------------------------------------------------------------------------------------

		#region Event Handlers
		
		protected void enableDrag(GameControl gameControl = null)
		{
			foreach (var item in _storyCards)
			{
				item.IsEnabled = true;
			}
			// The drag handlers are attached only here, after the books have arrived.
			this.MouseDragBegin += new EventHandler<MouseDragEventArgs>(RootStage263_MouseDragBegin);
			this.MouseDragEnd += new EventHandler<MouseDragEventArgs>(RootStage263_MouseDragEnd);
		}

		protected void OnCardsDropped(GameControl gameControl = null)
		{
			// Counts both matched pairs and accepted drops; the victory sound plays when the
			// combined count reaches 2 × _totalPair.
			_currPair++;
			if (_totalPair*2 == _currPair)
			{
				Audio.Play("210_vittoria2");
			}
		}
				
		protected void ButtonPressed(Button me)
		{
			// A click while a mismatch is shown fades out the faces of the pair cards other than
			// the clicked one and returns to TurnCards. The next if then treats that click as the
			// first pick of the new turn, so a clicked pair card stays face-up.
			if (_gameState == GameState.KeepShowed)
			{
				foreach (Button item in _cardsPair)
				{
					if (me != item)
					{
						Actions.AddAction(new ActionDescriptor()
						{
							Widget = item,
							Criteria = ActionCriteria.Duration,
							Effect = ActionEffect.Vanish,
							Duration = 0.25f,
							Delay = 0,
							BringToFront = false,
							WhenUpdated = x =>
							{
								((Button)x).OverlayColor = Color.White * x.Trasparency;
								// The vanish effect drives Trasparency, and that value is copied
								// into the overlay colour and then reset to 1, so only the face
								// fades while the card back stays.
								x.Trasparency = 1f;
							}
						});
					}
				}

				SetState(GameState.TurnCards);
			}
			if (_gameState == GameState.TurnCards)
			{
				// _currentCard is 0 or 1 here because it is reset to 0 after every second pick.
				_cardsPair[_currentCard] = me;
				me.IsEnabled = false;
				// A card that is already face-up, such as one kept from a mismatch, is not faded
				// in again.
				if (me.OverlayColor != Color.White)
				{
					Actions.AddAction(new ActionDescriptor()
					{
						Widget = me,
						Criteria = ActionCriteria.Duration,
						Effect = ActionEffect.FadeIn,
						Duration = 0.25f,
						Delay = 0,
						BringToFront = false,
						WhenUpdated = x =>
						{
							((Button)x).OverlayColor = Color.White * x.Trasparency;
							x.Trasparency = 1f;
						}
					});
				}
				_currentCard++;
				if (_currentCard == 2)
				{
					// Tags are equal only for cards i and i + _totalPair created in LoadControls.
					if (_cardsPair[0].Tag == _cardsPair[1].Tag)
					{
						Audio.Play("210_cartaGiusta");
						SetState(GameState.CorrectMatch);
					}
					else
					{
						Audio.Play("210_cartaSbagliata");
						SetState(GameState.KeepShowed);
					}
					_currentCard = 0;
				}
				else
				{
					Audio.Play("210_carte");
				}
			}
		}
		private void Button_Click(object sender, EventArgs e)
		{
			var button = sender as Button;
			// Clicks on disabled cards are ignored, and that includes the card already picked this
			// turn.
			if(button.IsEnabled)
			{
				ButtonPressed(button);
			}
		}

		private void RootStage263_MouseDragEnd(object sender, MouseDragEventArgs e)
		{
			// By default the drop is rejected and the card pushed back; only a drop near the right
			// book overrides this.
			e.Cancel = true;
			e.Action = MouseDropAction.PushBack;
			int index;

			// The letter after the second underscore of the overlay picks the book: 21031_C_A
			// gives 'A' and book 0, while 21031_F_B gives book 1.
			if (((Button)e.Control).Overlay.Split('_')[2][0] == 'A')
			{
				index = 0;
			}
			else
			{
				index = 1;
			}

			float dist = (e.Control.Rectangle.Center - _books[index].Rectangle.Center).Length();
			// The drop is accepted when the card's centre is within 150 units of that book's
			// centre.
			if (dist < 150)
			{
				Particles.Spawn("rightPair", "BigStar1", GameUI.ToAbsolute(e.Control.Rectangle.Center), Vector2.Zero, 0, 0.1f, ParticlePosition.Front);

				Audio.Play("210_cartaGiusta");
				e.Cancel = false;
				e.Action = MouseDropAction.Nothing;
				e.Control.IsEnabled = false;
				Actions.AddAction(new ActionDescriptor()
				{
					Widget = e.Control,
					Criteria = ActionCriteria.Duration,
					Effect = ActionEffect.Diminish | ActionEffect.Vanish,
					Duration = 2,
					WhenCompleted = OnCardsDropped
				});
			}
			else{

				// Otherwise the other book is checked with the same 150 threshold, only to play
				// the wrong sound; the card still returns.
				if (((Button)e.Control).Overlay.Split('_')[2][0] == 'B')
				{
					index = 0;
				}
				else
				{
					index = 1;
				}
				dist = (e.Control.Rectangle.Center - _books[index].Rectangle.Center).Length();
				if (dist < 150)
				{
					Audio.Play("210_cartaSbagliata");
				}
			}

		}

		private void RootStage263_MouseDragBegin(object sender, MouseDragEventArgs e)
		{
			// Only enabled story cards can be dragged, and accepted cards are disabled, so each
			// card is placed once.
			e.Cancel = !e.Control.IsEnabled || !_storyCards.Contains((Button)e.Control);
			if (!e.Cancel)
			{
				Audio.Play("210_prendoOggetto");
			}
		}
		#endregion
	}

	/// <summary>
	/// Supplies the 21031 assets; by the final letter of their names, the first five cards belong
	/// to book A and the last five to book B.
	/// </summary>
	public class Stage21031 : RootStage2103
	{
		//----------------------------------------------------------------------------------------------------------------

		#region Constructors
		public Stage21031(GameDirector director)
			: base(director)
		{
			// initialize member variables
			_cards = new List<Button>();
		}
		#endregion

		#region Base Class RootStage2103 Members

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			BackgroundImage = "Chapters/Chapter10/Backgrounds/back_21031";
			BackgroundMusic = "main_theme_piano";

			base.Initialize(controllingPlayer, settings);
		}

		// the eventual loading of the controls
		public override void LoadControls()
		{
			_booksName = "21031_A,21031_B";
			_cardsName = "21031_A_A,21031_B_A,21031_C_A,21031_D_A,21031_E_A,21031_F_B,21031_G_B,21031_H_B,21031_I_B,21031_L_B";
			// One back image shared by all 20 cards.
			_hideCard = "21031_CartaGirata";

			base.LoadControls();
		}

		#endregion
	}

	/// <summary>
	/// Same as Stage21031 with 21032 images, still using the 21031 card back.
	/// </summary>
	public class Stage21032 : RootStage2103
	{
		//----------------------------------------------------------------------------------------------------------------

		#region Constructors

		public Stage21032(GameDirector director) : base(director) { }

		#endregion

		#region Base Class RootStage2103 Members

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			BackgroundImage = "Chapters/Chapter10/Backgrounds/back_21032";
			BackgroundMusic = "main_theme_piano";

			base.Initialize(controllingPlayer, settings);
		}

		// the eventual loading of the controls
		public override void LoadControls()
		{
			_booksName = "21032_A,21032_B";
			_cardsName = "21032_A_A,21032_B_A,21032_C_A,21032_D_A,21032_E_A,21032_F_B,21032_G_B,21032_H_B,21032_I_B,21032_L_B";
			_hideCard = "21031_CartaGirata";

			base.LoadControls();
		}

		#endregion
	}

	/// <summary>
	/// Same as Stage21031 with 21033 images, still using the 21031 card back.
	/// </summary>
	public class Stage21033 : RootStage2103
	{
		//----------------------------------------------------------------------------------------------------------------

		#region Constructors

		public Stage21033(GameDirector director) : base(director) { }

		#endregion

		#region Base Class RootStage2103 Members

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			BackgroundImage = "Chapters/Chapter10/Backgrounds/back_21033";
			BackgroundMusic = "main_theme_piano";

			base.Initialize(controllingPlayer, settings);
		}

		// the eventual loading of the controls
		public override void LoadControls()
		{
			_booksName = "21033_A,21033_B";
			_cardsName = "21033_A_A,21033_B_A,21033_C_A,21033_D_A,21033_E_A,21033_F_B,21033_G_B,21033_H_B,21033_I_B,21033_L_B";
			_hideCard = "21031_CartaGirata";

			base.LoadControls();
		}

		#endregion
	}
}
