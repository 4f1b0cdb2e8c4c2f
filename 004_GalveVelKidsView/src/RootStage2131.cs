/*
 * Runs an addition exercise: each round picks two small addends, shows each as a group of pictures
 * with a number label, then the plus and equals symbols and the group for the sum, and finally
 * offers three number buttons. Update drives a GameState sequence on a millisecond timer that
 * restarts whenever the state changes, so each state's setup runs once on its first frame and the
 * state advances after a fixed delay. The click handler and the fade-complete handler also move
 * the state. LoadControls must run before Update, because Update and LoadNextLevel use the
 * controls it creates. LoadNextLevel positions items using the constructor's _layout tables as
 * rescaled by LayoutControls, and a separate loop moves the _duck images along a fixed
 * interpolated path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content.Res;
using GalveVel.Core;
using GalveVel.Core.UI;
using GalveVel.Core.Helpers;
using GalveVel.Core.View;
using GalveVel.Kids.Localization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GalveVel.Kids.View
{
    public partial class RootStage2131 : RootStage213
    {
        #region Nested Classes

        /// <summary>
        /// Steps of one round in play order. Update advances with _gameState++, so the declaration
        /// order is the play order, and inserting or reordering members changes the sequence.
        /// ChooseSolution has no case in Update, so the round waits there until Result_Click
        /// changes the state.
        /// </summary>
        protected enum GameState
        {
            Begin,
            ShowLeftItems,
            ShowLeftNumber,
            ShowAdd,
            ShowRightItems,
            ShowRightNumber,
            ShowEqualSymbols,
            ShowResultItems,
            ShowAnswers,
            ChooseSolution,
            ShowSolution,
            Outro
        }

        /// <summary>
        /// Chooses how LoadNextLevel places items: Static uses the fixed _layout offset tables and
        /// Dynamic uses ArrangeGroup.
        /// </summary>
        protected enum LayoutMode
        {
            Static,
            Dynamic
        }

        #endregion

        #region Instance Variables

        /// <summary>
        /// The state seen on the previous Update. The constructor sets it to Outro, which differs
        /// from Begin, so the first Update resets _time and runs Begin's setup.
        /// </summary>
        protected GameState _prevGameState;
        /// <summary>
        /// When Update sees this differ from _prevGameState, it resets _time to 0; every "_time ==
        /// 0" block depends on that reset.
        /// </summary>
        protected GameState _gameState;

        /// <summary>
        /// Indexed by item count: entry n holds n offsets inside a unit square centred on 0, scaled
        /// by NormalizeScale and added to a _containerPos centre. Entry 0 stays empty.
        /// </summary>
        protected List<Vector2>[] _layout;
        /// <summary>
        /// Three group centres, set by LoadNextLevel for each theme: index 0 for the left addend, 1
        /// for the right addend and 2 for the sum.
        /// </summary>
        protected Vector2[] _containerPos;
        protected List<Vector2> _layoutPoints;
        protected LayoutMode _layoutMode;

        protected FadeFrame _fadeFrame;

        /// <summary>
        /// Milliseconds spent in the current state. Update accumulates it and resets it on every
        /// state change.
        /// </summary>
        protected float _time;

        /// <summary>
        /// Number of rounds to play. A correct answer in the round where _currMatch reaches this
        /// value ends the game as a success.
        /// </summary>
        protected int _totalMatches;
        /// <summary>
        /// When true, the first correct answer ends the game, whatever _currMatch is.
        /// </summary>
        protected bool _singleMatch;

        protected int _addendum1;
        protected int _addendum2;

        /// <summary>
        /// The three candidate sums after shuffling. Button j shows _answers[j].
        /// </summary>
        protected int[] _answers;
        /// <summary>
        /// Sum of the two addends, compared with the clicked button's Tag and used as the item
        /// count for the result group.
        /// </summary>
        protected int _result;

        /// <summary>
        /// Each group list holds _maxItems frames. Only the first n frames, for a value n, are
        /// positioned and shown in a round.
        /// </summary>
        protected List<ImageFrame> _leftItems;
        protected List<ImageFrame> _rightItems;
        protected List<ImageFrame> _resultItems;

        protected ImageFrame _equal1;
        protected Label _number1;
        protected Label _number2;
        protected List<PushingButton> _results;
        protected ImageFrame _operator2;
        protected ImageFrame _equal2;

        protected Label _labelEqual1;
        protected Label _labelOperator2;
        protected Label _labelEqual2;

        protected Color _symbolColor;

        /// <summary>
        /// Every control that shows per round. LoadControls fills this list, but this class never
        /// reads it back.
        /// </summary>
        protected List<GameControl> _animationControls;

        /// <summary>
        /// Sound played when each group of items appears. Themes 1 to 3 replace the default set at
        /// the start of LoadNextLevel.
        /// </summary>
        protected string _itemSound;

        /// <summary>
        /// Size of each item group (10). The Static layout tables only go up to 9 items, so a value
        /// used as a count must stay at or below 9.
        /// </summary>
        protected int _maxItems;
        /// <summary>
        /// Round counter. The Begin state increments it before LoadNextLevel, so the first round
        /// uses theme case 1.
        /// </summary>
        protected int _currMatch;

        protected ImageFrame _bridge;
        protected ImageFrame[] _duck;
        /// <summary>
        /// Path the _duck images follow. Its samples are added in LoadControls.
        /// </summary>
        protected Interpolator2 _duckPath;
        /// <summary>
        /// Seconds into the current path loop. Update wraps it back to 0 at _duckTTL.
        /// </summary>
        protected float _currDuckPos;
        /// <summary>
        /// Length in seconds of one full path loop. It also divides the per-image delay in Update.
        /// </summary>
        protected float _duckTTL;
        /// <summary>
        /// Count of _duck images. It sizes the array in LoadControls and drives the loops in Update
        /// and LayoutControls.
        /// </summary>
        protected int _duckNumber;

        #endregion

        #region Constructors

        /// <summary>
        /// Sets the starting state and counters, and builds the Static item layouts for 1 to 9
        /// items. Controls are created later, in LoadControls.
        /// </summary>
        public RootStage2131(GameDirector director)
            : base(director)
        {
            this._singleMatch = false;

            // Using Outro here makes the first Update see a state change, so _time resets and
            // Begin's entry block runs.
            this._prevGameState = GameState.Outro;
            this._gameState = GameState.Begin;

            this._layoutPoints = new List<Vector2>();
            this._layoutMode = LayoutMode.Static;
            this._symbolColor = Color.Blue;

            this._maxItems = 10;
            this._currMatch = 0;
            this._totalMatches = 5;

            this._duckTTL = 20;
            this._currDuckPos = 0;
            this._duckNumber = 3;

            // Ten entries so the item count can be used directly as the index. Index 0 stays
            // empty.
            this._layout = new List<Vector2>[10];

            for (var j = 0; j < 10; j++)
            {
                this._layout[j] = new List<Vector2>();
            }

            #region Layout n = 1

            // All offsets use a unit range of -0.5 to +0.5 on each axis. LayoutControls later
            // halves the Y values, and LoadNextLevel multiplies them by 84 or 125.
            this._layout[1].Add(new Vector2(0, 0));

            #endregion

            #region Layout n = 2


            this._layout[2].Add(new Vector2(0, -0.5f));
            this._layout[2].Add(new Vector2(0, +0.5f));

            #endregion

            #region Layout n = 3

            this._layout[3].Add(new Vector2(-0.5f, -0.5f));
            this._layout[3].Add(new Vector2(+0.5f, -0.5f));
            this._layout[3].Add(new Vector2(0, +0.5f));

            #endregion

            #region Layout n = 4

            this._layout[4].Add(new Vector2(-0.5f, -0.5f));
            this._layout[4].Add(new Vector2(+0.5f, -0.5f));
            this._layout[4].Add(new Vector2(-0.5f, +0.5f));
            this._layout[4].Add(new Vector2(+0.5f, +0.5f));

            #endregion

            #region Layout n = 5

            this._layout[5].Add(new Vector2(-0.5f, -0.5f));
            this._layout[5].Add(new Vector2(+0.5f, -0.5f));
            this._layout[5].Add(new Vector2(0, 0));
            this._layout[5].Add(new Vector2(-0.5f, +0.5f));
            this._layout[5].Add(new Vector2(+0.5f, +0.5f));

            #endregion

            #region Layout n = 6

            this._layout[6].Add(new Vector2(-0.5f, -0.5f));
            this._layout[6].Add(new Vector2(+0.5f, -0.5f));
            this._layout[6].Add(new Vector2(-0.25f, 0));
            this._layout[6].Add(new Vector2(+0.25f, 0));
            this._layout[6].Add(new Vector2(-0.5f, +0.5f));
            this._layout[6].Add(new Vector2(+0.5f, +0.5f));

            #endregion

            #region Layout n = 7

            this._layout[7].Add(new Vector2(-0.5f, -0.5f));
            this._layout[7].Add(new Vector2(0, -0.5f));
            this._layout[7].Add(new Vector2(+0.5f, -0.5f));
            this._layout[7].Add(new Vector2(-0.25f, 0));
            this._layout[7].Add(new Vector2(+0.25f, 0));
            this._layout[7].Add(new Vector2(-0.5f, +0.5f));
            this._layout[7].Add(new Vector2(+0.5f, +0.5f));

            #endregion

            #region Layout n = 8

            this._layout[8].Add(new Vector2(-0.5f, -0.5f));
            this._layout[8].Add(new Vector2(0, -0.5f));
            this._layout[8].Add(new Vector2(+0.5f, -0.5f));
            this._layout[8].Add(new Vector2(-0.25f, 0));
            this._layout[8].Add(new Vector2(+0.25f, 0));
            this._layout[8].Add(new Vector2(-0.5f, +0.5f));
            this._layout[8].Add(new Vector2(0, +0.5f));
            this._layout[8].Add(new Vector2(+0.5f, +0.5f));

            #endregion

            #region Layout n = 9

            this._layout[9].Add(new Vector2(-0.5f, -0.5f));
            this._layout[9].Add(new Vector2(0, -0.5f));
            this._layout[9].Add(new Vector2(+0.5f, -0.5f));
            this._layout[9].Add(new Vector2(-0.5f, 0));
            this._layout[9].Add(new Vector2(0, 0));
            this._layout[9].Add(new Vector2(+0.5f, 0));
            this._layout[9].Add(new Vector2(-0.5f, +0.5f));
            this._layout[9].Add(new Vector2(0, +0.5f));
            this._layout[9].Add(new Vector2(+0.5f, +0.5f));

            #endregion

        }

        #endregion

        #region Base class Overrides

        /// <summary>
        /// Creates every control once, in a fixed order: the _duck images and bridge, three hidden
        /// item groups, symbols and number labels, three answer buttons, then the fade frame. It
        /// also fills the path samples. The fade frame is added last among these controls, and
        /// Outro calls BringToFront before fading in.
        /// </summary>
        public override void LoadControls()
        {
            //////////////////////////////////////////////////////////////
            /// ACTOR CONTROLS
            //////////////////////////////////////////////////////////////

            _animationControls = new List<GameControl>();

            // One frame per _duckNumber, all with the same image. Update moves them along
            // _duckPath.
            this._duck = new ImageFrame[this._duckNumber];

            for (int j = 0; j < this._duckNumber; j++)
            {
                this._duck[j] = new ImageFrame();
                this._duck[j].ID = string.Format("DuckImage{0}", j);
                this._duck[j].IsVisible = true;
                this._duck[j].Image = "213_anatra";
                this.UI.Controls.Add(this._duck[j]);
            }

            this._bridge = new ImageFrame();
            this._bridge.ID = "BridgeImage";
            this._bridge.IsVisible = true;
            this._bridge.Image = "213_ponte";
            this.UI.Controls.Add(this._bridge);

            // Each group gets _maxItems hidden frames up front. LoadNextLevel only sets images,
            // positions and visibility, so no controls are created during play.
            this._leftItems = new List<ImageFrame>();

            for (int j = 0; j < _maxItems; j++)
            {
                var item = new ImageFrame();
                item.ID = string.Format("LeftItem{0}", j);
                item.IsVisible = false;

                this._leftItems.Add(item);

                _animationControls.Add(item);
                this.UI.Controls.Add(item);
            }

            this._rightItems = new List<ImageFrame>();

            for (int j = 0; j < _maxItems; j++)
            {
                var item = new ImageFrame();
                item.ID = string.Format("RightItem{0}", j);
                item.IsVisible = false;

                this._rightItems.Add(item);
                _animationControls.Add(item);

                this.UI.Controls.Add(item);
            }

            this._resultItems = new List<ImageFrame>();

            for (int j = 0; j < _maxItems; j++)
            {
                var item = new ImageFrame();
                item.ID = string.Format("ResultItem{0}", j);
                item.IsVisible = false;

                this._resultItems.Add(item);
                _animationControls.Add(item);

                this.UI.Controls.Add(item);
            }

            this._equal1 = new ImageFrame();
            this._equal1.ID = "Equal1";
            this._equal1.Image = "2131_uguale";
            this._equal1.IsVisible = false;
            // Sizes the frame from its image at scale 1, with no upper size limit.
            this._equal1.AdjustSizeByImage(1f, float.MaxValue, float.MaxValue);

            _animationControls.Add(this._equal1);

            this.UI.Controls.Add(this._equal1);

            this._number1 = new Label();
            this._number1.ID = "Number1";
            this._number1.FontScale = 2;
            this._number1.FontColor = Color.Black;
            this._number1.IsVisible = false;
            this._number1.Text = "0";

            _animationControls.Add(this._number1);

            this.UI.Controls.Add(this._number1);

            this._number2 = new Label();
            this._number2.ID = "Number2";
            this._number2.FontScale = 2;
            this._number2.FontColor = Color.Black;
            this._number2.IsVisible = false;
            this._number2.Text = "0";

            _animationControls.Add(this._number2);

            this.UI.Controls.Add(this._number2);

            // Exactly three buttons. LoadNextLevel writes _answers[0..2] to them, so the answer
            // array must also have three values.
            this._results = new List<PushingButton>();

            for (int j = 0; j < 3; j++)
            {
                PushingButton result = new PushingButton();
                result.ID = string.Format("Result{0}", j);

                result.Width = 50;
                result.Height = 100;
                result.FontScale = 2;

                // Result_Click checks the answer, while Pressed and Released only change the text
                // colour for feedback.
                result.Click += this.Result_Click;
                result.Pressed += this.Result_Pressed;
                result.Released += this.Result_Released;

                result.IsVisible = false;

                this._results.Add(result);

                _animationControls.Add(result);

                this.UI.Controls.Add(result);
            }

            this._operator2 = new ImageFrame();
            this._operator2.ID = "Operator2";
            this._operator2.Image = "2131_piu";
            this._operator2.IsVisible = false;
            this._operator2.AdjustSizeByImage(1f, float.MaxValue, float.MaxValue);

            _animationControls.Add(this._operator2);

            this.UI.Controls.Add(this._operator2);

            this._equal2 = new ImageFrame();
            this._equal2.ID = "Equal2";
            this._equal2.Image = "2131_uguale";
            this._equal2.IsVisible = false;
            this._equal2.AdjustSizeByImage(1f, float.MaxValue, float.MaxValue);

            _animationControls.Add(this._equal2);

            this.UI.Controls.Add(this._equal2);

            /////////////////////////////////////////////////////////////////////////////

            this._duckPath = new Interpolator2();
            // Thirteen path samples that Update interpolates. The loop parameter starts at the
            // first sample and ends at the last.
            this._duckPath.AddSample(new Vector2(440, 307));
            this._duckPath.AddSample(new Vector2(452, 212));
            this._duckPath.AddSample(new Vector2(404, 128));
            this._duckPath.AddSample(new Vector2(277, 122));
            this._duckPath.AddSample(new Vector2(221, 72));
            this._duckPath.AddSample(new Vector2(138, 71));
            this._duckPath.AddSample(new Vector2(32, 94));
            this._duckPath.AddSample(new Vector2(-133, 100));
            this._duckPath.AddSample(new Vector2(-247, 113));
            this._duckPath.AddSample(new Vector2(-458, 66));
            this._duckPath.AddSample(new Vector2(-488, 21));
            this._duckPath.AddSample(new Vector2(-492, -44));
            this._duckPath.AddSample(new Vector2(-516, -67));

            //////////////////////////////////////////////////////////////
            /// LFO CONTROLS
            //////////////////////////////////////////////////////////////

            this._fadeFrame = new FadeFrame();
            this._fadeFrame.ID = "fadeFrame";
            // Fade length as given to FadeFrame. The unit is set by that class.
            this._fadeFrame.Duration = 500;
            // Completion restarts the round only when the state is Outro (see
            // FadeFrame_FadingComplete).
            this._fadeFrame.FadingComplete += this.FadeFrame_FadingComplete;

            this.UI.Controls.Add(this._fadeFrame);

            //////////////////////////////////////////////////////////////

            base.LoadControls();
        }

        /// <summary>
        /// Called each frame. It advances the timers, moves the _duck images, detects state
        /// changes, runs the current state's one-time setup when _time is 0 and advances the state
        /// after its delay.
        /// </summary>
        public override void Update(GameTime gameTime)
        {
            // Milliseconds, so the "_time > 1200" checks below mean 1.2 seconds in a state.
            this._time += (float)gameTime.ElapsedGameTime.TotalMilliseconds;

            // Seconds. For example, with _duckTTL at 20, the value wraps to 0 once 20 seconds have
            // passed.
            _currDuckPos += (float)gameTime.ElapsedGameTime.TotalSeconds;
            if (_currDuckPos >= _duckTTL)
                _currDuckPos = 0;

            for (var j = 0; j < this._duckNumber; j++)
            {
                // Each image trails the one before by 12 / _duckTTL seconds (0.6 s with 20). For
                // example, with _currDuckPos at 10, image 1 gets (10 - 0.6) / 20 = 0.47 of the
                // path. When _currDuckPos is small, later images get a negative argument, and the
                // result depends on Interpolator2.
                var v = this._duckPath.GetValue((_currDuckPos - j * (12f / _duckTTL)) / _duckTTL);
                AnchorControl(this._duck[j], v.X, v.Y);
            }

            // The reset happens after _time has been advanced, so the first frame in a new state
            // sees exactly 0 and runs that state's entry block once.
            if (this._prevGameState != this._gameState)
                this._time = 0;

            this._prevGameState = this._gameState;

            // Every state except ChooseSolution and ShowSolution is a one-frame setup followed by
            // a 1.2 s wait. ChooseSolution waits for a click, and Outro waits for the fade to
            // finish.
            switch (_gameState)
            {
                case GameState.Begin:
                    {
                        // Entry into Begin: fades the overlay out, moves to the next round and
                        // builds it. LoadNextLevel must run before the states that show items and
                        // read _addendum1, _addendum2 and _result.
                        if (this._time == 0)
                        {
                            this._fadeFrame.SendOut();

                            this._currMatch++;
                            LoadNextLevel();

                            Audio.Play(GameContext.Current.Dictionary.GetResource<string>("GiochiamoConLeAddizioni"));
                        }

                        if (this._time > 1200)
                            this._gameState++;
                    }
                    break;
                // Shows the first _addendum1 left items with a random enlarge duration of 0.5 to
                // 0.8 each, so they pop in unevenly.
                case GameState.ShowLeftItems:
                    {
                        if (this._time == 0)
                        {
                            Audio.Play(_itemSound);

                            for (var j = 0; j < this._addendum1; j++)
                            {
                                var r = this._leftItems[j];
                                r.IsVisible = true;

                                Actions.AddAction(new ActionDescriptor
                                {
                                    Widget = r,
                                    Duration = (float)Randomizer.RandomFloat(0.5f, 0.8f),
                                    Effect = ActionEffect.Enlarging,
                                    Criteria = ActionCriteria.Duration
                                });
                            }
                        }

                        if (this._time > 1200)
                            this._gameState++;
                    }
                    break;
                case GameState.ShowLeftNumber:
                    {
                        if (this._time == 0)
                        {
                            Audio.Play("213_suonoNumeri");
                            // Speaks the number by looking up the LK.Numeri key at index
                            // _addendum1, so that table must cover every possible addend and sum.
                            Audio.Play(GameContext.Current.Dictionary.GetResource<string>(LK.Numeri[this._addendum1]));
                            this._number1.IsVisible = true;

                            Actions.AddAction(new ActionDescriptor
                            {
                                Widget = this._number1,
                                Duration = 1f,
                                Effect = ActionEffect.Enlarging,
                                Criteria = ActionCriteria.Duration
                            });
                        }

                        if (this._time > 1200)
                            this._gameState++;
                    }
                    break;
                case GameState.ShowAdd:
                    {
                        if (this._time == 0)
                        {
                            Audio.Play("213_suonoSimbolo");
                            Audio.Play(GameContext.Current.Dictionary.GetResource<string>("Piu"));
                            this._operator2.IsVisible = true;

                            Actions.AddAction(new ActionDescriptor
                            {
                                Widget = this._operator2,
                                Duration = 1,
                                Effect = ActionEffect.Enlarging,
                                Criteria = ActionCriteria.Duration
                            });
                        }

                        if (this._time > 1200)
                            this._gameState++;
                    }
                    break;
                case GameState.ShowRightItems:
                    {
                        if (this._time == 0)
                        {
                            Audio.Play(_itemSound);

                            for (var j = 0; j < this._addendum2; j++)
                            {
                                var r = this._rightItems[j];
                                r.IsVisible = true;

                                Actions.AddAction(new ActionDescriptor
                                {
                                    Widget = r,
                                    Duration = (float)Randomizer.RandomFloat(0.5f, 0.8f),
                                    Effect = ActionEffect.Enlarging,
                                    Criteria = ActionCriteria.Duration
                                });
                            }
                        }

                        if (this._time > 1200)
                            this._gameState++;
                    }
                    break;
                case GameState.ShowRightNumber:
                    {
                        if (this._time == 0)
                        {
                            Audio.Play("213_suonoNumeri");
                            Audio.Play(GameContext.Current.Dictionary.GetResource<string>(LK.Numeri[this._addendum2]));
                            this._number2.IsVisible = true;

                            Actions.AddAction(new ActionDescriptor
                            {
                                Widget = this._number2,
                                Duration = 1,
                                Effect = ActionEffect.Enlarging,
                                Criteria = ActionCriteria.Duration
                            });
                        }

                        if (this._time > 1200)
                            this._gameState++;
                    }
                    break;
                case GameState.ShowEqualSymbols:
                    {
                        if (this._time == 0)
                        {
                            Audio.Play("213_suonoSimbolo");
                            Audio.Play(GameContext.Current.Dictionary.GetResource<string>("Uguale"));

                            // _number1 is already visible from ShowLeftNumber, so this only
                            // repeats it.
                            this._number1.IsVisible = true;

                            this._equal1.IsVisible = true;
                            Actions.AddAction(new ActionDescriptor
                            {
                                Widget = this._equal1,
                                Duration = 1,
                                Effect = ActionEffect.Enlarging,
                                Criteria = ActionCriteria.Duration
                            });

                            this._equal2.IsVisible = true;
                            Actions.AddAction(new ActionDescriptor
                            {
                                Widget = this._equal2,
                                Duration = 1,
                                Effect = ActionEffect.Enlarging,
                                Criteria = ActionCriteria.Duration
                            });
                        }

                        if (this._time > 1200)
                            this._gameState++;
                    }
                    break;
                case GameState.ShowResultItems:
                    {
                        if (this._time == 0)
                        {
                            Audio.Play(_itemSound);

                            // Uses _result as the count, so a sum above _maxItems would index past
                            // the list.
                            for (var j = 0; j < _result; j++)
                            {
                                var r = this._resultItems[j];
                                r.IsVisible = true;

                                Actions.AddAction(new ActionDescriptor
                                {
                                    Widget = r,
                                    Duration = (float)Randomizer.RandomFloat(0.5f, 0.8f),
                                    Effect = ActionEffect.Enlarging,
                                    Criteria = ActionCriteria.Duration
                                });
                            }
                        }

                        if (this._time > 1200)
                            this._gameState++;
                    }
                    break;
                case GameState.ShowAnswers:
                    {
                        if (this._time == 0)
                        {
                            Audio.Play("213_suonoNumeri");

                            // Loops over _answers.Length but indexes _results, which relies on
                            // both having three entries.
                            for (var j = 0; j < this._answers.Length; j++)
                            {
                                var r = this._results[j];
                                r.FontColor = Color.Black;

                                r.IsVisible = true;

                                // The enlarge duration grows with the index (0, 0.5, 1), so the
                                // buttons finish appearing one after another.
                                Actions.AddAction(new ActionDescriptor
                                {
                                    Widget = r,
                                    Duration = 0.5f * j,
                                    Effect = ActionEffect.Enlarging,
                                    Criteria = ActionCriteria.Duration
                                });
                            }
                        }

                        if (this._time > 1200)
                            this._gameState++;
                    }
                    break;
                // Entered from Result_Click on a correct answer that is not the last round. It
                // holds 3.3 s for the particles and sound, then advances to Outro.
                case GameState.ShowSolution:
                    {
                        if (this._time > 3300)
                            this._gameState++;
                    }
                    break;
                // Fades the overlay in above all controls. Its FadingComplete event sets Begin,
                // which starts the next round.
                case GameState.Outro:
                    {
                        if (this._time == 0)
                        {
                            this._fadeFrame.BringToFront();
                            this._fadeFrame.SendIn();
                        }
                    }
                    break;
            }

            base.Update(gameTime);
        }

        /// <summary>
        /// Anchors the fixed controls, places the item frames at 0,0 until LoadNextLevel positions
        /// them, and halves the Y offsets of every _layout entry.
        /// </summary>
        protected override void LayoutControls()
        {
            float y = 0.47f;
            var index = 0;

            // Three-number anchors are used for image frames and two-number anchors for labels and
            // buttons, matching the AnchorControl overloads used throughout.
            AnchorControl(this._bridge, 0.65f, 173, 72);

            index = 0;
            // The first number falls as j rises: with three images they get 0.65, about 0.43 and
            // about 0.22. Their positions are then overwritten every frame by Update.
            for (var j = 0; j < this._duckNumber; j++)
            {
                AnchorControl(
                    this._duck[j], (float)(this._duckNumber - j) / this._duckNumber * 0.65f, 0, 0);
            }

            this.AnchorControl(this._equal1, y, 154, -40);
            this.AnchorControl(this._equal2, y, 154, 220);

            this.AnchorControl(this._operator2, y, -158, 220);

            this.AnchorControl(this._number1, -314, 220);

            this.AnchorControl(this._number2, -5, 220);

            index = 0;
            // Buttons sit at x = 250, 310 and 370, each 60 apart, at y = 220.
            foreach (var r in _results)
                this.AnchorControl(r, (float)(250 + (index++ * 60)), 220);

            // Left items
            foreach (var r in this._leftItems)
                this.AnchorControl(r, 0, 0);

            // Right items
            foreach (var r in this._rightItems)
                this.AnchorControl(r, 0, 0);

            foreach (var r in this._resultItems)
                this.AnchorControl(r, 0, 0);

            // Halve the vertical spread of the layouts
            index = 0;

            // The change is written back into _layout, so each call to this method halves the Y
            // offsets again. A layout Y of 0.5 becomes 0.25 after one call.
            for (var j = 0; j < this._layout.Length; j++)
            {
                for (var k = 0; k < this._layout[j].Count; k++)
                {
                    this._layout[j][k] = new Vector2(
                        this._layout[j][k].X, this._layout[j][k].Y * 0.5f);
                }
            }

            base.LayoutControls();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Spread of a Static layout: 84 for fewer than 6 items, otherwise 125, so larger groups
        /// are spaced wider.
        /// </summary>
        protected float NormalizeScale(int num)
        {
            return num < 6 ? 84 : 125;
        }

        /// <summary>
        /// Stores the round's values. The answers are reordered by the Shuffle helper so the
        /// correct sum is not always on the same button.
        /// </summary>
        protected void LoadSettings(int addendum1, int addendum2, IEnumerable<int> answers)
        {
            this._addendum1 = addendum1;
            this._addendum2 = addendum2;
            this._answers = answers.Shuffle().ToArray();
            this._result = this._addendum1 + this._addendum2;
        }

        /// <summary>
        /// Builds one round: re-enables the buttons, picks two addends and three answers, hides
        /// every per-round control, picks the theme for _currMatch, positions the needed items and
        /// writes the button and label text. The Begin state calls it after incrementing
        /// _currMatch.
        /// </summary>
        protected void LoadNextLevel()
        {
            // Buttons disabled by a wrong answer, or by the previous correct one, become clickable
            // again here.
            foreach (var r in this._results)
                r.IsEnabled = true;

            var number1 = Randomizer.RandomInt(1, 6 + 1);
            // The upper bound passed for the second addend shrinks as the first grows, which keeps
            // the sum small enough for the 10-slot item groups and the 9-entry layout table.
            var number2 = Randomizer.RandomInt(1, 8 - number1);

            // The candidates are the sum and its two neighbours. For example, 3 + 2 gives 5, 4 and
            // 6, so with addends of at least 1 the smallest candidate is never below 1.
            LoadSettings(
                number1,
                number2,
                new int[] { number1 + number2, number1 + number2 - 1, number1 + number2 + 1 });

            this._equal1.IsVisible = false;
            this._equal2.IsVisible = false;
            this._operator2.IsVisible = false;
            this._number1.IsVisible = false;
            this._number2.IsVisible = false;

            foreach (var r in _results)
                r.IsVisible = false;

            foreach (var r in this._leftItems)
                r.IsVisible = false;

            foreach (var r in this._rightItems)
                r.IsVisible = false;

            foreach (var r in this._resultItems)
                r.IsVisible = false;

            // The item scale passed to AnchorControl is scaleFactor times randomFactor: 0.42 by
            // default, 0.54 for theme 6 and 0.6 for theme 8.
            float scaleFactor = 0.6f;
            float scale = 150;
            float angle = 0;
            float randomFactor = 0.7f;
            string[] images = { };
            _itemSound = "213_suonoOggetti";

            // Sets the images, item sound, group centres and background for the round number. A
            // value outside 1 to 9 keeps the empty images array and the previous _containerPos.
            switch (_currMatch)
            {
                case 1:
                    images = new string[] { "21311_ape" };
                    _itemSound = "213_suonoApe";
                    _containerPos = new[] {
                        new Vector2(-277, -054),
                        new Vector2(-39, -48),
                        new Vector2(311, -45),
                    };
                    ChangeBackground("back_21311");
                    break;
                case 2:
                    images = new string[] { "21312_anatra1", "21312_anatra2", "21312_anatra3", "21312_anatra4", "21312_anatra5", "21312_anatra6" };
                    _itemSound = "213_suonoAnatra";
                    _containerPos = new[] {
                        new Vector2(-277, -054),
                        new Vector2(-39, -48),
                        new Vector2(311, -45),
                    };
                    ChangeBackground("back_21312");
                    break;
                case 3:
                    images = new string[] { "21313_rana" };
                    _itemSound = "213_suonoRane";
                    _containerPos = new[] {
                        new Vector2(-277, -054),
                        new Vector2(-39, -48),
                        new Vector2(311, -45),
                    };
                    ChangeBackground("back_21313");
                    break;
                case 4:
                    images = new string[] { "21314_pomodoro" };
                    // Themes 4 and 5 place the groups 5 units higher than the others.
                    _containerPos = new[] {
                        new Vector2(-277, -059),
                        new Vector2(-39, -53),
                        new Vector2(311, -50),
                    };
                    ChangeBackground("back_21314");
                    break;
                case 5:
                    images = new string[] { "21315_gallina1", "21315_gallina2", "21315_gallina3", "21315_gallina4" };
                    _containerPos = new[] {
                        new Vector2(-277, -059),
                        new Vector2(-39, -53),
                        new Vector2(311, -50),
                    };
                    ChangeBackground("back_21315");
                    break;
                case 6:
                    randomFactor = 0.9f;
                    images = new string[] { "21316_maiale1", "21316_maiale2", "21316_maiale3", "21316_maiale4" };
                    _containerPos = new[] {
                        new Vector2(-277, -054),
                        new Vector2(-39, -48),
                        new Vector2(311, -45),
                    };
                    ChangeBackground("back_21316");
                    break;
                case 7:
                    images = new string[] { "21317_mucca1", "21317_mucca2", "21317_mucca3", "21317_mucca4", "21317_mucca5", "21317_mucca6" };
                    _containerPos = new[] {
                        new Vector2(-277, -054),
                        new Vector2(-39, -48),
                        new Vector2(311, -45),
                    };
                    ChangeBackground("back_21317");
                    break;
                case 8:
                    randomFactor = 1f;
                    images = new string[] { "21318_pulcino1", "21318_pulcino4", "21318_pulcino5", "21318_pulcino6", "21318_pulcino6verme" };
                    _containerPos = new[] {
                        new Vector2(-277, -054),
                        new Vector2(-39, -48),
                        new Vector2(311, -45),
                    };
                    ChangeBackground("back_21318");
                    break;
                case 9:
                    images = new string[] { "21319_farfalla1", "21319_farfalla2", "21319_farfalla3" };
                    _containerPos = new[] {
                        new Vector2(-277, -054),
                        new Vector2(-39, -48),
                        new Vector2(311, -45),
                    };
                    ChangeBackground("back_21319");
                    break;
            }

            // Static mode: item j of a group of n goes to the group centre plus _layout[n][j]
            // times NormalizeScale(n). For example, with 3 left items, one LayoutControls call and
            // a scale of 84, item 0 uses offset (-0.5, -0.25) and goes to (-277 - 42, -54 - 21) =
            // (-319, -75).
            if (this._layoutMode == LayoutMode.Static)
            {
                scale = NormalizeScale(this._addendum1);

                for (var j = 0; j < this._addendum1; j++)
                {
                    this.AnchorControl<ImageFrame>(
                        this._leftItems[j], "tag",
                        (scaleFactor * randomFactor), angle,
                        this._containerPos[0].X + this._layout[this._addendum1][j].X * scale,
                        this._containerPos[0].Y + this._layout[this._addendum1][j].Y * scale,
                        images[Randomizer.RandomInt(0, images.Length - 1)], true, (x) =>
                        {
                            // The callback flips each item at random, so repeated images do not
                            // all face the same way.
                            x.IsFlipped = Randomizer.RandomInt(0, 1) == 0 ? false : true;
                        });
                }

                scale = NormalizeScale(_addendum2);

                for (var j = 0; j < this._addendum2; j++)
                {
                    this.AnchorControl<ImageFrame>(
                        this._rightItems[j], "tag",
                        (scaleFactor * randomFactor), angle,
                        this._containerPos[1].X + this._layout[this._addendum2][j].X * scale,
                        this._containerPos[1].Y + this._layout[this._addendum2][j].Y * scale,
                        images[Randomizer.RandomInt(0, images.Length - 1)], true, (x) =>
                        {
                            x.IsFlipped = Randomizer.RandomInt(0, 1) == 0 ? false : true;
                        });
                }

                scale = NormalizeScale(this._result);

                for (var j = 0; j < this._result; j++)
                {
                    this.AnchorControl<ImageFrame>(
                        this._resultItems[j], "tag",
                        (scaleFactor * randomFactor), angle,
                        this._containerPos[2].X + this._layout[this._result][j].X * scale,
                        this._containerPos[2].Y + this._layout[this._result][j].Y * scale,
                        images[Randomizer.RandomInt(0, images.Length - 1)], true, (x) =>
                        {
                            x.IsFlipped = Randomizer.RandomInt(0, 1) == 0 ? false : true;
                        });
                }

            }
            else
            {
                // Dynamic mode hands each group to ArrangeGroup with an area of (210, 56) for the
                // two addend groups and (140, 140) for the sum group, plus a per-group value from
                // scaleFactors.
                var scaleFactors = new[] { 35f, 35f, 30f };

                this.ArrangeGroup(
                    this._containerPos[0],
                    new Vector2(3, 0.8f) * 70, 
                    this._leftItems, 
                    (scaleFactor * randomFactor), 
                    scaleFactors[0], 
                    images);

                this.ArrangeGroup(
                    this._containerPos[1],
                    new Vector2(3, 0.8f) * 70, 
                    this._rightItems, 
                    (scaleFactor * randomFactor), 
                    scaleFactors[1], 
                    images);

                this.ArrangeGroup(
                    this._containerPos[2],
                    new Vector2(2, 2) * 70, 
                    this._resultItems, 
                    (scaleFactor * randomFactor),
                    scaleFactors[2], 
                    images);
            }

            // Tag holds the same number as the label, and Result_Click parses it back to compare
            // with _result.
            for (var j = 0; j < 3; j++)
            {
                this._results[j].Text = this._answers[j].ToString();
                this._results[j].Tag = this._answers[j].ToString();
            }

            this._number1.Text = this._addendum1.ToString();
            this._number2.Text = this._addendum2.ToString();
        }

        /// <summary>
        /// Searches for a point inside the ellipse of the given size around center that is at least
        /// interRad from every point in points. It returns the first match, or Vector2.Zero after
        /// 1200 failed tries. It does not add the result to points, so the caller must add it to
        /// keep later points apart.
        /// </summary>
        private Vector2 GetEllipsePosition(Vector2 center, Vector2 size, float interRad, List<Vector2> points, float angleStep = MathCommon.PiOver32)
        {
            const int attepmpts = 1200;
            float rad = 0;
            float angle = Randomizer.RandomAngle360();

            for (var j = 0; j < attepmpts; j++)
            {
                //---------------------------------------------------------
                // Calculate the verified position in an ellipse
                //---------------------------------------------------------
                float r = rad * (j % 2 == 0 ? 1 : -1);
                // The first try has rad 0, so the first candidate is center itself. After that the
                // sign of r alternates, so each angle is tried on both sides of the centre.
                var direction = MathCommon.GetDirectionFromAngle(angle);
                var p = center + direction * r;

                // The angle step is angleStep until the radius reaches three times interRad, then
                // a third of it, so outer rings are sampled more densely.
                angle += rad < interRad * 3 ? angleStep : angleStep / 3;

                // After a full turn the ring grows by 0.6 × interRad. For example, with an
                // interRad of 30 the radius steps 0, 18, 36 and so on, and the finer step starts
                // once it reaches 90.
                if (angle > MathCommon.TwoPi)
                {
                    rad += interRad * 0.6f;
                    angle = Randomizer.RandomAngle180();
                }

                // Candidates outside the ellipse fail at once, and the distance loop below stops
                // at the first point that is too close.
                bool pass = MathCommon.IsPointInsideEllipse(p, center, size.X, size.Y);

                // Verify distance from all points
                for (var count = 0; count < points.Count && pass; count++)
                {
                    if ((points[count] - p).Length() < interRad)
                        pass = false;
                }

                if (pass)
                {
                    return p;
                }
            }

            // Vector2.Zero is also a valid position, so callers cannot tell a failed search from a
            // point at the origin.
            return Vector2.Zero;
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Only a fade finishing during Outro restarts the round by setting Begin. Completions in
        /// other states are ignored.
        /// </summary>
        private void FadeFrame_FadingComplete(object sender, EventArgs e)
        {
            if (this._gameState == GameState.Outro)
                _gameState = GameState.Begin;
        }

        /// <summary>
        /// Restores the default black text when the press ends.
        /// </summary>
        private void Result_Released(object sender, EventArgs e)
        {
            var r = sender as PushingButton;
            r.FontColor = Color.Black;
        }

        /// <summary>
        /// Tints the button text while it is held.
        /// </summary>
        private void Result_Pressed(object sender, EventArgs e)
        {
            var r = sender as PushingButton;
            r.FontColor = Color.Moccasin;
        }

        /// <summary>
        /// Checks the clicked button's number against _result. A wrong answer disables only that
        /// button, and the player can keep trying the others. A correct answer either ends the
        /// game, when it is the last round or _singleMatch is set, or disables all buttons and
        /// moves to ShowSolution.
        /// </summary>
        private void Result_Click(object sender, EventArgs e)
        {
            // The Tag was set from _answers in LoadNextLevel, so it always parses as an integer
            // here.
            var n = int.Parse(((GameControl)sender).Tag);
            var r = sender as PushingButton;

            if (n != this._result) // Wrong result 
            {
                Audio.Play("213_rispostaSbagliata");
                r.FontColor = Color.Red;
                r.IsEnabled = false;

                return;
            }

            // Speaks the correct sum through the same LK.Numeri lookup used for the addends.
            Audio.Play(GameContext.Current.Dictionary.GetResource<string>(LK.Numeri[this._result]));

            // _currMatch is incremented in Begin, so with _totalMatches at 5 the fifth round's
            // correct answer ends the game.
            if (this._currMatch == this._totalMatches || this._singleMatch)
            {
                this._gameState = GameState.ChooseSolution;
                // Success flag declared on the base class. The state is set to ChooseSolution,
                // which has no Update case, so this class does not advance the state any further.
                this._youSucceded = true;

                Audio.Play("213_vittoria");

                return;
            }

            // Prevents further clicks during ShowSolution. LoadNextLevel re-enables the buttons
            // for the next round.
            foreach (var item in _results)
            {
                item.IsEnabled = false;
            }

            // _time is cleared here as well, and Update resets it again on the next frame when it
            // sees the state change.
            this._gameState = GameState.ShowSolution;
            this._time = 0;

            // Converts the button's centre to absolute coordinates so the star particles appear on
            // the chosen answer.
            Particles.Spawn("CorrectAnswer", "Stars3", GameUI.ToAbsolute(r.Rectangle.Center));

            Audio.Play("213_rispostaGiusta");
        }

        #endregion
    }
}
