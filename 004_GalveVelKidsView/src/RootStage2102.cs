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
    /// Memory game where matched pairs line up on docking slots. After the last match, the child
    /// drags the odd pair's card into the bin.
    /// </summary>
    public class RootStage2102 : RootStage210
    {
        protected List<Button> _cards;
        protected Button[] _cardsPair;
        protected List<ImageFrame> _whiteCards;
        protected int _currentCard;
        protected List<Button> _findTheWrong;
        protected ImageFrame _recycleBin;
        protected int _totalPair;
        protected int _currPair;
        protected string _cardsName;
        protected string _recycleBinName;
        protected string _wrongCard;
        protected bool _finished;
        protected GameState _gameState;
        protected float _nextEventTime;
        protected float _showCardsDuration;
        protected float _keepShowed;
        protected float _stateAge;
        protected Vector2[] _dockPosition;
        protected enum GameState
        {
            Begin,
            ShowCards,
            TurnCards,
            KeepShowed,
            DropOnTheChest,
            DeleteWrongPair
        }

        public RootStage2102(GameDirector director) : base(director)
        {
            _showCardsDuration = 4.0f;
            // Six pairs make twelve cards. _dockPosition and _whiteCards are sized from this
            // value, so changing it in a subclass constructor after base would desync them.
            _totalPair = 6;
            _currPair = 0;
            _currentCard = 0;
            _cards = new List<Button>();
            _findTheWrong = new List<Button>();
            _cardsPair = new Button[2];
            _recycleBin = new ImageFrame();
            // There is one dock slot per pair, filled in match order through _currPair.
            _dockPosition = new Vector2[_totalPair];
            _gameState = GameState.Begin;
            _whiteCards = new List<ImageFrame>();
        }

        public override void HandleInput(InputController input)
        {
            if (_gameState == GameState.ShowCards && _stateAge > .4f && input.IsButtonRelease(MouseButton.Left))
            {
                _nextEventTime = .1f;
            }
            base.HandleInput(input);
        }

        public override void LoadControls()
        {
            // White frames mark the empty dock slots under where matched cards will land.
            for (int i = 0; i < _totalPair; i++)
            {
                ImageFrame card = new ImageFrame();
                card.ID = i + "whitecard";
                card.Image = "dot_1";
                card.ImageColor = Color.White;
                UI.Controls.Add(card);
                _whiteCards.Add(card);
            }
            string[] cards = _cardsName.Split(',');
            for (int i = 0; i < _totalPair*2; i++)
            {
                Button card = new Button();
                card.ID = i + "card";
                card.Tag = Convert.ToString(i % _totalPair);
                // The entry at index _totalPair, the seventh, is the shared card back.
                card.Image = cards[_totalPair];
                card.Overlay = cards[i % _totalPair];
                card.OverlayScale = 1.0f;
                card.OverlayColor = Color.Transparent;
                card.Click += Button_Click;
            
                UI.Controls.Add(card);
                _cards.Add(card);
            }
            _recycleBin = new ImageFrame();
            _recycleBin.ID = _recycleBinName;
            _recycleBin.Image = _recycleBinName;
            UI.Controls.Add(_recycleBin);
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
                case GameState.DropOnTheChest:
                    break;
                case GameState.DeleteWrongPair:
                    break;
            }
            base.Update(gameTime);
        }

        protected override void LayoutControls()
        {
            float scale = .65f;
            AnchorControl(_recycleBin, scale, 273.0f, 265f);
            for (int i = 0; i < _totalPair * 2; i++)
            {
                // Four columns and three rows. Slot (col, row) sits at (-358 + 134 * col, -232 +
                // 182 * row), so index 7 is at (44, -50).
                AnchorControl(_cards[i], scale, -358.0f + 134 * (i % 4), -232 + 182 * (i / 4));
            }
            for (int i = 0; i < _totalPair; i++)
            {
                // The dock is a two-column grid to the right. Slot i sits at (192 + 157 * (i % 2),
                // -232 + 182 * (i / 2)), so slot 3 is at (349, -50).
                _dockPosition[i] = GetRelativeFromAnchor(192.0f + 157 * (i % 2), -232 + 182 * (i / 2));
                AnchorControl(_whiteCards[i],scale,192.0f+157*(i%2),-232 + 182*(i/2));
                // Slots are sized 5 px smaller than a card. This reads _cards[0], so the cards
                // must be anchored first.
                _whiteCards[i].Height = _cards[0].Height - 5.0f;
                _whiteCards[i].Width = _cards[0].Width - 5.0f;
                // Re-anchoring after the resize keeps the smaller frame placed on the same anchor.
                AnchorControl(_whiteCards[i],192.0f + 157*(i % 2),-232 + 182*(i/2));
            }
            base.LayoutControls();
        }

        private void SetState(GameState gameState)
        {
            if (gameState == _gameState) return;
            _stateAge = 0.0f;
            
            _gameState = gameState;


            switch (gameState)
            {
                case GameState.ShowCards:
                    _nextEventTime = _showCardsDuration;
                    foreach (Button bt in _cards)
                    {
                        bt.OverlayColor = Color.White;
                    }
                    break;
                case GameState.KeepShowed:
                    foreach (Button bt in _cardsPair)
                    {
                        bt.IsEnabled = true;
                    }
                    break;
                case GameState.DropOnTheChest:
                    // Only the last pair's first card gets EnableDrag on completion. By then
                    // _currPair has already reached _totalPair and the state is DeleteWrongPair.
                    if (_currPair + 1 == _totalPair)
                    {
                        Particles.Spawn("rigthMatch", "BigStar1", GameUI.ToAbsolute(_cardsPair[0].Rectangle.Center), Vector2.Zero,  0.0f, 0.1f, ParticlePosition.Back);
                        Actions.AddAction(new ActionDescriptor
                                          {
                                              Widget = _cardsPair[0],
                                              Criteria = ActionCriteria.None,
                                              Effect = ActionEffect.MoveTo | ActionEffect.Rotate,
                                              Destination = _dockPosition[_currPair],
                                              Delay = .3f,
                                              BringToFront = true,
                                              WhenCompleted = EnableDrag
                                          });
                    }
                    else
                    {
                        Particles.Spawn("rigthMatch","BigStar1", GameUI.ToAbsolute(_cardsPair[0].Rectangle.Center), Vector2.Zero,  0.0f, 0.1f, ParticlePosition.Back);
                        Actions.AddAction(new ActionDescriptor
                                          {
                                              Widget = _cardsPair[0],
                                              Criteria = ActionCriteria.None,
                                              Effect = ActionEffect.MoveTo | ActionEffect.Rotate,
                                              Destination = _dockPosition[_currPair],
                                              Delay = .3f,
                                              BringToFront = true
                                          });
                    }
                    Particles.Spawn("rigthMatch", "BigStar1", GameUI.ToAbsolute(_cardsPair[1].Rectangle.Center), Vector2.Zero,  0.0f, 0.1f, ParticlePosition.Back);
                    Actions.AddAction(new ActionDescriptor
                                      {
                                          Widget = _cardsPair[1],
                                          Criteria = ActionCriteria.None,
                                          Effect = ActionEffect.MoveTo | ActionEffect.Rotate | ActionEffect.RotateAndScale,
                                          Destination = _dockPosition[_currPair],
                                          Delay = .3f,
                                          BringToFront = true,
                                      });
                    // The increment has to come after the three actions above capture
                    // _dockPosition[_currPair].
                    _currPair++;
                    foreach (Button bt in _cardsPair)
                    {
                        bt.IsEnabled = false;
                        bt.IsToggler = false;
                        // Docked cards are removed from the click game for good. The only way to
                        // interact with them from here is dragging.
                        bt.Click -= Button_Click;
                        // Both cards take the first comma-separated segment of the first card's
                        // Image, so the pair shares one image.
                        bt.Image = _cardsPair[0].Image.Split(',')[0];
                    }
                    // One card per pair is recorded. These are the only candidates for dragging.
                    _findTheWrong.Add(_cardsPair[0]);
                    if (_currPair == _totalPair)
                    {
                        // Once the last slot is filled, the stage moves into the drag phase
                        // instead of returning to TurnCards.
                        SetState(GameState.DeleteWrongPair);
                        break;
                    }
                    SetState(GameState.TurnCards);
                    break;
                case GameState.TurnCards:
                    break;
                case GameState.DeleteWrongPair:
                    break;
            }
        }

        protected override GoalStatus CheckGoalStatus()
        {
         
            // _currPair reaches _totalPair when the board is full. Dropping the odd card in the
            // bin adds one more through CardsDropped, which completes the goal.
            if (_totalPair+1 == _currPair)
                return GoalStatus.Success;

            return GoalStatus.InProgress;
            
        }

        protected void EnableDrag(GameControl gameControl = null)
        {
            foreach (Button button in _findTheWrong)
            {
                button.IsEnabled = true;
            }
            // Drag handlers are attached here and not at load, so dragging only works once the
            // board is complete.
            MouseDragBegin += RootStage262_MouseDragBegin;
            MouseDragEnd += RootStage262_MouseDragEnd;
            if (_gameState == GameState.DeleteWrongPair)
            {
                Actions.AddAction(new ActionDescriptor
                                  {
                                      Widget = _recycleBin,
                                      Criteria = ActionCriteria.Timed,
                                      Effect = ActionEffect.Wiggle,
                                      Duration = 2.5f
                                  });
                foreach (Button button in _findTheWrong)
                {
                    // Only the docked card whose face matches _wrongCard wiggles, as a hint to the
                    // child.
                    if (button.Overlay == _wrongCard)
                    {
                        Actions.AddAction(new ActionDescriptor
                                          {
                                              Widget = button,
                                              Criteria = ActionCriteria.Timed,
                                              Effect = ActionEffect.Wiggle,
                                              Duration = 1.5f,
                                              Delay = 0,
                                              BringToFront = false
                                          });
                    }
                }
            }
        }

        protected void ButtonPressed(Button button)
        {
            
            if (_gameState == GameState.KeepShowed)
            {
                foreach (Button bt in _cardsPair)
                {
                    if (button != bt)
                    {
                        Actions.AddAction(new ActionDescriptor
                        {
                            Widget = bt,
                            Criteria = ActionCriteria.Timed,
                            Effect = ActionEffect.RenderFade,
                            Duration = .25f,
                            Delay = 0,
                            BringToFront = false,
                            WhenUpdated = x =>
                            {
                                var cast_x = x as Button;
                                cast_x.OverlayColor = Color.White * cast_x.Trasparency;
                                cast_x.Trasparency = 1.0f;
                            }
                        });
                    }
                }
                SetState(GameState.TurnCards);
            }

            if (_gameState == GameState.TurnCards)
            {
                _cardsPair[_currentCard] = button;
                button.IsEnabled = false;
                // A face already shown as white, for example after a click in KeepShowed, does not
                // replay the reveal.
                if (button.OverlayColor != Color.White)
                {
                    Actions.AddAction(new ActionDescriptor
                                      {
                                          Widget = button,
                                          Criteria = ActionCriteria.Timed,
                                          Effect = ActionEffect.RenderHighlight,
                                          Duration = .25f,
                                          Delay = 0,
                                          BringToFront = false,
                                          WhenUpdated = x =>
                                                        {
                                                            var cast_x = x as Button;
                                                            cast_x.OverlayColor = Color.White*cast_x.Trasparency;
                                                            cast_x.Trasparency = 1.0f;
                                                        }
                                      });
                }
                
                _currentCard++;
                if (_currentCard == 2)
                {
                    
                    // A matching Tag means the two buttons were created from the same face index,
                    // i % _totalPair.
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
        /// <summary>
        /// Runs after the odd card has faded into the bin. It lifts _currPair past _totalPair so
        /// the goal check succeeds.
        /// </summary>
        protected void CardsDropped(GameControl gameControl = null)
        {
            _currPair++;
        }

        private void Button_Click(object sender, EventArgs e)
        {
            Button button = sender as Button;
            if (button.IsEnabled)
            {
                ButtonPressed(button);
            }
        }

        private void RootStage262_MouseDragEnd(object sender, MouseDragEventArgs e)
        {
            
            // A drop is refused unless the checks below pass, so a released card is treated as not
            // dropped.
            e.Cancel = true;
            e.Action = MouseDropAction.NotAllowed;
            // The _finished check means only the first correct drop counts. Without it,
            // CardsDropped could push _currPair further.
            if (((Button)e.Control).Overlay == _wrongCard && !_finished)
            {
                float distance = (e.Control.Rectangle.Center - _recycleBin.Rectangle.Center).Length();
                // The drop counts within 150 units between the centres of the card and the bin.
                if (distance < 150.0f)
                {
                    e.Cancel = false;
                    e.Action = MouseDropAction.TrashCan;
                    _finished = true;
                    Audio.Play("210_vittoria2");
                    Actions.AddAction(new ActionDescriptor
                                      {
                                          Widget = e.Control,
                                          BringToFront = true,
                                          Criteria = ActionCriteria.Timed,
                                          Effect = ActionEffect.RenderFade|ActionEffect.Shrink,
                                          Delay = 0,
                                          Duration = 1.0f,
                                          WhenCompleted = CardsDropped,
                                      });
                }
            }
        }

        private void RootStage262_MouseDragBegin(object sender, MouseDragEventArgs e)
        {
            if (!(e.Control is Button)) return;
            if (_finished)return;
            // Drag is cancelled for any enabled button that is not a docked pair card. Non-button
            // controls are left alone.
            e.Cancel = e.Control.IsEnabled && !_findTheWrong.Contains((Button) e.Control);
        }

    }

    public class Stage21021 :RootStage2102
    {
        public Stage21021(GameDirector director) : base(director)
        {
        }

        public override void Initialize(PlayerIndex? controllingPlayer ,ViewSettings settings)
        {
            BackgroundImage = "Chapters/Chapter10/Backgrounds/back_21021";
            BackgroundMusic = "main_theme_piano";
            base.Initialize(controllingPlayer, settings);
        }

        public override void LoadControls()
        {
            _recycleBinName = "2102_Cestino";
            // Six faces, then the card back at index 6. Face F is the odd one out.
            _cardsName = "21021_A,21021_B,21021_C,21021_D,21021_E,21021_F,21021_X";
            _wrongCard = "21021_F";
            base.LoadControls();
        }
    }

    public class Stage21022 :RootStage2102 
    {
        public Stage21022(GameDirector director) : base(director)
        {
        }

        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            BackgroundImage = "Chapters/Chapter10/Backgrounds/back_21022";
            BackgroundMusic = "main_theme_piano";
            base.Initialize(controllingPlayer, settings);
        }

        public override void LoadControls()
        {
            _recycleBinName = "2102_Cestino";
            _cardsName = "21022_A,21022_B,21022_C,21022_D,21022_E,21022_F,21022_X";
            _wrongCard = "21022_F";
            base.LoadControls();
        }
    }
}
