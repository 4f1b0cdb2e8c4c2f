/*
 * Runs a timed arithmetic picture sequence for one stage. Each round picks an unplayed level at
 * random, then reveals the left group of items, its number, the operator, the right group and its
 * number, the equals signs and the result group. It then marks and moves off the first _operand2
 * result items and shows the answer buttons. Update drives the sequence by advancing _gameState to
 * the next enum value every 1200 ms, while SetState does each state's entry work on pooled
 * controls built once in LoadControls. Once the state reaches CorrectAnswer, a 2.5 second
 * countdown ends the round, and a fade-in followed by its FadingComplete event starts the next
 * round until five rounds are done.
 */
using System.Linq;
using System.Collections.Generic;

using Microsoft.Xna.Framework;

using GalveVel.Core;
using GalveVel.Core.UI;
using GalveVel.Core.Logic;
using GalveVel.Core.View;
using GalveVel.Core.Helpers;
using GalveVel.Core.Localization;

using GalveVel.Kids.Localization;
using LK = GalveVel.Kids.Localization.LK;
using GalveVel.Kids.Logic;

namespace GalveVel.Kids.View
{
    public class RootStage215a : PlayView
    {
        #region Constants and Fields

        /// <summary>
        /// Range of level indices ChoseLevel draws from; it must always leave an index not yet in
        /// _playedLevels, or the draw never ends.
        /// </summary>
        protected int _totalAvaiableLevels;
        /// <summary>
        /// Rounds needed to finish the stage (5). StageCompleted increments _playedLevelsCount, and
        /// reaching exactly this value stops timed advancing and reports success.
        /// </summary>
        protected int _levelsToComplete;
        protected int _playedLevelsCount;
        /// <summary>
        /// Level indices already drawn this stage, so no level repeats within it.
        /// </summary>
        protected List<int> _playedLevels;

        /// <summary>
        /// Milliseconds since the last state change; SetState resets it and Update compares it with
        /// 1200 to advance.
        /// </summary>
        protected float _stateTime;
        protected GameState _gameState;

        #region Symbol Colors

        protected Color _symbolColor;

        #endregion

        #region Sub Attributes

        /// <summary>
        /// Order matters: Update moves any state it does not handle explicitly to the next value by
        /// adding 1, so Begin through ShowAnswers play in declared order and ShowAnswers leads into
        /// ChooseSolution, which waits.
        /// </summary>
        protected enum GameState
        {
            Begin,
            ChoseLevel,
            ShowLeftItems,
            ShowLeftNumber,
            ShowOperation,
            ShowRightItems,
            ShowRightNumber,
            ShowEqualSymbols,
            ShowResultItems,
            ShowDiffInResult,
            RemoveDiffInResult,
            ShowAnswers,
            ChooseSolution,
            CorrectAnswer,
            StageCompleted
        }

        /// <summary>
        /// Chooses how RemoveDiffInResult ends: Peel shows _peel and disables the moved items at
        /// the end, FruitGround only disables them, and FallGround leaves them where they land.
        /// </summary>
        public enum SubstractionMode
        {
            FallGround,
            Peel,
            FruitGround
        }

        #endregion

        #region Timing Attributes

        /// <summary>
        /// Seconds left in CorrectAnswer before StageCompleted; set to 2.5 on entry.
        /// </summary>
        protected float _countdown;

        #endregion

        #region Buttons and Controls

        protected SubstractionMode _subMode;

        protected FadeFrame _fadeFrame;

        protected int _operand1;
        protected int _operand2;
        protected int _result;

        /// <summary>
        /// How many result items ShowResultItems reveals; the first _operand2 of them are later
        /// reskinned and moved away.
        /// </summary>
        protected int _resultToShow;

        /// <summary>
        /// Values of the answer choices; ShowAnswers shows one button per entry, so it can hold at
        /// most 7.
        /// </summary>
        protected int[] _answers;

        protected List<Button> _results;

        /// <summary>
        /// Used only in Peel mode; LoadControls does not create it, so it must be assigned before
        /// RemoveDiffInResult runs in that mode.
        /// </summary>
        protected ImageFrame _peel;

        protected List<ImageFrame> _leftItems;
        protected List<ImageFrame> _rightItems;
        protected List<ImageFrame> _resultItems;

        protected ImageFrame _operator1;
        protected ImageFrame _operator2;
        protected ImageFrame _equal1;
        protected ImageFrame _equal2;

        protected Label _number1;
        protected Label _number2;

        #endregion

        #region Container Arrangements

        protected string _backgroundImage;
        protected string _resultSpriteName;

        /// <summary>
        /// Size of each pooled item group; _operand1, _operand2 and _resultToShow index into these
        /// pools and must not exceed it.
        /// </summary>
        protected int _maxElements;
        protected Vector2 [] _containerPos;
        protected float[] _interRad;
        /// <summary>
        /// Points already placed by the current ArrangeGroup call; it is cleared at the start of
        /// each call, so separate groups do not avoid each other.
        /// </summary>
        protected List<Vector2> _layoutPoints;
        protected float _itemsScale;
        /// <summary>
        /// Base rotation for arranged items; ArrangeGroup adds a random offset per item.
        /// </summary>
        protected float _itemAngle;

        #endregion

        protected string _operandSpriteName;
        protected string _operandDiffSpriteName;

        protected Label _labelOperator1;
        protected Label _labelEqual1;
        
        protected Label _labelOperator2;
        protected Label _labelEqual2;

        #endregion
        
        #region Constructors

        /// <summary>
        /// Sets stage-wide defaults only; controls are created later in LoadControls and per-level
        /// values come from SetLevel.
        /// </summary>
        public RootStage215a(GameDirector director)
			: base(director)
		{
            _playedLevelsCount = 0;
            _levelsToComplete = 5;

            _playedLevels = new List<int>();

            _gameState = GameState.Begin;

            _interRad = new float[] { 27, 27, 27 };

            _layoutPoints = new List<Vector2>( );

            _maxElements = 20;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Requires LoadControls to have run, since entering ChoseLevel uses _fadeFrame and the
        /// item pools. Because _gameState starts at Begin, the SetState guard lets this first
        /// transition through.
        /// </summary>
        public override void Prepare()
        {
            this.SetState(GameState.ChoseLevel);

            base.Prepare();
        }

        /// <summary>
        /// Builds every control once, hidden: 20 per item group plus 7 answer buttons. Rounds only
        /// toggle visibility and images and never create controls.
        /// </summary>
        public override void LoadControls()
        {
            float fontScale = 1.0f;

            #region Operators

            _leftItems = new List<ImageFrame>();
            for (int i = 0; i < _maxElements; i++)
            {
                ImageFrame leftItem = new ImageFrame() 
                { 
                    ID = string.Format("LeftItem{0}", i),
                    IsVisible = false
                };
                _leftItems.Add(leftItem);
                this.UI.Controls.Add(leftItem);
            }
            _rightItems = new List<ImageFrame>();
            for (int i = 0; i < _maxElements; i++)
            {
                ImageFrame rightItem = new ImageFrame() 
                { 
                    ID = string.Format("RightItem{0}", i),
                    IsVisible = false
                };
                _rightItems.Add(rightItem);
                this.UI.Controls.Add(rightItem);
            }
            _resultItems = new List<ImageFrame>();
            for (int i = 0; i < _maxElements; i++)
            {
                ImageFrame resultItem = new ImageFrame()
                {
                    ID = string.Format("ResultItem{0}", i),
                    IsVisible = false
                };
                _resultItems.Add(resultItem);
                this.UI.Controls.Add(resultItem);
            }

            _number1 = new Label()
            {
                ID = "Number1",
                FontScale = 2.1f * fontScale,
                FontColor = Color.White,
                Text= _operand1.ToString(),
                IsVisible=false
            };
            this.UI.Controls.Add(_number1);
              
            _number2 = new Label()
            {
                ID = "Number2",
                FontScale = 2.1f * fontScale,
                FontColor = Color.White,       
                Text= _operand2.ToString(),
                IsVisible = false
            };
            this.UI.Controls.Add(_number2);

            _equal1 = new ImageFrame()
            {
                ID = "equal1",
                IsVisible = false
            };
            this.UI.Controls.Add(_equal1);
            _equal2 = new ImageFrame() 
            { 
                ID = "equal2",
                IsVisible = false
            };
            this.UI.Controls.Add(_equal2);
            _operator1 = new ImageFrame() 
            {
                ID = "operator1",
                IsVisible = false
            };
            this.UI.Controls.Add(_operator1);
            _operator2 = new ImageFrame() 
            {
                ID = "operator2",
                IsVisible = false
            };
            this.UI.Controls.Add(_operator2);
            #endregion

            #region Results

            _results = new List<Button>();
            // Seven answer buttons, the upper limit on _answers.Length in ShowAnswers.
            for (int i = 0; i < 7; i++)
            {
                Button result = new Button()
                {
                    ID = string.Format("Result{0}", i),
                    FontScale = 1.8f * fontScale,
                    FontColor = Color.White
                };
                _results.Add(result);
                this.UI.Controls.Add(result);
            }

            #endregion

            // Its FadingComplete handler starts the next round after the fade-in sent from
            // StageCompleted.
            _fadeFrame = new FadeFrame()
            {
                ID = "fadeFrame",
                Duration = 500,
            };
            _fadeFrame.FadingComplete += FadeFrame_FadingComplete;
            this.UI.Controls.Add(_fadeFrame);

            base.LoadControls();
        }

        /// <summary>
        /// Time in state is kept in milliseconds, while the CorrectAnswer countdown uses seconds.
        /// </summary>
        public override void Update(GameTime gameTime)
        {
            _stateTime += (float)gameTime.ElapsedGameTime.TotalMilliseconds;
            float totalSeconds = (float)gameTime.ElapsedGameTime.TotalSeconds;

            switch (_gameState)
            {
                // Example: with _countdown at 2.5 and 16.7 ms frames, about 150 frames pass before
                // StageCompleted.
                case GameState.CorrectAnswer:
                    _countdown -= totalSeconds;
                    if (_countdown <= 0)
                        this.SetState(GameState.StageCompleted);
                    break;
                // ChooseSolution and StageCompleted never advance on their own; only an explicit
                // SetState call moves them on, which for StageCompleted is the fade handler.
                case GameState.ChooseSolution:
                    break;
                case GameState.StageCompleted:
                    break;
                default:
                    // Once all rounds are done, timed advancing stops. Otherwise the next enum
                    // value is entered 1200 ms after entry, e.g. ShowLeftNumber to ShowOperation.
                    if (!this.YouSucceeded())
                    {
                        if (_stateTime > 1200)
                            this.SetState(_gameState + 1);
                    }
                    break;
            }

            base.Update(gameTime);
        }

        protected virtual void PrepareControls()
        {

        }

        /// <summary>
        /// Hides every pooled control so items from the previous level do not linger, then lays
        /// them out for the new level.
        /// </summary>
        protected void SetupControls()
        {
            foreach (var item in _leftItems)
            {
                item.IsVisible = false;
            }
            foreach (var item in _rightItems)
            {
                item.IsVisible = false;
            }
            foreach (var item in _resultItems)
            {
                item.IsVisible = false;
            }
            foreach (var item in _results)
            {
                item.IsVisible = false;
            }
            _number1.IsVisible = false;
            _number2.IsVisible = false;
            _equal1.IsVisible = false;
            _equal2.IsVisible = false;
            _operator1.IsVisible = false;
            _operator2.IsVisible = false;

            LayoutControls();
        }


        /// <summary>
        /// Receives the drawn index. ChoseLevel calls it before the background change, layout and
        /// prompt, so it must set the operands, result and _backgroundImage that those steps read.
        /// </summary>
        protected virtual void SetLevel(int index)
        {
            
        }

        /// <summary>
        /// Draws random indices until one is not in _playedLevels, then records it so later rounds
        /// skip it.
        /// </summary>
        protected virtual void ChoseLevel()
        {
            int index = Randomizer.RandomInt(0, _totalAvaiableLevels - 1);

            while (_playedLevels.Contains(index))
            {
                index = Randomizer.RandomInt(0, _totalAvaiableLevels - 1);
            }

            _playedLevels.Add(index);

            this.SetLevel(index);
        }

        /// <summary>
        /// Entry actions run once per change: setting the current state again returns at once and
        /// does not restart its timer.
        /// </summary>
        protected virtual void SetState(GameState gameState)
        {
            if (_gameState == gameState)
                return;

            _stateTime = 0;
            _gameState = gameState;

            switch (_gameState)
            {
                // Order matters: the level is chosen first so the background, layout and spoken
                // prompt use its values. The addition prompt plays when operand1 + operand2 equals
                // the result (3, 2, 5), and the subtraction prompt plays otherwise (5, 2, 3).
                case GameState.ChoseLevel:
                    _fadeFrame.SendOut();
                    this.ChoseLevel();
                    this.ChangeBackground(_backgroundImage);
                    this.SetupControls();
                    if (_operand1 + _operand2 == _result)
                        this.Audio.Play(GameContext.Current.Dictionary.GetResource<string>("GiochiamoConLeAddizioni"));
                    else
                        this.Audio.Play(GameContext.Current.Dictionary.GetResource<string>("GiochiamoConLeSottrazioni"));
                    break;
                case GameState.ShowLeftItems:
                    this.Audio.Play("215_appareFrutta");
                    // Reveals the first _operand1 pooled items, each growing over a random
                    // duration between 0.5 and 1 so they do not appear in lockstep.
                    for (int i = 0; i < _operand1; i++)
                    {
                        GameControl leftItem = _leftItems[i];
                        leftItem.IsVisible = true;
                        this.Actions.AddAction(new ActionDescriptor() 
                        {
                            Widget = leftItem,
                            Duration = Randomizer.RandomFloat(0.5f, 1),
                            Effect = ActionEffect.Enlarging,
                            Criteria = ActionCriteria.Duration
                        });
                    }
                    break;
                case GameState.ShowLeftNumber:
                    this.Audio.Play("215_entranoNumeri");
                    // The spoken number is looked up by the operand's value in LK.Numeri, so each
                    // operand must be a valid index there.
                    this.Audio.Play(GameContext.Current.Dictionary.GetResource<string>(LK.Numeri[_operand1]));
                    _number1.IsVisible = true;
                    this.Actions.AddAction(new ActionDescriptor()
                    {
                        Widget = _number1,
                        Duration = 1,
                        Effect = ActionEffect.Enlarging,
                        Criteria = ActionCriteria.Duration
                    });
                    break;
                case GameState.ShowOperation:
                    this.Audio.Play("215_operazioni");
                    // The same addition test as in ChoseLevel picks which operator word is spoken.
                    if (_operand1 + _operand2 == _result)
                        this.Audio.Play(GameContext.Current.Dictionary.GetResource<string>("Piu"));
                    else
                        this.Audio.Play(GameContext.Current.Dictionary.GetResource<string>("Meno"));
                    _operator1.IsVisible = true;
                    this.Actions.AddAction(new ActionDescriptor()
                    {
                        Widget = _operator1,
                        Duration = 0.5f,
                        Effect = ActionEffect.Enlarging,
                        Criteria = ActionCriteria.Duration
                    });
                    _operator2.IsVisible = true;
                    this.Actions.AddAction(new ActionDescriptor()
                    {
                        Widget = _operator2,
                        Duration = 0.5f,
                        Effect = ActionEffect.Enlarging,
                        Criteria = ActionCriteria.Duration
                    });
                    break;
                case GameState.ShowRightItems:
                    this.Audio.Play("215_appareFrutta");
                    for (int i = 0; i < _operand2; i++)
                    {
                        GameControl rightItem = _rightItems[i];
                        rightItem.IsVisible = true;
                        this.Actions.AddAction(new ActionDescriptor() 
                        {
                            Widget = rightItem,
                            Duration = Randomizer.RandomFloat(0.5f, 1),
                            Effect = ActionEffect.Enlarging,
                            Criteria = ActionCriteria.Duration
                        });
                    }
                    break;
                case GameState.ShowRightNumber:
                    this.Audio.Play("215_entranoNumeri");
                    this.Audio.Play(GameContext.Current.Dictionary.GetResource<string>(LK.Numeri[_operand2]));
                    _number2.IsVisible = true;
                    this.Actions.AddAction(new ActionDescriptor()
                    {
                        Widget = _number2,
                        Duration = 1,
                        Effect = ActionEffect.Enlarging,
                        Criteria = ActionCriteria.Duration
                    });
                    break;
                case GameState.ShowEqualSymbols:
                    this.Audio.Play("215_operazioni");
                    this.Audio.Play(GameContext.Current.Dictionary.GetResource<string>("Uguale"));
                    _equal1.IsVisible = true;
                    this.Actions.AddAction(new ActionDescriptor()
                    {
                        Widget = _equal1,
                        Duration = 0.5f,
                        Effect = ActionEffect.Enlarging,
                        Criteria = ActionCriteria.Duration
                    });
                    _equal2.IsVisible = true;
                    this.Actions.AddAction(new ActionDescriptor()
                    {
                        Widget = _equal2,
                        Duration = 0.5f,
                        Effect = ActionEffect.Enlarging,
                        Criteria = ActionCriteria.Duration
                    });
                    break;
                case GameState.ShowResultItems:
                    this.Audio.Play("215_appareFrutta");
                    // Unlike the other groups, these actions set BringToFront to false.
                    for (int i = 0; i < _resultToShow; i++)
                    {
                        GameControl item = _resultItems[i];
                        item.IsVisible = true;
                        this.Actions.AddAction(new ActionDescriptor() 
                        {
                            Widget = item,
                            Duration = Randomizer.RandomFloat(0.5f, 1),
                            Effect = ActionEffect.Enlarging,
                            Criteria = ActionCriteria.Duration,
                            BringToFront=false
                        });
                    }
                    break;
                case GameState.ShowDiffInResult:
                    // Reskins the first _operand2 result items to mark the part being taken away;
                    // with no sprite name they keep their image.
                    if (_resultSpriteName != null)
                    {
                        for (int i = 0; i < _operand2; i++)
                        {
                            GameControl item = _resultItems[i];
                            item.Image = _resultSpriteName;
                        }
                    }
                    break;
                case GameState.RemoveDiffInResult:
                    this.Audio.Play("215_sparisconoElementi");
                    // Effect flags are combined per mode; SetDisableAtEnd is added for Peel and
                    // FruitGround, so only FallGround items stay enabled after moving.
                    ActionEffect avoidDestinationEffect = ActionEffect.ExponentialVelocity;
                    switch (_subMode)
                    {
                        case SubstractionMode.Peel:
                            avoidDestinationEffect |= ActionEffect.SetDisableAtEnd;
                            _peel.IsVisible = true;
                            this.Actions.AddAction(new ActionDescriptor()
                            {
                                Widget = _peel,
                                Duration = Randomizer.RandomFloat(0.5f, 1),
                                Effect = ActionEffect.Enlarging,
                                Criteria = ActionCriteria.Duration,
                                BringToFront=false
                            });
                            break;
                        case SubstractionMode.FruitGround:
                            avoidDestinationEffect |= ActionEffect.SetDisableAtEnd;
                            break;
                        case SubstractionMode.FallGround:
                            break;
                    }
                    // Each of the first _operand2 result items moves to a random spot within about
                    // 50 of its own centre x and around y 565, within about 13; e.g. an item
                    // centred at x 400 lands near 350 to 450.
                    for (int i = 0; i < _operand2; i++)
                    {
                        this.Actions.AddAction(new ActionDescriptor()
                        {
                            Widget = _resultItems[i],
                            Criteria = ActionCriteria.Translation,
                            Effect = avoidDestinationEffect,
                            Destination = new Vector2(_resultItems[i].Rectangle.Center.X + Randomizer.RandomInt(-50, 50), 565 + Randomizer.RandomInt(-13, 13)),
                            BringToFront=false
                        });
                    }
                    break;
                case GameState.ShowAnswers:
                    // Buttons appear staggered: button i uses duration 0.5 * i, so button 0 has 0
                    // and button 3 has 1.5.
                    for (int i = 0; i < _answers.Length; i++)    
                    {
                        Button result = _results[i];
                        result.IsVisible = true;
                        this.Actions.AddAction(new ActionDescriptor()
                        {
                            Widget = result,
                            Duration = 0.5f * i,
                            Effect = ActionEffect.Enlarging,
                            Criteria = ActionCriteria.Duration
                        });
                    }
                    break;
                case GameState.CorrectAnswer:
                    // Speaks the result value and starts the 2.5 second wait that Update counts
                    // down.
                    this.Audio.Play(GameContext.Current.Dictionary.GetResource<string>(LK.Numeri[_result]));
                    _countdown = 2.5f;
                    break;
                case GameState.ChooseSolution:
                    break;
                case GameState.StageCompleted:
                    // The count rises here once per round. Below five, the fade-in starts and its
                    // completion begins the next round; at five, no fade runs and YouSucceeded
                    // becomes true.
                    _playedLevelsCount++;
                    if (_playedLevelsCount < _levelsToComplete)
                    {
                        _fadeFrame.BringToFront();
                        _fadeFrame.SendIn();
                    }
                    break;
            }
        }

        /// <summary>
        /// Places each control in the list at a free point in the ellipse around center, keeping at
        /// least interRad between the points of this call. Each control is anchored with scale,
        /// imageName and a slightly randomised angle.
        /// </summary>
        protected void ArrangeGroup<T>(Vector2 center, Vector2 ellipseSize, List<T> list, float scale, float interRad, string imageName) where T : GameControl
        {
            float sweep = interRad;

            _layoutPoints.Clear();

            for (int i = 0; i < list.Count; ++i)
            {
                Vector2 target = GetEllipsePosition(center, ellipseSize, sweep, _layoutPoints);
                
                _layoutPoints.Add(target);

                this.AnchorControl<T>(list[i], "tag", scale, _itemAngle + Randomizer.RandomFloat() / 2, target.X, target.Y, imageName);
            }
        }

        /// <summary>
        /// Spiral search: starting at the centre, each attempt turns by angleStep (5.625 degrees,
        /// 64 steps per full turn), or a third of it beyond 3 * interRad, and flips to the opposite
        /// side on odd attempts. When the angle passes 2π, the radius grows by 0.6 * interRad and a
        /// new random start angle is drawn.
        /// </summary>
        private Vector2 GetEllipsePosition(Vector2 center, Vector2 size, float interRad, List<Vector2> points, float angleStep = 5.625f * (float)(System.Math.PI / 180))
        {
            int maxAttempts = 1200;
            float startDistance = 0;
            float angle = Randomizer.RandomAngle360();

            for (int i = 0; i < maxAttempts; ++i)
            {
                Vector2 pointToCheck = center + MathCommon.GetDirectionFromAngle(angle) * startDistance * ((i % 2 == 0) ? 1 : -1);

                angle += startDistance < interRad * 3 ? angleStep : (angleStep / 3);

                if (angle > MathHelper.TwoPi)
                {
                    startDistance += interRad * 0.6f;
                    angle = Randomizer.RandomAngle180();
                }

                // Example with interRad 27: the first item takes the centre. The next cannot use
                // radius 0 or 16.2, since both are within 27 of it, so it lands on the 32.4 ring
                // if that lies inside the ellipse.
                bool isPointInsideEllipse = MathCommon.IsPointInsideEllipse(pointToCheck, center, size.X, size.Y);
                for (int j = 0; isPointInsideEllipse && j < points.Count; ++j)
                {
                    if ((points[j] - pointToCheck).Length() < interRad)
                        isPointInsideEllipse = false;
                }

                if (isPointInsideEllipse)
                    return pointToCheck;
            }

            // After 1200 failed attempts the fallback is Vector2.Zero, so a crowded ellipse puts
            // the item at the origin rather than failing.
            return Vector2.Zero;
        }
        
        /// <summary>
        /// Success is reported only when the completed round count equals _levelsToComplete.
        /// </summary>
        protected override GoalStatus CheckGoalStatus()
		{
			return this.YouSucceeded() ? GoalStatus.YouSucceeded : GoalStatus.ContinuePlaying;
		}

        protected bool YouSucceeded()
        {
            return _playedLevelsCount == _levelsToComplete;
        }

	    #endregion
     
        #region Events Handlers

        /// <summary>
        /// The state and count checks make this start a new round only after the fade-in sent from
        /// StageCompleted; a completion in any other state is ignored.
        /// </summary>
        private void FadeFrame_FadingComplete(object sender, System.EventArgs e)
        {
            if (_gameState==GameState.StageCompleted && _playedLevelsCount < _levelsToComplete)
            {
                this.SetState(GameState.ChoseLevel);
            }
        }
       
        #endregion
    }
}
