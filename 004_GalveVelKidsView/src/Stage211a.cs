/*
 * Provides a base view for the 211 stages, which looks up localized number words and never ends
 * the stage, plus a text-card memory game built on it. RootStage2111b lays its cards out in a
 * five-column grid and plays a spoken prompt on its first update. The player then reveals two
 * cards at a time by switching FontColor between transparent and a colour chosen from the card ID.
 * A match vanishes both cards and counts once, when the first finishes. A mismatch stays shown
 * until the next click.
 */
using GalveVel.Core;
using GalveVel.Core.Logic;
using GalveVel.Core.Render;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using GalveVel.Kids.Logic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;
using System;
using System.Collections.Generic;


namespace GalveVel.Kids.View
{
	public class RootStage211a : PlayView
	{
		public RootStage211a(GameDirector director)
			: base(director)
		{
		}


		/// <summary>
		/// i is 1-based: i = 3 returns the third entry of the comma-separated 211_Numbers resource,
		/// and 0 or a value past the list length throws.
		/// </summary>
		public string NumberToString(int i)
		{
			string numbers = Localization.GetResource<string>("211_Numbers");
			string[] textNumbers = numbers.Split(',');
			return textNumbers[i - 1];
		}

		/// <summary>
		/// This base never ends the stage on its own.
		/// </summary>
		protected override GoalStatus CheckGoalStatus()
		{
			return GoalStatus.ContinuePlaying;
		}


	}

	/// <summary>
	/// Adds nothing to RootStage211a.
	/// </summary>
	public class RootStage2111a : RootStage211a
	{
		#region Constructors
		public RootStage2111a(GameDirector director)
			: base(director)
		{


		}
		#endregion
	}

	/// <summary>
	/// Memory game where a card's face is its text, hidden while FontColor is transparent.
	/// </summary>
	public class RootStage2111b : RootStage211a
	{
		//----------------------------------------------------------------------------------------------------------------
		#region Private Fields
		protected enum GameState
		{
			Begin,
			TurnCards,
			KeepShowed,
			CorrectMatch,
			YouWin,
		}
		/// <summary>
		/// Must hold 2 × _totalPair buttons before LayoutControls runs.
		/// </summary>
		protected List<Button> _cards;
		protected Button[] _cardsPair;
		protected int _currentCard;
		protected int _totalPair;
		protected int _currPair;
		/// <summary>
		/// Anchor scale used for every card in the grid.
		/// </summary>
		protected float _scale;
		protected string _cardsName1;
		protected string _cardsName2;
		protected string _hideCard;
		/// <summary>
		/// Reveal colours: _font1Color for cards whose ID ends in '1', _font2Color for all others.
		/// </summary>
		protected Color _font1Color;
		protected Color _font2Color;
		protected GameState _gameState;
		protected float _nextEventTime;
		protected float _keepShowed;
		#endregion

		//----------------------------------------------------------------------------------------------------------------

		#region Constructors
		public RootStage2111b(GameDirector director)
			: base(director)
		{
			// initialize member variables
			_scale = 0.65f;
			_totalPair = 10;
			_currPair = 0;
			_currentCard = 0;
			_cards = new List<Button>();
			_cardsPair = new Button[2];
			_gameState = GameState.Begin;
		}
		#endregion

		#region Base Class PlayView Members


		public override void Update(GameTime gameTime)
		{

			// update members variables according with the time elapsed from the previous
			// call to this method
			_nextEventTime -= (float)gameTime.ElapsedGameTime.TotalSeconds;
			// update the scene according to the state
			switch (_gameState)
			{
				case GameState.Begin:
					// Begin lasts one update: it plays the prompt named by the TrovaLeCoppie
					// dictionary entry, then enters TurnCards.
					Audio.Play(GameContext.Current.Dictionary.GetResource<string>("TrovaLeCoppie"));
					SetState(GameState.TurnCards);
					break;

				case GameState.TurnCards:
					// _currPair reaches _totalPair when the last pair's vanish completes; YouWin
					// has no further work in Update.
					if (_currPair == _totalPair)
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

			// let the base to perform its own update operations as well
			base.Update(gameTime);
		}

		protected override void LayoutControls()
		{
			for (int i = 0; i < _totalPair * 2; i++)
			{
				// A 5-column grid: i = 12 gives column 2, row 2, at (-11, 63).
				AnchorControl(_cards[i], _scale, -281 + 135 * (i % 5), -209 + 136 * (i / 5));

			}
			base.LayoutControls();
		}
		#endregion

		//----------------------------------------------------------------------------------------------------------------

		#region Private Members
		private void SetState(GameState gameState)
		{
			// Re-entering the current state is ignored, so entry work runs once per change.
			if (gameState == _gameState)
				return;

			_gameState = gameState;


			switch (gameState)
			{
				case GameState.KeepShowed:
					foreach (var item in _cardsPair)
					{
						item.IsEnabled = true;
					}
					break;
				case GameState.CorrectMatch:
					// Only the first card's vanish calls OnCardsDropped, so each pair counts once;
					// both cards stay disabled from when they were picked.
					Particles.Spawn("RightMatch", "BubbleShotSmall", GameUI.ToAbsolute(_cardsPair[0].Rectangle.Center), Vector2.Zero, 0, 0.1f, ParticlePosition.Front);
					Actions.AddAction(new ActionDescriptor()
					{
						Widget = _cardsPair[0],
						Criteria = ActionCriteria.Duration,
						Effect = ActionEffect.Diminish | ActionEffect.Vanish,
						Duration = 2,
						Delay = 0,
						WhenCompleted = OnCardsDropped
					});

					Particles.Spawn("RightMatch", "BubbleShotSmall", GameUI.ToAbsolute(_cardsPair[1].Rectangle.Center), Vector2.Zero, 0, 0.1f, ParticlePosition.Front);
					Actions.AddAction(new ActionDescriptor()
					{
						Widget = _cardsPair[1],
						Criteria = ActionCriteria.Duration,
						Effect = ActionEffect.Diminish | ActionEffect.Vanish,
						Duration = 2,
						Delay = 0,
					});

					// CorrectMatch is left at once, so play continues while the cards vanish.
					SetState(GameState.TurnCards);
					break;
			}
		}


		protected override GoalStatus CheckGoalStatus()
		{
			// Success comes after _totalPair matches, 10 by default.
			if (_totalPair == _currPair)
				return GoalStatus.YouSucceeded;

			return GoalStatus.ContinuePlaying;
		}
		#endregion

		#region Event Handlers
		protected void OnCardsDropped(GameControl gameControl = null)
		{
			_currPair++;
			if (_totalPair == _currPair)
			{
				Audio.Play("211_vittoria");
			}
		}

		protected void ButtonPressed(Button me)
		{
			if (_gameState == GameState.KeepShowed)
			{
				foreach (Button item in _cardsPair)
				{
					// Each pair card has its face switched, a shown face hidden and a hidden one
					// revealed. The clicked card, already switched by Button_Click, is then forced
					// face-up and untoggled, so it stays visible as the first pick of the new
					// turn.
					item.IsToggled = true;

					if (item.FontColor == Color.Transparent)
					{
						if (item.ID[item.ID.Length - 1] == '1')
						{
							item.FontColor = _font1Color;
						}
						else
						{
							item.FontColor = _font2Color;
						}
					}
					else
					{
						item.FontColor = Color.Transparent;
					}


					if (me == item)
					{
						item.IsToggled = false;
						if (item.ID[item.ID.Length - 1] == '1')
						{
							item.FontColor = _font1Color;
						}
						else
						{
							item.FontColor = _font2Color;
						}
					}


				}

				SetState(GameState.TurnCards);
			}
			// Also runs right after the KeepShowed branch, so the same click becomes the first
			// pick of the new turn.
			if (_gameState == GameState.TurnCards)
			{
				_cardsPair[_currentCard] = me;
				// Disabling the pick stops a second click on it from counting as the other card.
				me.IsEnabled = false;
				_currentCard++;
				if (_currentCard == 2)
				{
					// Equal Tags decide a match.
					if (_cardsPair[0].Tag == _cardsPair[1].Tag)
					{
						Audio.Play("211_cartaGiusta");
						SetState(GameState.CorrectMatch);
					}
					else
					{
						Audio.Play("211_cartaSbagliata");
						SetState(GameState.KeepShowed);
					}
					_currentCard = 0;
				}
				else
				{
					Audio.Play("211_carte");
				}
			}
		}
		protected void Button_Click(object sender, EventArgs e)
		{
			var button = sender as Button;
			if (button.IsEnabled)
			{
				// Flips the clicked card's face before ButtonPressed: a hidden face gets
				// _font1Color when the ID ends in '1', otherwise _font2Color, and a visible face
				// becomes transparent.
				if (button.FontColor == Color.Transparent)
				{
					if (button.ID[button.ID.Length - 1] == '1')
					{
						button.FontColor = _font1Color;
					}
					else
					{
						button.FontColor = _font2Color;
					}
				}
				else
				{
					button.FontColor = Color.Transparent;
				}
				ButtonPressed(button);
			}
		}
		#endregion
	}
}
