using System;
using System.Collections.Generic;
using GalveVel.Core;
using GalveVel.Core.Helpers;
using GalveVel.Core.Render;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using GalveVel.Kids.Logic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace GalveVel.Kids.View
{
    /// <summary>
    /// Memory game. Cards are matched by equal Tag, and the game is won after _totalPair pairs.
    /// </summary>
    public class RootStage2141b : RootStage214a
    {
        #region Enumerations

        protected enum GameState
        {
            Begin,
            TurnCards,
            KeepShowed,
            CorrectMatch,
            YouWin
        }

        #endregion

        #region Fields

        protected List<Button> _cards;
        protected Button[] _cardsPair;
        /// <summary>
        /// Counts how many cards of the current pair have been picked so far: 0 or 1.
        /// </summary>
        protected int _currentCard;
        protected int _totalPair;
        protected int _currPair;

        protected string _cardsName1;
        protected string _cardsName2;
        protected string _hideCard;
        protected float _scale;

        //Game colors
        protected Color _font1Color;
        protected Color _font2Color;

        protected GameState _gameState;
        protected float _nextEventTime;

        //Stage specific variables
        protected float _keepShowed;

        //Activity specific variables
        protected string _backgroundFileName;
        protected string _context;

        #endregion

        #region Constructors        
        public RootStage2141b(GameDirector director)
            : base(director)
        {

            _scale = 0.65f;
            // 10 pairs means 20 cards, laid out by LayoutControls on a 5-column grid.
            _totalPair = 10;

            _currPair = 0;
            _currentCard = 0;
            _cards = new List<Button>();
            _cardsPair = new Button[2];

            _gameState = GameState.Begin;
        }
        #endregion

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            //Music
            this.BackgroundMusic = "main_theme";

            //Stage specific backgorund
            this.BackgroundImage = _backgroundFileName;
            
            // The localization context must be set before base initialization.
            this.Localization.SetContext(_context);
            base.Initialize(controllingPlayer, settings);
        }

        #region Update

        public override void Update(GameTime gameTime)
        {
            _nextEventTime -= (float)gameTime.ElapsedGameTime.TotalSeconds;

            switch (_gameState)
            {
                case GameState.Begin:
                    // Begin runs for a single frame: the instruction is played and the state moves
                    // on at once.
                    Audio.Play(GameContext.Current.Dictionary.GetResource<string>("TrovaLeCoppie"));
                    SetState(GameState.TurnCards); 
                    break;
                case GameState.TurnCards:
                    // _currPair only increases when the scale-out of a matched card finishes, so
                    // the win follows about 2 seconds after the last match.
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
            base.Update(gameTime);
        }

        #endregion

        #region Layout and states management

        protected override void LayoutControls()
        {
            // _cards must hold at least _totalPair * 2 buttons here. Example: i = 7 is column 2,
            // row 1, so it is anchored at (-11, -73).
            for (int i = 0; i < (_totalPair * 2); i++)
            {
                AnchorControl(_cards[i], _scale, -281 + (135 * (i % 5)), -209 + (136 * (i / 5)));
            }
            base.LayoutControls();
        }

        private void SetState(GameState gameState)
        {
            // Setting the same state again does nothing, so the entry actions below never run
            // twice in a row.
            if (gameState == _gameState)
                return;

            _gameState = gameState;

            switch (gameState)
            {
                case GameState.KeepShowed:
                    foreach (Button card in _cardsPair)
                    {
                        // Re-enables the two mismatched cards so they can be picked again.
                        card.IsEnabled = true;
                    }
                    break;

                case GameState.CorrectMatch:
                    Particles.Spawn("RightMatch", "Wordsearch", GameUI.ToAbsolute(_cardsPair[0].Rectangle.Center), Vector2.Zero, 0, 0.1f, ParticlePosition.BehindViews);
                    ActionDescriptor action1 = new ActionDescriptor()
                    {
                        Widget = _cardsPair[0],
                        Criteria = ActionCriteria.None,
                        Effect = ActionEffect.None | ActionEffect.ScaleTo,
                        Duration = 2,
                        Delay = 0,
                        WhenCompleted = OnCardsDropped,
                    };
                    Actions.AddAction(action1);

                    Particles.Spawn("RightMatch", "BubbleShotSmall", GameUI.ToAbsolute(_cardsPair[1].Rectangle.Center), Vector2.Zero, 0, 0.1f, ParticlePosition.BehindViews);
                    ActionDescriptor action2 = new ActionDescriptor()
                    {
                        Widget = _cardsPair[1],
                        Criteria = ActionCriteria.None,
                        Effect = ActionEffect.None | ActionEffect.ScaleTo,
                        Duration = 2,
                        Delay = 0,
                    };
                    Actions.AddAction(action2);
                    // Play resumes while the matched cards are still animating away.
                    SetState(GameState.TurnCards);
                    break;
            }
        }

        protected override GoalStatus CheckGoalStatus()
        {
            if (_totalPair == _currPair)
            {
                return GoalStatus.Success;
            }
            return GoalStatus.KeepPlaying;
        }

        protected void OnCardsDropped(GameControl gameControl = null)
        {
            _currPair++;
            if (_totalPair == _currPair)
            {
                Audio.Play("214_vittoria");
            }
        }
        #endregion

        #region Mouse Events

        protected void ButtonPressed(Button me)
        {
            // The first press after a mismatch turns the failed pair back over, except the card
            // being pressed. It then falls through to TurnCards, where that card counts as the
            // first pick of the new pair.
            if (_gameState == GameState.KeepShowed)
            {
                foreach (Button card in _cardsPair)
                {
                    card.IsToggled = true;
                    if (card.FontColor == Color.Transparent)
                    {
                        if (card.ID[card.ID.Length - 1] == '1')
                        {
                            card.FontColor = _font1Color;
                        }
                        else
                        {
                            card.FontColor = _font2Color;
                        }                        
                    }
                    else
                    {
                        card.FontColor = Color.Transparent;
                    }

                    if (me == card)
                    {
                        card.IsToggled = false;
                        if (card.ID[card.ID.Length - 1] == '1')
                        {
                            card.FontColor = _font1Color;
                        }
                        else
                        {
                            card.FontColor = _font2Color;
                        }  
                    }
                }
                // This is assigned directly instead of calling SetState, so no state entry action
                // runs.
                _gameState = GameState.TurnCards;
            }

            if (_gameState == GameState.TurnCards)
            {
                _cardsPair[_currentCard] = me;
                // Disabling the card stops the same card from being picked twice within one pair.
                me.IsEnabled = false;
                _currentCard++;
                if (_currentCard == 2)
                {
                    // Cards with equal tags form a pair. Example: pairing card 1 with card 2 shows
                    // a match only when both tags are equal.
                    if (_cardsPair[0].Tag == _cardsPair[1].Tag)
                    {
                        Audio.Play("214_cartaGiusta");
                        SetState(GameState.CorrectMatch);
                    }
                    else
                    {
                        Audio.Play("214_cartaSbagliata");
                        SetState(GameState.KeepShowed);
                    }

                    _currentCard = 0;
                }
                else
                {
                    Audio.Play("214_carte");
                }          
            }
        }

        protected void Button_Click(object sender, EventArgs e)
        {
            Button me = sender as Button;
            // Only enabled cards react. The face is flipped by toggling its text color, where an
            // ID ending in '1' takes _font1Color.
            if (me.IsEnabled)
            {
                if (me.FontColor == Color.Transparent)
                {
                    if (me.ID[me.ID.Length - 1] == '1')
                    {
                        me.FontColor = _font1Color;
                    }
                    else
                    {
                        me.FontColor = _font2Color;
                    }
                }
                else
                {
                    me.FontColor = Color.Transparent;
                }
                ButtonPressed(me);
            }
        }
        #endregion 
    }
}
