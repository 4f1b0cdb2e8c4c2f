using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using GalveVel.Core.View;
using GalveVel.Core.UI;
using GalveVel.Core.Input;
using GalveVel.Core.Render;
using GalveVel.Core.Helpers;
using GalveVel.Kids.UI;
using GalveVel.Kids.Logic;

namespace GalveVel.Kids.View
{
    /// <summary>
    /// Memory game where matched pairs fly into a chest. Subclasses supply _cardsName and
    /// _chestName before calling base.LoadControls, because LoadControls reads both.
    /// </summary>
    public class RootStage2101 : RootStage210
    {
        protected float _scale;
        protected List<Button> _cards;
        protected Button [] _cardsPair;
        protected ImageFrame _chest;
        protected float _chestRescale;
        protected int _currentCard;
        protected int _totalPair;
        protected int _currPair;
        protected string _cardsName;
        protected string _chestName;
        protected float _nextEventTime;
        protected float _stateAge;
        protected GameState _gameState;
        protected float _keepShowed;
        protected Vector2 _dockPosition;
        protected float _initialHeight;
        protected float _initialWidth;
        protected float[] _distanceToDisappear;
        protected enum GameState
        {
            Begin,
            ShowCards,
            TurnCards,
            KeepShowed,
            DropOnTheChest
        }

        public RootStage2101(GameDirector director) : base(director)
        {
            _chestRescale = 1.0f;
            _scale = .65f;
            // Four pairs make eight cards. Layout puts _totalPair cards per row, so the two rows
            // only fill evenly while there are exactly two cards per pair.
            _totalPair = 4;
            _currPair = 0;
            _currentCard = 0;
            _cards = new List<Button>();
            _cardsPair = new Button[2];
            _distanceToDisappear = new float[2];
            _dockPosition = new Vector2();
            _gameState = GameState.Begin;
        }

        public override void HandleInput(InputController input)
        {
            // Releasing the mouse during the preview cuts the remaining show time to 0.1 s. The
            // 0.4 s guard stops the click that opened the stage from skipping the preview at once.
            if (_gameState == GameState.ShowCards && _stateAge > .4f && input.IsButtonRelease(MouseButton.Left))
            {
                _nextEventTime = .1f;
            }
            base.HandleInput(input);
        }

        public override void LoadControls()
        {
            // _cardsName needs _totalPair + 1 entries. The first _totalPair entries are the faces,
            // and the entry at index _totalPair is the shared card back, e.g. "21011_X" at index
            // 4.
            string[] cards = _cardsName.Split(',');
            for (int i = 0; i < _totalPair * 2; i++)
            {
                Button card = new Button();
                card.ID = i + "card";
                // Cards i and i + _totalPair get the same Tag, which is what makes them a pair.
                // For example, cards 1 and 5 both get "1".
                card.Tag = Convert.ToString(i % _totalPair);
                card.Image = cards[_totalPair];
                card.Overlay = cards[i % _totalPair];
                card.OverlayScale = 1.0f;
                // Faces start hidden. A transparent overlay shows only the back image.
                card.OverlayColor = Color.Transparent;
                card.Click += Button_Click;
                _cards.Add(card);
                UI.Controls.Add(card);
            }
            _chest = new ImageFrame();
            _chest.ID = _chestName;
            _chest.Image = _chestName;
            UI.Controls.Add(_chest);
            // Shuffling makes _totalPair * 2 random swaps over the whole list. It runs after the
            // cards are added to UI.Controls, so it only changes the order in _cards, and through
            // it each card's slot in LayoutControls.
            for (int i = 0; i < _totalPair * 2; i++)
            {
                int i1 = Randomizer.RandomInt(0, _totalPair * 2 - 1);
                int i2 = Randomizer.RandomInt(0, _totalPair * 2 - 1);
                Button tmp = _cards[i1];
                _cards[i1] = _cards[i2];
                _cards[i2] = tmp;
            }

            base.LoadControls();
        }

        public override void Update(GameTime gameTime)
        {
            float elapsedTime = (float)gameTime.ElapsedGameTime.TotalSeconds;

            // _nextEventTime keeps counting down in every state. Only ShowCards reads it, and
            // SetState resets it on entering that state.
            _nextEventTime -= elapsedTime;
            _stateAge += elapsedTime;

            switch (_gameState)
            {
                case GameState.Begin:
                    SetState(GameState.ShowCards);
                    break;
                case GameState.ShowCards:
                    if (_nextEventTime < 0.0f)
                    {
                        // Sound and particles fire once per card, so all eight effects start in
                        // the same frame.
                        foreach (Button c in _cards)
                        {
                            c.OverlayColor = Color.Transparent;
                            Particles.Spawn("Doubt1", GameUI.ToAbsolute(c.Rectangle.Center), 0);
                            Audio.Play("210_esconoCarte");
                        }

                        SetState(GameState.TurnCards);
                    }
                    break;
                case GameState.TurnCards:
                    break;
                case GameState.KeepShowed:
                    break;
            }
            base.Update(gameTime);
        }

        protected override void LayoutControls()
        {

            for (int i = 0; i < _totalPair * 2; i++)
            {
                // Grid of _totalPair columns. Column x = -233 + 153 * col and row y = -198 + 192 *
                // row, so index 5 lands in column 1, row 1, at (-80, -6).
                AnchorControl(_cards[i], _scale, -233.0f + 153 * (i % _totalPair), -198 + 192 * (i / _totalPair));
            }
            // The dock is the chest's anchor point. Matched cards move there in DropOnTheChest.
            _dockPosition = GetRelativeFromAnchor(-4.0f, 217f);
            AnchorControl(_chest, _scale * _chestRescale, -4.0f, 217f);
            base.LayoutControls();
        }

        private void SetState(GameState gameState)
        {
            // Re-entering the current state is ignored, so entry actions run only on a real
            // change.
            if (gameState == _gameState) return;
            _stateAge = 0.0f;
          
            _gameState = gameState;


            switch (gameState)
            {
                // Entry reveals every face for 3 s. Update hides them again when _nextEventTime
                // drops below zero.
                case GameState.ShowCards:
                    _nextEventTime = 3.0f;
                    foreach (Button bt in _cards)
                    {
                        bt.OverlayColor = Color.White;
                    }
                    break;
                // The mismatched pair stays face-up and is enabled again. The next click in
                // ButtonPressed turns it back down.
                case GameState.KeepShowed:
                    foreach (Button bt in _cardsPair)
                    {
                        bt.IsEnabled = true;
                    }
                    break;
                case GameState.DropOnTheChest:
                    Particles.Spawn("rightPair", "BigStar1", GameUI.ToAbsolute(_cardsPair[0].Rectangle.Center), Vector2.Zero,  0.0f, 0.1f, ParticlePosition.Back);
                    // Only the first card's action carries WhenCompleted. CardsDropped is
                    // therefore counted once per pair, not once per card.
                    Actions.AddAction(new ActionDescriptor
                                      {
                                          Widget = _cardsPair[0],
                                          Criteria = ActionCriteria.None,
                                          Effect = ActionEffect.MoveTo | ActionEffect.Shrink | ActionEffect.RenderFade,
                                          Destination = _dockPosition,
                                          Delay = .3f,
                                          WhenCompleted = CardsDropped
                                      });
                    Particles.Spawn("rightPair", "BigStar1", GameUI.ToAbsolute(_cardsPair[1].Rectangle.Center), Vector2.Zero,  0.0f, 0.1f, ParticlePosition.Back);
                    Actions.AddAction(new ActionDescriptor
                                      {
                                          Widget = _cardsPair[1],
                                          Criteria = ActionCriteria.None,
                                          Effect = ActionEffect.MoveTo | ActionEffect.Shrink | ActionEffect.RenderFade,
                                          Destination = _dockPosition,
                                          Delay = .3f
                                      });
                    // Play goes back to TurnCards straight away while the cards are still flying.
                    // The actions hold their own widget references.
                    SetState(GameState.TurnCards);
                    break;
                case GameState.TurnCards:
                    break;
            }
            

        }

        protected override GoalStatus CheckGoalStatus()
        {
            // Success is reached only after the last pair's first-card action has finished, not
            // when the match is made.
            if (_currPair == _totalPair)
                return GoalStatus.Success;

            return GoalStatus.InProgress;

        }

        /// <summary>
        /// Runs when a pair's first card reaches the chest. Victory audio plays exactly once, when
        /// the count reaches _totalPair.
        /// </summary>
        protected void CardsDropped(GameControl gameControl = null)
        {
            _currPair++;
            if(_currPair == _totalPair)
            {
                Audio.Play("210_vittoria");
            }
                
        }

        protected void ButtonPressed(Button me)
        {
            // In KeepShowed the click first fades the other shown card back down, then falls
            // through to the TurnCards branch below. That way the same click also turns the card
            // it landed on.
            if(_gameState == GameState.KeepShowed)
            {
                foreach (Button button in _cardsPair)
                {
                    // The clicked card is left face-up, since it becomes the first card of the new
                    // pair.
                    if (me != button)
                    {
                        Actions.AddAction(new ActionDescriptor
                        {
                                Widget= button,
                                Criteria = ActionCriteria.Timed, 
                                Effect = ActionEffect.RenderFade,
                                Duration = .25f,
                                Delay = 0,
                                BringToFront = false,
                            WhenUpdated = x =>
                                          {
                                              var cast_x = x as Button;
                                              // While the fade runs, the overlay alpha follows the
                                              // control's transparency. The transparency is then
                                              // reset to 1, so the base image stays fully visible.
                                              cast_x.OverlayColor = Color.White*cast_x.Trasparency;
                                              cast_x.Trasparency = 1.0f;
                                          }
                        });
                    }
                }
                SetState(GameState.TurnCards);
            }

            if(_gameState == GameState.TurnCards)
            {
                // _currentCard is 0 or 1 here. It is reset to 0 once two cards are held, so the
                // index stays inside _cardsPair.
                _cardsPair[_currentCard] = me;
                // Disabling the card stops a second click on it from counting as its own pair.
                me.IsEnabled = false;
                // If the face is already white, for example after a click during KeepShowed, the
                // reveal animation is skipped.
                if(me.OverlayColor != Color.White)
                {

                    Actions.AddAction(new ActionDescriptor
                                  {
                                      Widget = me,
                                      Criteria = ActionCriteria.Timed,
                                      Effect = ActionEffect.RenderHighlight,
                                      Duration = .25f,
                                      Delay = 0,
                                      BringToFront = false,
                                      WhenUpdated = x =>
                                                    {
                                                        var cast_x = x as Button;
                                                        cast_x.OverlayColor =  Color.White*cast_x.Trasparency;
                                                        cast_x.Trasparency = 1.0f;
                                                    }
                                  });
                }
               
                _currentCard++;
                if (_currentCard == 2)
                {
                    // Tags are compared as strings with ==, which in C# compares their values.
                    if (_cardsPair[0].Tag == _cardsPair[1].Tag)
                    {
                        Audio.Play("210_cartaGiusta");
                        SetState(GameState.DropOnTheChest);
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
            Button button = sender as Button;
            // Disabled cards ignore clicks. This covers cards already turned or already dropped.
            if (button.IsEnabled)
            {
                ButtonPressed(button);
            }
        }
    }

    public class Stage21011 :RootStage2101 
    {
        public Stage21011(GameDirector director) : base(director)
        {
        }

        public override void Initialize(PlayerIndex? controllingPlayer ,ViewSettings settings)
        {
            BackgroundImage = "Chapters/Chapter10/Backgrounds/back_21011";
            BackgroundMusic = "main_theme_piano";
            base.Initialize(controllingPlayer, settings);
        }

        public override void LoadControls()
        {
            _chestName = "21011_Contenitore";
            // Four faces, then the card back at index 4.
            _cardsName = "21011_A,21011_B,21011_C,21011_D,21011_X";
            base.LoadControls();
        }
    }

     public class Stage21012 : RootStage2101
     {
         public Stage21012(GameDirector director)
             : base(director)
         {
         }

         public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
         {
             BackgroundImage = "Chapters/Chapter10/Backgrounds/back_21012";
             BackgroundMusic = "main_theme_piano";
             base.Initialize(controllingPlayer, settings);
         }

         public override void LoadControls()
         {
             _chestName = "21012_Contenitore";
             _cardsName = "21012_A,21012_B,21012_C,21012_D,21012_X";
             base.LoadControls();
         }
     }
     public class Stage21013 : RootStage2101
     {
         public Stage21013(GameDirector director)
             : base(director)
         {
         }

         public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
         {
             BackgroundImage = "Chapters/Chapter10/Backgrounds/back_21013";
             BackgroundMusic = "main_theme_piano";
             base.Initialize(controllingPlayer, settings);
         }

         public override void LoadControls()
         {
             _chestName = "21013_Contenitore";
             _cardsName = "21013_A,21013_B,21013_C,21013_D,21013_X";
             base.LoadControls();
         }
     }
     public class Stage21014 : RootStage2101
     {
         public Stage21014(GameDirector director)
             : base(director)
         {
         }

         public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
         {
             BackgroundImage = "Chapters/Chapter10/Backgrounds/back_21014";
             BackgroundMusic = "main_theme_piano";
             base.Initialize(controllingPlayer, settings);
         }

         public override void LoadControls()
         {
             _chestName = "21014_Contenitore";
             _cardsName = "21014_A,21014_B,21014_C,21014_D,21014_X";
             base.LoadControls();
         }
     }
}
