/*
 * Runs a memory card game as a timed state machine driven by Update, input and card clicks.
 * LoadControls creates two buttons per pair, shuffles their list order and optionally adds a
 * chest. LayoutControls places them in a grid by that shuffled order. Each game begins by showing
 * all faces for _showCardsDuration seconds and then hides them. Players turn cards two at a time
 * through ButtonPressed: a match is counted and removed, while a mismatch stays visible until the
 * next click. Once _currPair reaches twice _totalPair, the game closes, and CheckGoalStatus
 * reports success in End.
 */
using System;
using System.Collections.Generic;
using GalveVel.Core.Helpers;
using GalveVel.Core.UI;
using GalveVel.Core.Input;
using Microsoft.Xna.Framework;
using GalveVel.Core.Render;
using GalveVel.Kids.Logic;
using GalveVel.Core.View;

namespace GalveVel.Kids.View
{
	public class RootStageM01 : PlayView
	{
		protected enum GameState
		{
			Begin,
			ShowCards,
			TurnCards,
			KeepShowed,
			DropOnTheChest,
			CorrectMatch,
			Closing,
			End
		}

		protected float _scale;

		/// <summary>
		/// Holds every card in shuffled order, and that order decides each card's grid slot in
		/// LayoutControls.
		/// </summary>
		protected List<Button> _cards;
        /// <summary>
        /// Holds the two cards turned in the current attempt; _currentCard (0 or 1) is the next
        /// free slot.
        /// </summary>
        protected Button[] _cardsPair;
        protected int _currentCard;
        protected int _totalPair;
        /// <summary>
        /// Counts matched cards rather than pairs, since each match adds 2, so the game ends at
        /// _totalPair * 2, which is 8 for four pairs.
        /// </summary>
        protected int _currPair;
        protected string _rightPairEffect;

        protected ImageFrame _chest;
        protected float _chestScale;
        protected string _chestName;
		/// <summary>
		/// Target point for cards flying into the chest; it is only set by the four-pair layout.
		/// </summary>
		protected Vector2 _dockPosition;

		protected string _cardsName;
		protected string _hideCard;
		protected float _nextEventTime;
        protected float _stateAge;
		protected GameState _gameState;
		protected float _showCardsDuration;

		protected float _keepShowed;
		protected float _initialHeight;
		protected float _initialWidth;
		
		protected Button _cardToMakeDisappear;

		public RootStageM01 (GameDirector director)
			: base (director)
		{
			this._chest = null;
			
			this._currPair = 0;
			this._currentCard = 0;

			this._cards = new List<Button> ();
			this._cardsPair = new Button[2];

			this._gameState = GameState.Begin;
		}

		public override void HandleInput (InputController input)
		{
			// A click during the preview, after its first 0.4 s, cuts the remaining preview time
			// down to 0.1 s.
			if (this._gameState == GameState.ShowCards && this._stateAge > 0.4f && input.IsButtonRelease (MouseButton.LeftButton)) {
				this._nextEventTime = 0.1f;
			}
            
			base.HandleInput (input);
		}

		public override void LoadControls ()
		{
			
			String[] names = this._cardsName.Split (',');

			for (int i = 0; i < this._totalPair * 2; i++) {
				Button btn = new Button ();
				btn.ID = i + "card";
				// Cards i and i + _totalPair get the same Tag and face; with 4 pairs, cards 1 and
				// 5 both get Tag "1". Tags decide matches, and the face image lives in Overlay,
				// kept transparent while the card is hidden.
				btn.Tag = System.Convert.ToString (i % this._totalPair);
				btn.Image = this._hideCard;
				btn.Overlay = names [i % this._totalPair];
				btn.OverlayScale = 1f;
				btn.OverlayColor = Color.Transparent;
				btn.Click += Card_Click;
				_cards.Add (btn);
				this.UI.Controls.Add (btn);
			}

			//Mescolamento dei cards    
			for (int i = 0; i < this._totalPair * 2; i++) {
				int index1 = GalveVel.Core.Helpers.Randomizer.RandomInt (0, this._totalPair * 2 - 1);
				int index2 = GalveVel.Core.Helpers.Randomizer.RandomInt (0, this._totalPair * 2 - 1);
				Button temp = _cards [index1];
				_cards [index1] = _cards [index2];
				_cards [index2] = temp;
			}

			// Without a chest name no chest is created, and matched pairs then use CorrectMatch
			// instead of DropOnTheChest.
			if (!string.IsNullOrEmpty (this._chestName)) {
				this._chest = new ImageFrame ();
				this._chest.ID = this._chestName;
				this._chest.Image = this._chestName;
				this.UI.Controls.Add (this._chest);
			}

			base.LoadControls ();
		}

		public override void Update (GameTime gameTime)
		{
            float elapsedTime = (Single) gameTime.ElapsedGameTime.TotalSeconds;
            
			this._nextEventTime -= elapsedTime;
			this._stateAge += elapsedTime;

			switch (this._gameState) {
				case GameState.Begin:
					// The first frame moves straight into the preview.
					this.SetState (GameState.ShowCards);
					break;

				case GameState.ShowCards:
					// The preview has ended, so the faces become transparent again and clicking
					// starts.
					if (this._nextEventTime < 0) {//finito di vedere i cards
						foreach (Button btn in this._cards) {
							btn.OverlayColor = Color.Transparent;
							Particles.Spawn ("Doubt1", GameUI.ToAbsolute (btn.Rectangle.Center), 0);
							Audio.Play ("210_esconoCarte");
						}
						this.SetState (GameState.TurnCards);
					}
					break;

				case GameState.TurnCards:
					// All cards are matched.
					if (this._currPair == this._totalPair * 2)
						this.SetState (GameState.Closing);
					break;

				case GameState.Closing:
					// Closing lasts one frame, which is long enough for SetState to start the
					// victory sound and particles.
					this.SetState (GameState.End);
					break;

				case GameState.End:
					if (this._stateAge > 2.5) {
						Particles.Remove ("Closure");
					}
					break;
			}

			base.Update (gameTime);
		}

		protected override void LayoutControls ()
		{

			AnchorControl (this._cards [0], this._scale, 0, 0);
		
			switch (this._totalPair) {
				case 4:
					for (int i = 0; i < (this._totalPair * 2); i++)
						AnchorControl (this._cards [i], this._scale, -233 + 153 * (i % this._totalPair), -198 + 192 * (i / this._totalPair));
        
					if (this._chest != null)
						AnchorControl (this._chest, this._chestScale, -4, 217);
					// The dock point matches the chest anchor, so dropped cards travel onto the
					// chest.
					this._dockPosition = GetRelativeFromAnchor (-4, 217);
					break;
				case 6:
					this._totalPair = 6;

					for (int i = 0; i < (this._totalPair * 2); i++)
						AnchorControl (this._cards [i], this._scale, -248 + 160 * (i % 4), -232 + 219 * (i / 4));
					break;

				case 10:
					this._totalPair = 10;

					for (int i = 0; i < (this._totalPair * 2); i++)
						AnchorControl (this._cards [i], this._scale, -285 + 134 * (i % 5), -200 + 138 * (i / 5));
					break;

				case 14:
					this._totalPair = 14;

					for (int i = 0; i < (this._totalPair * 2); i++)
						AnchorControl (this._cards [i], this._scale, -350 + 116 * (i % 7), -225 + 150 * (i / 7));
					break;
				case  5: 
					break;
			}

			base.LayoutControls ();
		}

		/// <summary>
		/// Does nothing if the state is unchanged; otherwise it resets _stateAge and runs the entry
		/// actions for the new state. CorrectMatch and DropOnTheChest call it again to return to
		/// TurnCards at once.
		/// </summary>
		private void SetState (GameState gameState)
		{
			if (gameState != this._gameState) {
				this._stateAge = 0;
				this._gameState = gameState;

				switch (gameState) {
					case GameState.ShowCards:
						this._nextEventTime = _showCardsDuration;
						foreach (Button btn in this._cards)
							btn.OverlayColor = Color.White;
						break;
					case GameState.KeepShowed:
						// Re-enables the mismatched pair so that clicking either card can continue
						// the game.
						foreach (Button btn in this._cardsPair)
							btn.IsEnabled = true;
						break;
					case GameState.CorrectMatch:
					
						// Each card of the pair adds one to _currPair, so a match adds 2, and each
						// card gets stars and a popping effect.
						for (int i=0; i<2; i++) {
							this._currPair++;

							Particles.Spawn ("rightPair",
                                this._rightPairEffect,
                                GameUI.ToAbsolute(this._cardsPair[i].Rectangle.Center), Vector2.Zero, 0, 0.1f,
								ParticlePosition.Front);

							Actions.AddAction (new ActionDescriptor () {
								Widget = this._cardsPair [i],
								Criteria = ActionCriteria.Duration,
								Effect = ActionEffect.Popping,
								Duration = 2,
								Delay = 0
							});
						}

						// Unhooks the matched cards so that later clicks on them are ignored.
						foreach (Button btn in this._cardsPair) {
							btn.IsEnabled = false;
							btn.IsToggler = false;
							btn.Click -= this.Card_Click;
							btn.Image = this._cardsPair [0].Image.Split (',') [0];
						}

						this.SetState (GameState.TurnCards);
						break;

					case GameState.DropOnTheChest:

						// The chest version of a match: both cards fly to _dockPosition after 0.3
						// s, with the second card shrinking as it goes.
						this._currPair += 2;
						Particles.Spawn ("rightPair","BigStar1",
							GameUI.ToAbsolute (this._cardsPair[0].Rectangle.Center), Vector2.Zero, 0, 0.1f,
							ParticlePosition.Front);

						Actions.AddAction (new ActionDescriptor () {
							Widget = this._cardsPair [0],
							Criteria = ActionCriteria.Translation,
							Effect = ActionEffect.ExponentialVelocity,
							Destination = _dockPosition,
							Delay = 0.3f,
						});

						Particles.Spawn ("rightPair","BigStar1",
							GameUI.ToAbsolute (this._cardsPair[1].Rectangle.Center), Vector2.Zero, 0, 0.1f,
							ParticlePosition.Front);

						Actions.AddAction (new ActionDescriptor () {
							Widget = this._cardsPair [1],
							Criteria = ActionCriteria.Translation,
							Effect = ActionEffect.Diminish,
							Destination = _dockPosition,
							Delay = 0.3f,
						});

						this.SetState (GameState.TurnCards);
						break;

					case GameState.Closing:
						Audio.Play ("210_vittoria");
                        Particles.Spawn("Closure", "Closure2",
                            GameUI.ToAbsolute(GameUI.ReferenceWidth / 2, -50));
						// Sets the timer to zero on entry to Closing.
						this._nextEventTime = 0;
						break;
				}
			}
		}

		protected override GoalStatus CheckGoalStatus ()
		{
            if (this._gameState == GameState.End)
            {
                return GoalStatus.YouSucceeded;
            }
            return GoalStatus.ContinuePlaying;
        }


		protected void ButtonPressed (Button me)
		{
			// A click while a mismatch is showing hides every card of that pair other than the
			// clicked one. Play then returns to TurnCards, so the same click also falls into the
			// block below and becomes the first card of the next attempt.
			if (this._gameState == GameState.KeepShowed) {

				foreach (Button btn in this._cardsPair) {
					if (me != btn) {//se il bottone non è quello stecco disparre
						Actions.AddAction (new ActionDescriptor () {
							Widget = btn,
							Criteria = ActionCriteria.Duration,
							Effect = ActionEffect.Vanish,
							Duration = 0.25f,
							Delay = 0,
							BringToFront = false,
							WhenUpdated = delegate(GameControl x) {
								Button button = (Button)x;
								button.OverlayColor = Color.White * x.Trasparency;
								x.Trasparency = 1;
							}
						});
					}
				}
				this.SetState (GameState.TurnCards);
			}

			if (this._gameState == GameState.TurnCards) {//uno alla volta, li tengo finchè non ne ha due 

				// The card is disabled right away so the same card cannot fill both slots.
				this._cardsPair [this._currentCard] = me;
				me.IsEnabled = false;
				// A card whose face is already fully shown (White), such as a mismatched card
				// clicked again, skips the fade-in.
				if (me.OverlayColor != Color.White) {
					Actions.AddAction (new ActionDescriptor () {
						Widget = me,
						Criteria = ActionCriteria.Duration,
						Effect = ActionEffect.FadeIn,
						Duration = 0.25f,
						Delay = 0,
						BringToFront = false,
						WhenUpdated = delegate(GameControl x) {
							Button button = (Button)x;
							button.OverlayColor = Color.White * x.Trasparency;
							x.Trasparency = 1;
						}
					});
				}
				this._currentCard++;
                 
				if (this._currentCard == 2) {//sono stati cliccati due cards
					// Tags are the pair numbers set in LoadControls.
					if (this._cardsPair [0].Tag == this._cardsPair [1].Tag) {//coincidono
						Audio.Play("210_cartaGiusta");

						if(this._chest!=null)
                            
							this.SetState (GameState.DropOnTheChest);
						else {

							this.SetState (GameState.CorrectMatch);
						}

					} else {//no, non coincidono

						Audio.Play ("210_cartaSbagliata");
                        this.SetState (GameState.KeepShowed);
					}
					// The slot index is reset only after the pair is resolved; after the first
					// card of an attempt only the turning sound plays.
					this._currentCard = 0;//resetto card

				} else
					Audio.Play ("210_carte");
			}
		}

		private void Card_Click (Object sender, EventArgs e)
		{
			Button btn = sender as Button;
			// Disabled cards, meaning already picked or matched ones, do not react to clicks.
			if (btn.IsEnabled) {
				ButtonPressed (sender as Button);

			}
		}
	}
}
