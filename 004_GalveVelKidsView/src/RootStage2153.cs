/*
 * Runs a drag-and-drop number-chain exercise. NewChain builds a random sequence of values linked
 * by add/subtract, multiply/divide or mixed steps, and the player fills the slots one by one by
 * dragging the correct number from ten shuffled candidates. _operationChain holds the sequence and
 * _currMatches is the slot being filled; ShowNextOperation, UpdateLabels and the drag handlers all
 * read and advance that shared index. SetState drives the states: Tutorial waits for a click, Play
 * enables dragging, WrongResult is unwound by Update on a timer back to slot 1, and End makes
 * CheckGoalStatus report success two seconds later. LayoutControls needs the controls that
 * LoadControls creates, because entering Tutorial builds the first chain on them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalveVel.Kids.Logic;
using GalveVel.Kids.View;
using GalveVel.Kids.UI;
using GalveVel.Core.Input;
using GalveVel.Core.View;
using GalveVel.Core.UI;
using GalveVel.Core;
using GalveVel.Core.Helpers;

namespace GalveVel.Kids.View
{
    /// <summary>
    /// States move Tutorial to Play, Play to WrongResult and back, and Play to End; SetState
    /// carries out the entry actions of each state.
    /// </summary>
    public class RootStage2153 : RootStage215b
    {
        #region Inner Types
        protected enum GameState
        {
            Tutorial,
            Play,
            WrongResult,
            End
        }
        protected enum GameType
        {
            AddSubtract,
            MultiplyDivide,
            Mixed
        }
        /// <summary>
        /// AddSubtract covers both directions, because the operand's sign decides whether it adds
        /// or subtracts.
        /// </summary>
        protected enum Operation
        {
            Multiply,
            Divide,
            AddSubtract
        }
        #endregion

        #region Protected Members
        protected char SymbolPlus;
        protected char SymbolMinus;
        protected char SymbolMulty;
        protected char SymbolDivide;
        /// <summary>
        /// Base font scale of the number buttons; during a hint the expected button swells to at
        /// most 1.4 times this value.
        /// </summary>
        protected float _scale;
        protected float _shadowScale;
        protected List<Vector2> _shadowsPosition;
        protected List<Vector2> _shadowsImagePosition;
        protected List<Vector2> _stepsPosition;
        protected List<Vector2> _numbersPosition;
        /// <summary>
        /// One image per slot plus one extra at index _totalMatches, which is shown only when the
        /// final slot gets a wrong number.
        /// </summary>
        protected string[] _shadowName;
        protected string _numberImage;
        protected List<Button> _shadows;
        protected List<Button> _elements;
        protected List<Button> _steps;
        protected List<Button> _shadowsImage;
        protected List<ImageFrame> _items;
        /// <summary>
        /// Button last flashed by the hint, kept so a drop can restore its normal scale and color.
        /// </summary>
        protected Button _flashingButton;
        protected int _currNumber;
        /// <summary>
        /// Values sit at even indices and operands at odd ones, so value k+1 is value k combined
        /// with the operand at 2k+1; with 10 matches, cell 19 is never written by NewChain.
        /// </summary>
        protected int[] _operationChain;
        protected int _totalMatches;
        /// <summary>
        /// Index of the shadow slot the player must fill next; drops are only accepted on the slot
        /// whose Tag equals it.
        /// </summary>
        protected int _currMatches;
        protected int _maxNumber;
        protected bool _finished;
        /// <summary>
        /// Slot that the WrongResult unwinding goes back to.
        /// </summary>
        protected int _errorIDX;
        protected Color _shadowTextColor;
        protected Color _shadowColor;
        protected Color _stepTextColor;
        protected Color _numberColor;
        protected GameState _gameState;
        /// <summary>
        /// Countdown for timed transitions (WrongResult steps, End); it also drives the hint color
        /// toggle.
        /// </summary>
        protected float _nextEventTime;
        /// <summary>
        /// Seconds since the last correct drop; it is reset only there and compared with
        /// _hintCountdown.
        /// </summary>
        protected float _phaseAge;
        protected float _hintCountdown;
        /// <summary>
        /// Time until the next spoken hint; at 0 the first hint speaks as soon as hints start.
        /// </summary>
        protected float _audioHintCountdown;
        protected GameType _gameType;
        /// <summary>
        /// Upper limit for chain values and for the candidate numbers, which run from 1 to _range.
        /// </summary>
        protected int _range;
        /// <summary>
        /// When true, NewChain pre-fills values 1 and 2, so play starts at slot 3.
        /// </summary>
        protected bool _fromCompilation;
        #endregion

        #region Constructor
        public RootStage2153(GameDirector director) : base(director)
        {
            SymbolPlus = '+';
            SymbolMinus = '-';
            // Only the first character of each dictionary string is used as the operator symbol.
            SymbolDivide = GameContext.Current.Dictionary.GetResource<string>("DivideChar")[0];
            SymbolMulty = GameContext.Current.Dictionary.GetResource<string>("MultyplyChar")[0];
          	_range = 20;
            _gameType = GameType.AddSubtract;
            _errorIDX = 1;
            _currMatches = 0;
            _totalMatches = 10;
            _maxNumber = 10;
            _finished = false;
            _shadows = new List<Button>();
            _elements = new List<Button>();
            _steps = new List<Button>();
            _items = new List<ImageFrame>();        
            _shadowsImage = new List<Button>();
            _scale = 0.88f;
            _range = 20;
            _audioHintCountdown = 0.0f;
            _shadowScale = _scale;
            _hintCountdown = 9.0f;
            _fromCompilation = false;
        }
        #endregion

        #region Public Methods
        public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
        {
            base.Initialize(controllingPlayer, settings);
        }

        /// <summary>
        /// Creates every control before layout. It reads _shadowName, _numberImage and the color
        /// fields, so those must hold values by then, and _shadowName needs at least _totalMatches
        /// + 1 entries.
        /// </summary>
        public override void LoadControls()
        {
           	// Room for _totalMatches values interleaved with the operands between them.
           	_operationChain = new int[_totalMatches * 2];
            for(int i = 0; i < _maxNumber; i++)
            {
                Button btn = new Button();
                btn.ID = i + "_Element";
                btn.Tag = i.ToString();
                // Placeholder text; UpdateLabels overwrites it with the candidate numbers before
                // play.
                btn.Text = (i + 1).ToString();
                btn.FontColor = _numberColor;
                btn.Image = _numberImage;
                btn.ImageColor = Color.Transparent;
                _elements.Add(btn);
                UI.Controls.Add(_elements[i]);
            }

            // One image per slot plus the extra wrong-final-answer image.
            for (int i = 0; i < _totalMatches+1; i++)
            {
                Button btn = new Button();
                btn.ID = i + "_ShadowImg";
                btn.Tag = i.ToString();
                btn.IsVisible = false;
                btn.IsEnabled = false;
                btn.Trasparency = 0;
                btn.Image = _shadowName[i];
                _shadowsImage.Add(btn);
                UI.Controls.Add(_shadowsImage[i]);
            }

            // A chain of 10 values has 9 steps between them, so there is one fewer step label than
            // slots.
            for (int i = 0; i < _totalMatches - 1; i++)
            {
                Button btn = new Button();
                btn.ID = i + "_step";
                btn.Tag = i.ToString();
                btn.IsVisible = false;
                btn.IsEnabled = false;
                btn.Trasparency = 0;
                btn.Image = _numberImage;
                btn.ImageColor = Microsoft.Xna.Framework.Color.Transparent;
                btn.FontColor = _stepTextColor;
                _steps.Add(btn);
                UI.Controls.Add(_steps[i]);
            }

            for (int i = 0; i < _totalMatches; i++)
            {
                Button btn = new Button();
                btn.ID = i + "_Shadow";
                // The Tag holds the slot index, which the drop handler compares with _currMatches.
                btn.Tag = i.ToString();
                btn.FontColor = _shadowTextColor;
                btn.Image = _numberImage;
                btn.ImageColor = _shadowColor;
                // Slots start hidden, disabled and fully transparent until NewChain or
                // ShowNextOperation fades them in.
                btn.IsVisible = false;
                btn.IsEnabled = false;
                btn.Trasparency = 0;
                _shadows.Add(btn);
                UI.Controls.Add(_shadows[i]);
            }           
            
            base.LoadControls();
        }
        
        public override void Update(GameTime gameTime)
        {
            float elapsedTime = (float)gameTime.ElapsedGameTime.TotalSeconds;
			// _nextEventTime counts down for timed transitions and _phaseAge counts up for the
			// hint delay.
			_nextEventTime -= elapsedTime;
		    _phaseAge += elapsedTime;
			
			// check for hints
            if(_gameState == GameState.Play || _gameState == GameState.Tutorial)
            {
				// Hints start only after _hintCountdown seconds (9 by default) pass without a
				// correct drop.
				if(_phaseAge > _hintCountdown)
                {
					_audioHintCountdown -= elapsedTime;
					// The spoken hint repeats every 4 seconds in Play but is never played during
					// the tutorial.
					if (_audioHintCountdown < 0 && _gameState != GameState.Tutorial) {
						_audioHintCountdown = 4.0f;
						Audio.Play("215_hint");
					}
					
                    // The negative half of the sine is clamped to 0, so the button swells and
                    // rests; with _scale 0.88 it peaks at 0.88 × 1.4 = 1.232.
                    float s = _scale * (1.0f + Math.Max(0, (float)Math.Sin(8.0f * (_phaseAge - _audioHintCountdown)) / 2.5f));
					// The candidate whose text equals the value expected in the current slot is
					// the one that flashes.
					_flashingButton = _elements.Find(x => x.Text == _operationChain[_currMatches * 2].ToString());
					if (_flashingButton != null) {
                        // An odd (int)(_nextEventTime*2) gives the normal color and an even one
                        // gives Magenta; for example 9990.6 gives 19981 (normal) and 9990.3 gives
                        // 19980 (Magenta).
                        _flashingButton.FontColor = (((int)(_nextEventTime * 2.0f) % 2) == 1 ? _numberColor: Color.Magenta);
					    _flashingButton.FontScale = s;
					}
				}
            }

            switch(_gameState)
            {
                case GameState.WrongResult:
                    if(_nextEventTime < 0)
                    {
                        // Unwinds one slot every 0.5 s after a 2 s pause. Example: a wrong drop on
                        // slot 4 leaves _currMatches at 4, and slots 4, 3 and 2 are faded and
                        // emptied in turn. Slot 1 is only emptied. At 0 the index is raised back
                        // to 1 and play resumes there with new labels.
                        if(_currMatches < _errorIDX)
                        {
                            _currMatches++;
                            UpdateLabels();
                            SetState(GameState.Play);
                        }
                    else
                    {
                        // The slot being returned to stays on screen, only cleared, so the player
                        // can drop into it again.
                        if(_currMatches != _errorIDX)
                        {   
                            Actions.AddAction(new ActionDescriptor()
                                {
                                    Widget = _shadows[_currMatches],

                                    Criteria = ActionCriteria.Duration,

                                    Effect = ActionEffect.Vanish,

                                    Delay = 0.0f,

                                    Duration = 0.5f,

                                    BringToFront = false,
                                });
                        }
                        _shadows[_currMatches].Text = "";

                        // On the last slot the extra wrong-answer image at index _totalMatches is
                        // the one showing, so that one is faded.
                        if (_currMatches == _totalMatches-1)
                        {
                        Actions.AddAction(new ActionDescriptor()
                                    {
                                        Widget = _shadowsImage[_currMatches+1],

                                        Criteria = ActionCriteria.Duration,

                                        Effect = ActionEffect.Vanish,

                                        Delay = 0.0f,

                                        Duration = 0.5f,

                                        BringToFront = false,
                                    });
                        }
                        else
                        {
                        Actions.AddAction(new ActionDescriptor()
                                    {
                                        Widget = _shadowsImage[_currMatches],

                                        Criteria = ActionCriteria.Duration,

                                        Effect = ActionEffect.Vanish,

                                        Delay = 0.0f,

                                        Duration = 0.5f,

                                        BringToFront = false,
                                    });
                        }

                        // There are only _totalMatches - 1 step labels, so the last slot has no
                        // step of its own to fade.
                        if(_currMatches < _totalMatches - 1)
                        {
                            Actions.AddAction(new ActionDescriptor()
                                    {
                                        Widget = _steps[_currMatches],

                                        Criteria = ActionCriteria.Duration,

                                        Effect = ActionEffect.Vanish,

                                        Delay = 0.0f,

                                        Duration = 0.5f,

                                        BringToFront = false,
                                    });
                        }

                        _currMatches--;
                        _nextEventTime = 0.5f;
                    }
                    }
                break;
                case GameState.End:
                    // End waits 2 s after the win before CheckGoalStatus starts reporting success.
                    if(_nextEventTime < 0)
                        _finished= true;
                break;
                case GameState.Tutorial:
                break;
                case GameState.Play:
                break;

            }

            base.Update(gameTime);
        }

        public override void HandleInput(InputController input)
        {
            // Any left click during the tutorial starts play.
            if(input.IsButtonPress(MouseButton.LeftButton) && _gameState == GameState.Tutorial)
            {
                SetState(GameState.Play);
            }
            base.HandleInput(input);
        }

        #endregion

        #region Protected Methods
        protected override void LayoutControls()
        {
            // Each candidate takes a random remaining position, which is then removed, so no two
            // candidates share a spot; the list is used up by _maxNumber entries on each call.
            _numbersPosition = _numbersPosition.Shuffle().ToList<Vector2>();
            for(int i = 0; i < _maxNumber; i++)
            {
                int idx = Randomizer.RandomInt(0, _numbersPosition.Count - 1);
                Vector2 pos = _numbersPosition[idx];
                _numbersPosition.RemoveAt(idx);

                AnchorControl(_elements[i], _scale, pos.X, pos.Y);
            }

            // Entering Tutorial builds the first chain, so the controls must already exist.
            SetState(GameState.Tutorial);
             
            base.LayoutControls();
        }

        /// <summary>
        /// Sets the state and performs its entry actions. Drag handlers are attached on entering
        /// Play and detached on entering WrongResult or End, so dragging works only during play.
        /// </summary>
        private void SetState(GameState gameState)
        {
            _gameState = gameState;
            switch(_gameState)
            {
                case GameState.Tutorial:
                    // NewChain expects _currMatches to be 0 and leaves it at the first slot to
                    // fill, whose image is faded in with the pop-up sound.
                    NewChain();
                    UpdateLabels();
                    _shadowsImage[_currMatches].IsVisible = true;
                    Actions.AddAction(new ActionDescriptor()
                        {
                            Widget = _shadowsImage[_currMatches],

                            Criteria = ActionCriteria.Duration,

                            Effect = ActionEffect.FadeIn,

                            Delay = 0.5f,

                            Duration = 0.5f,

                            BringToFront = false,

                            WhenBegin = this.PopUpImage
                        });
                    // A large countdown keeps the Update timers from firing during the tutorial.
                    _nextEventTime = 10000.0f;
                break;
                case GameState.Play:
                    // Skipped when the slot being filled is the last one.
                    if(_currMatches + 1 != _totalMatches)
                    {
                          if(!_shadowsImage[_currMatches].IsVisible)
                          {
                              _shadowsImage[_currMatches].IsVisible = true;
                                Actions.AddAction(new ActionDescriptor()
                                    {
                                        Widget = _shadowsImage[_currMatches],

                                        Criteria = ActionCriteria.Duration,

                                        Effect = ActionEffect.FadeIn,

                                        Delay = 0.5f,

                                        Duration = 0.5f,

                                        BringToFront = false,

                                        WhenBegin = this.PopUpImage
                                    });
                          }
                        // Slot 1 is where the WrongResult unwinding resumes play.
                        _shadows[1].ImageColor = _shadowColor;
                    
                     // UpdateLabels always puts the expected value among the candidates, so this
                     // lookup finds its button and resets any hint color.
                     _elements.Find(x => x.Text == _operationChain[_currMatches * 2].ToString()).FontColor = _numberColor;
                    }
                    MouseDragBegin += RootStage2153_MouseDragBegin;
                    MouseDragEnd += RootStage2153_MouseDragEnd;
                break;
                case GameState.WrongResult:
                    _nextEventTime = 2.0f;
                    // Undoes the advance that ElementMatched made for the wrong drop, so
                    // _currMatches points at the wrongly filled slot again.
                    _currMatches--;
                    MouseDragBegin -= RootStage2153_MouseDragBegin;
                    MouseDragEnd -= RootStage2153_MouseDragEnd;

                break;
                case GameState.End:
                    _nextEventTime = 2.0f;
                    MouseDragBegin -= RootStage2153_MouseDragBegin;
                    MouseDragEnd -= RootStage2153_MouseDragEnd;
                break;

            }
        }

        protected override GoalStatus CheckGoalStatus()
        {
            if (_finished)
                return GoalStatus.YouSucceeded;
            else
                return GoalStatus.ContinuePlaying;
        }

        /// <summary>
        /// Writes the dropped number into the slot and advances, for right and wrong drops alike.
        /// </summary>
        protected void ElementMatched(Button source, Button dest)
        {
            dest.Text = source.Text;
            _currMatches++;
        }

		  /// <summary>
		  /// Trial division up to the floor of the square root. Example: 9 gives 3, and 9 % 3 == 0
		  /// makes it composite; 7 gives 2, which does not divide, so 7 is prime. 1 is treated as
		  /// not prime.
		  /// </summary>
		  protected bool IsPrime(int number)
		{
			int sqrt = (int)Math.Floor(Math.Sqrt(number));
			
			 if (number == 1)
			 {
				return false;
			}
			else if (number == 2)
			{
				return true;
			}
			for (int j = 2; j <= sqrt;  j++)
			{
				if( number % j == 0)
					{
					return false;
					}
			}
			return true;
		}

		  /// <summary>
		  /// Lists the operands that keep the chain within 1.._range. Example with _range 20:
		  /// Multiply on 4 gives 1 to 5, Divide on 6 gives the divisors 1, 2, 3 and 6, and
		  /// AddSubtract gives +i while the sum stays ≤ _range and -i while the difference stays
		  /// &gt; 0.
		  /// </summary>
		  protected List<int> GetOperands(int number, Operation operation)
		{
			List<int> operands = new List<int>();
			// Multiply and divide operands are limited to 1..10; add/subtract may use any amount
			// up to _range.
			int max = (operation == Operation.AddSubtract) ? _range : 10;
			for(int i = 1; i <= max; i++)
			{
				if (operation == Operation.Multiply && (number * i <= _range))
				{
					operands.Add(i);
				}
				
				if (operation == Operation.Divide)
				{
					double quotient = (double)number/(double)i;
					if (quotient - Math.Truncate(quotient) == 0.0)
					{
						operands.Add(i);
					}
				}
				
				if (operation == Operation.AddSubtract)
				{
					if (number + i <= _range)
					{
						operands.Add(i);
					}
					
					if (number - i > 0) 
					{
						operands.Add(-i);
					}
				}
			}
		
		List<int> res = new List<int>(operands);
		// Drops the operands whose product with the value is prime. Example: Multiply on 1 offers
		// 1..10 and keeps 1, 4, 6, 8, 9 and 10.
		res.RemoveAll(x => IsPrime(number * x));
		
		// Falls back to the unfiltered list when the filter would remove every candidate.
		return res.Count != 0 ? res : operands;
		}
		
		  /// <summary>
		  /// Maps Multiply to Divide and every other operation, AddSubtract included, to Multiply.
		  /// </summary>
		  protected Operation GetInverse(Operation op)
		{
			return (op == Operation.Multiply) ? Operation.Divide : Operation.Multiply;
		}

		  /// <summary>
		  /// Fills _operationChain and the step labels for the current game type, then shows slot 0
		  /// with the starting value. It advances _currMatches from 0 to the first slot to fill and
		  /// shows that slot through ShowNextOperation.
		  /// </summary>
		  protected void NewChain()
		{
            // operationS holds just the previous step's operation: Pop runs whenever the stack is
            // non-empty. operandS returns the latest pushed operand.
            Stack<Operation> operationS = new Stack<Operation>();
		    Stack<int> operandS = new Stack<int>();
			switch(_gameType)
			{
				case GameType.AddSubtract:
					// The start value is taken from 1.._range.
					_operationChain[0] = Randomizer.RandomInt(1, _range);
					for (int i = 0; i < _totalMatches-1; i++)
					{
						bool flag = true;
						while(flag)
						{
							flag = false;
							// Retries until the operand is non-zero and the new value stays within
							// 1.._range.
							_operationChain[(i * 2)+1] = Randomizer.RandomInt(-(_range), _range);
							if (_operationChain[(i * 2)+1] == 0)
							{
								flag =true;
							}
							if (_operationChain[i * 2] + _operationChain[(i * 2)+1] < 1 ||
							_operationChain[i * 2] + _operationChain[(i * 2) + 1] > _range)
							{
								flag = true;
							}
						}
						_operationChain[(i + 1) * 2] = _operationChain[i * 2] + _operationChain[(i * 2) + 1];
						// Negative operands already carry their minus sign; positive ones get
						// SymbolPlus. Example: 7 with -3 gives 4 and the label "-3".
						_steps[i].Text = (_operationChain[(i * 2) + 1] < 0) ?
						  _operationChain[(i * 2) + 1].ToString() :
						  SymbolPlus + _operationChain[(i * 2) + 1].ToString();
					}
				break;
				case GameType.MultiplyDivide:
					// The start value is a non-prime from 2.._range/2, which gives multiply and
					// divide more than one operand to choose from.
					_operationChain[0] = Randomizer.RandomInt(2, _range / 2);
					while (IsPrime(_operationChain[0]))
					{
						_operationChain[0] = Randomizer.RandomInt(2, _range / 2);
					} 
					for (int i = 0; i < _totalMatches - 1; i++)
					{
						int tmp = 1;
						Operation tmpOp = (Randomizer.TrueOrFalse()) ? Operation.Multiply : Operation.Divide;
						List<int> operands = GetOperands(_operationChain[i * 2], tmpOp);
						// If the same operation would repeat with only one operand available, the
						// inverse operation is used instead.
						if(operationS.Count != 0 && operationS.Pop() == tmpOp && operands.Count == 1)
						{
							tmpOp = GetInverse(tmpOp);
							operands = GetOperands(_operationChain[i * 2], tmpOp);
						}
						// With alternatives left, the previous operand and its negation are
						// removed so the same number is not used twice in a row.
						if(operandS.Count != 0 && operands.Count > 1)
						{
							int t = operandS.Pop();
							operands.Remove(t);
							operands.Remove(-t);
						}
						// Operand 1 and an operand equal to the current value are dropped only
						// while other choices remain. Example: 6 ÷ with [1,2,3,6] and previous
						// operand 2 leaves [3], so the next value is 2.
						if (operands.Count > 1)
						{
							operands.Remove(1);
						}
						if (operands.Count > 1)
						{
							operands.Remove(_operationChain[i * 2]);
						}
						operationS.Push(tmpOp);
						_operationChain[(i * 2) + 1] = operands[Randomizer.RandomInt(0, (operands.Count - 1))];
						operandS.Push(_operationChain[(i * 2) + 1]);
						if (tmpOp == Operation.Multiply)
						{
							tmp = _operationChain[i * 2] * _operationChain[(i * 2) + 1];
							_steps[i].Text = SymbolMulty + _operationChain[(i * 2) + 1].ToString();
						}
						else
						{
							// Exact integer division, because Divide operands are divisors of the
							// current value.
							tmp = _operationChain[i * 2] / _operationChain[(i * 2) + 1];
							_steps[i].Text = SymbolDivide + _operationChain[(i * 2) + 1].ToString();
						}
						_operationChain[(i + 1) * 2] = tmp;
					}
				break;
				case GameType.Mixed:
					_operationChain[0] = Randomizer.RandomInt(2, _range / 2);
					while (IsPrime(_operationChain[0]))
					{
						_operationChain[0] = Randomizer.RandomInt(2, _range / 2);
					} 
					for (int i = 0; i < _totalMatches-1; i++)
					{
						Operation tmpOp;
						if(Randomizer.TrueOrFalse())
						{
						  // Half of the steps are multiply or divide, split evenly, and the other
						  // half are add/subtract.
						  tmpOp = (Randomizer.TrueOrFalse()) ? Operation.Multiply : Operation.Divide;
						}
						else
						{
							tmpOp = Operation.AddSubtract;
						}
						
						List<int> operands = GetOperands(_operationChain[i * 2], tmpOp);
						if(operationS.Count != 0 && operationS.Pop() == tmpOp && operands.Count == 1)
						{
							tmpOp = GetInverse(tmpOp);
							operands = GetOperands(_operationChain[i * 2], tmpOp);
						}
						if(operandS.Count != 0 && operands.Count > 1)
						{
							// Here only the previous operand itself is removed, not its negation.
							operands.Remove(operandS.Pop());
						}
						// Operand 1 is removed unless it is the only choice.
						if (operands.Count != 1)
						{
							operands.Remove(1);
						}
						if (operands.Count > 1)
						{
							operands.Remove(_operationChain[i * 2]);
						}
						operationS.Push(tmpOp);
						_operationChain[(i * 2) + 1] = operands[Randomizer.RandomInt(0, (operands.Count - 1))];
						operandS.Push(_operationChain[(i * 2) + 1]);
						if (tmpOp == Operation.AddSubtract)
						{
							_operationChain[(i+1) * 2] = _operationChain[i * 2] + _operationChain[(i * 2) + 1];
							_steps[i].Text = (_operationChain[(i * 2) + 1] < 0) ?
							  _operationChain[(i * 2) + 1].ToString() :
							  SymbolPlus + _operationChain[(i * 2) + 1].ToString();
						}
						if (tmpOp == Operation.Multiply)
						{
							_operationChain[(i+1) * 2] = _operationChain[i * 2] * _operationChain[(i * 2) + 1];
							_steps[i].Text = SymbolMulty + _operationChain[(i * 2) + 1].ToString();
						}
						if (tmpOp == Operation.Divide)
						{
							_operationChain[(i+1) * 2] = _operationChain[i * 2] / _operationChain[(i * 2) + 1];
							_steps[i].Text = SymbolDivide + _operationChain[(i * 2) + 1].ToString();
						}
					}
				break;
			}
			// Slot 0 holds the given starting value; the player never fills it.
			_shadows[0].Text = _operationChain[0].ToString();
            _shadows[0].IsVisible = true;
            Actions.AddAction(new ActionDescriptor()
                {
                    Widget = _shadows[0],

                    Criteria = ActionCriteria.Duration,

                    Effect = ActionEffect.FadeIn,

                    Delay = 0.0f,

                    Duration = 0.5f,

                    BringToFront = false
                });
            _shadowsImage[0].IsVisible = true;
            Actions.AddAction(new ActionDescriptor()
                {
                    Widget = _shadowsImage[0],

                    Criteria = ActionCriteria.Duration,

                    Effect = ActionEffect.FadeIn,

                    Delay = 0.0f,

                    Duration = 0.5f,

                    BringToFront = false
                });

            // Compilation mode reveals values 1 and 2 with their images and steps 1 and 2.
            // Together with the next increment this brings _currMatches to 2, and
            // ShowNextOperation then skips the visible slot 2, so play starts at slot 3.
            if (_fromCompilation)
            {
                for (int t = 1; t < 3; t++)
                {
                    _shadows[t].Text = _operationChain[t * 2].ToString();
                    _shadows[t].IsVisible = true;
                    Actions.AddAction(new ActionDescriptor()
                        {
                            Widget = _shadows[t],

                            Criteria = ActionCriteria.Duration,

                            Effect = ActionEffect.FadeIn,

                            Delay = 0.0f,

                            Duration = 0.5f,

                            BringToFront = false
                        });
                    _shadowsImage[t].IsVisible = true;
                    Actions.AddAction(new ActionDescriptor()
                        {
                            Widget = _shadowsImage[t],

                            Criteria = ActionCriteria.Duration,

                            Effect = ActionEffect.FadeIn,

                            Delay = 0.0f,

                            Duration = 0.5f,

                            BringToFront = false
                        });
                    _steps[t].IsVisible = true;
                    Actions.AddAction(new ActionDescriptor()
                        {
                            Widget = _steps[t],

                            Criteria = ActionCriteria.Duration,

                            Effect = ActionEffect.FadeIn,

                            Delay = 0.0f,

                            Duration = 0.5f,

                            BringToFront = false
                        });
                }

                _currMatches++;
            }

			_currMatches++;
			ShowNextOperation();
		}

        /// <summary>
        /// Builds 10 distinct candidates from 1.._range: the right number, two numbers within ±3 of
        /// it, and random fill. _range must allow ten distinct values or the fill loop never ends.
        /// </summary>
        protected List<int> ShowNumbers(int rightNumber)
        {
			List<int> showNumber = new List<int>();
			
			showNumber.Add(rightNumber);
			int tmp = rightNumber + Randomizer.RandomInt(-3, 3);
			while (showNumber.Contains(tmp) || tmp > _range || tmp < 1 )
			{
				tmp = rightNumber + Randomizer.RandomInt(-3, 3);
			}
			showNumber.Add(tmp);
			tmp = rightNumber + Randomizer.RandomInt(-3, 3);
			while (showNumber.Contains(tmp) || tmp > _range || tmp < 1 )
			{
				tmp = rightNumber + Randomizer.RandomInt(-3, 3);
			}
			showNumber.Add(tmp);
			// The count of 10 matches the number of element buttons that UpdateLabels writes to.
			while(showNumber.Count < 10)
			{
				int r = Randomizer.RandomInt(1, _range);
				while(showNumber.Contains(r))
				{
					r = Randomizer.RandomInt(1, _range);
				}
				showNumber.Add(r);
			}
			
			// A Fisher–Yates shuffle puts the right number at a random position.
			Random rnd = new Random();
			int k = showNumber.Count;
			while (k > 1) 
			{
				k--;
				int swapIndex = rnd.Next(k + 1);
				int tmp2 = showNumber[swapIndex];
				showNumber[swapIndex] = showNumber[k];
				showNumber[k] = tmp2;
			}

			return showNumber;
        }

		/// <summary>
		/// Fades in the step leading to the current slot, then the slot itself, and refreshes the
		/// candidates for its value.
		/// </summary>
		protected void ShowNextOperation()
		{
			_steps[_currMatches - 1].IsVisible = true;
			
			Actions.AddAction(new ActionDescriptor()
                {
                    Widget = _steps[_currMatches - 1],

                    Criteria = ActionCriteria.Duration,

                    Effect = ActionEffect.FadeIn,

                    Delay = 0.0f,

                    Duration = 0.5f,

                    BringToFront = false,
                });

            // In compilation mode an already revealed slot is passed over and the next one becomes
            // current.
            if (_fromCompilation && _shadows[_currMatches].IsVisible)
            {
                _currMatches++;
            }

			_shadows[_currMatches].IsVisible = true;
			
			Actions.AddAction(new ActionDescriptor()
                {
                    Widget = _shadows[_currMatches],

                    Criteria = ActionCriteria.Duration,

                    Effect = ActionEffect.FadeIn,

                    Delay = 0.0f,

                    Duration = 0.5f,

                    BringToFront = false,
                });
			
			UpdateLabels();
		}
        #endregion

        #region Private Methods
        private void PopUpImage(GameControl me)
        {
            Audio.Play("215_escePesce");
        }
        private void PlayWin(GameControl me)
        {
            Audio.Play("215_vittoria2");
        }

        /// <summary>
        /// Hook that derived stages can override; it is called just before the state changes to
        /// End.
        /// </summary>
        protected virtual void AdjustAtWin()
        {

        }

        private void UpdateLabels()
        {
            // After the final match, _currMatches * 2 equals the array length, so there is no
            // value left to offer.
            if (_currMatches * 2 < _operationChain.Length)
            {
                var numbers = ShowNumbers(_operationChain[_currMatches * 2]);

                for (int i = 0; i < numbers.Count; i++)
                {
                    _elements[i].Text = numbers[i].ToString();
                }
            }
        }
        #endregion

        #region Event Handlers
        private void RootStage2153_MouseDragEnd(object sender, MouseDragEventArgs e)
        {
            // Drops return by default. Only a drop within 100 px of the shadow slot currently
            // being filled is accepted: its number goes into the slot and the dragged button is
            // put back at its place at once, showing the new number UpdateLabels gave it.
            e.Cancel = true;
            e.Action = MouseDropAction.PushBack;

            Button source = (Button)e.Control;
            // Resetting to 0 makes the spoken hint play at once when hints resume.
            _audioHintCountdown = 0.0f;
            if (_flashingButton != null)
            {
                _flashingButton.FontScale = _scale;
                _flashingButton.FontColor = _numberColor;
            }
            foreach(Button dest in _shadows)
            {
                // The drop counts only if the centers are less than 100 px apart.
                float d = (e.Control.Rectangle.Center - dest.Rectangle.Center).Length();
                if(d < 100.0f && _currMatches == Convert.ToInt32(dest.Tag))
                {
                    e.Cancel = false;
                    e.Action = MouseDropAction.Reposition;
                    // Compares the dragged number with the value expected in the current slot.
                    if(Convert.ToInt32(source.Text) == _operationChain[_currMatches * 2])
                    {
                        // Restarts the hint delay.
                        _phaseAge = 0.0f;
                        ElementMatched((Button)e.Control, dest);

                        // _currMatches equal to _totalMatches means all the slots are filled.
                        if(_currMatches != _totalMatches)
                        {
                            Audio.Play("215_numeroGiusto");

                            Particles.Spawn(
							   "Stars3", 
							   GameUI.ToAbsolute(dest.Rectangle.Center), 
							   0.0f
                            );

                            // The next slot's image appears here, except for the last slot, whose
                            // image is shown in the win branch.
                            if(_currMatches + 1 != _totalMatches)
                            {   
                                _shadowsImage[_currMatches].IsVisible = true;
                                Actions.AddAction(new ActionDescriptor()
                                    {
                                        Widget = _shadowsImage[_currMatches],

                                        Criteria = ActionCriteria.Duration,

                                        Effect = ActionEffect.FadeIn,

                                        Delay = 0.5f,

                                        Duration = 0.5f,

                                        BringToFront = false,

                                        WhenBegin = this.PopUpImage
                                    });
                            }
                            ShowNextOperation();
                        }
                        else //game end in win
                        {
                            // The final slot's image; PlayWin plays once its fade-in completes.
                            _shadowsImage[_currMatches - 1].IsVisible = true; 
                            
							Actions.AddAction(new ActionDescriptor()
                                {
                                    Widget = _shadowsImage[_currMatches - 1],

                                    Criteria = ActionCriteria.Duration,

                                    Effect = ActionEffect.FadeIn,

                                    Delay = 0.5f,

                                    Duration = 0.5f,

                                    BringToFront = false,

                                    WhenBegin = this.PopUpImage,

                                    WhenCompleted = this.PlayWin
                                });

                            // Runs before SetState(End), which detaches the drag handlers and
                            // starts the 2 s countdown to _finished.
                            AdjustAtWin();

                           SetState(GameState.End);
                        }
                    }
                    else
                    {
                        Audio.Play("215_numeroSbagliato");
                        // The wrong number stays visible in the slot until the WrongResult
                        // unwinding clears it.
                        ElementMatched((Button)e.Control, dest);
                        // A wrong number in the final slot shows the extra image at index
                        // _totalMatches and fades it out 2 s later.
                        if(_currMatches == _totalMatches)
                        {
                            _shadowsImage[_currMatches].IsVisible = true;

                            _shadowsImage[_currMatches].Trasparency = 0;

                            Actions.AddAction(new ActionDescriptor()
                                {
                                    Widget = _shadowsImage[_currMatches],

                                    Criteria = ActionCriteria.Duration,

                                    Effect = ActionEffect.FadeIn,

                                    Delay = 0.5f,

                                    Duration = 0.5f,

                                    BringToFront = false,

                                    WhenBegin = this.PopUpImage,
                                });
                            Actions.AddAction(new ActionDescriptor()
                                {
                                    Widget = _shadowsImage[_currMatches],

                                    Criteria = ActionCriteria.Duration,

                                    Effect = ActionEffect.Vanish,

                                    Delay = 2.0f,

                                    Duration = 0.5f,

                                    BringToFront = false
                                });
                        }

                        // Play resumes from slot 1 once the unwinding ends.
                        _errorIDX = 1;
						SetState(GameState.WrongResult);  
						
                    }
                    // Only one slot has the current Tag, so the search stops here.
                    return;
                }
            }
        }

        private void RootStage2153_MouseDragBegin(object sender, MouseDragEventArgs e)
        {
            if (!(e.Control is Button) ) return;

            // An enabled button starts a drag only if it is one of the number candidates; for a
            // disabled button Cancel is set to false.
            e.Cancel = e.Control.IsEnabled ? !_elements.Contains((Button)e.Control) : false;
            if (!e.Cancel)
            {
                Audio.Play("215_prendoNumero");
            }

        }
        #endregion
    }
}
