/*
 * Runs a subtraction mini-game that counts through nine levels, each one a timed sequence of steps
 * on a three-container scene. The first container shows the minuend items, the second the
 * subtrahend items, and the third first shows a copy of the minuend. The matching items then fly
 * away to a dock, leaving the difference, and the child picks it from three number buttons. Update
 * drives a GameState machine that measures milliseconds since the last state change and runs each
 * state's entry work once, on the frame where that clock reads zero. LoadLevel draws new numbers
 * and positions every item before the steps begin. The click handler and the fade-complete handler
 * move the machine between levels.
 */
using GalveVel.Core;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using GalveVel.Kids.Localization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GalveVel.Kids.View
{
	public class RootStage2132: RootStage213
	{
		/// <summary>
		/// Steps of one round in play order. Most states advance with `_gameState++`, so reordering
		/// or inserting members changes the sequence. ChooseSolution has no case in Update and
		/// waits for a button click.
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
			CaptureItems,
			ShowAnswers,
			ChooseSolution,
			ShowSolution,
			Outro
		};

		/// <summary>
		/// Update compares the previous state with the current one each frame. The constructor
		/// starts them as Outro and Begin, so they differ on the first frame and Begin's entry code
		/// runs immediately.
		/// </summary>
		protected GameState _prevGameState;
		protected GameState _gameState;
		/// <summary>
		/// Relative item offsets indexed by item count: `_layout[n]` holds n points in the range
		/// -0.5 to 0.5. LoadLevel and CaptureItems scale them by normalizeScale(n) around a
		/// container centre. Index 0 stays empty.
		/// </summary>
		protected List<Vector2>[] _layout;
		/// <summary>
		/// Centres of the three containers (left operand, right operand, result), replaced by
		/// LoadLevel for each level.
		/// </summary>
		protected Vector2[] _containerPos;
		/// <summary>
		/// Image pool for the current level; each item picks one at random.
		/// </summary>
		protected string[] _imageName;

		protected CartoonFrame _flag;
		/// <summary>
		/// Index into `_containerBorder` for the container whose items are appearing. LoadLevel
		/// resets it to -1, and the three item-showing states raise it to 0, 1 and 2.
		/// </summary>
		protected int _currentContainer;
		protected FadeFrame _fadeFrame;
		protected bool _playSingleLevel;

		/// <summary>
		/// Milliseconds spent in the current state, reset to zero by Update whenever the state
		/// changes.
		/// </summary>
		protected float _time;

		/// <summary>
		/// Round operands and answer. `_result` is always `_minuend - _subtrahend`, and `_answers`
		/// holds the three shuffled button values.
		/// </summary>
		protected int _minuend;
		protected int _subtrahend;
		protected int[] _answers;
		protected int _result;

		/// <summary>
		/// Fixed pools of `_maxItems` frames each, created once in LoadControls. A round shows only
		/// the first `_minuend` or `_subtrahend` of them.
		/// </summary>
		protected List<ImageFrame> _leftItems;
		protected List<ImageFrame> _rightItems;
		protected List<ImageFrame> _resultItems;
		protected List<ImageFrame> _containerBorder;
		
		/// <summary>
		/// Point that captured items fly to, computed in LayoutControls.
		/// </summary>
		protected Vector2 _dockPosition;
		protected ImageFrame _equal1;
		protected Label _number1;
		protected Label _number2;
		protected List<PushingButton> _results;
		protected ImageFrame _operator2;
		protected ImageFrame _equal2;

		/// <summary>
		/// All animated controls of the round, collected in LoadControls.
		/// </summary>
		protected List<GameControl> _animationControls ;
		protected Label _labelEqual1;
		protected Label _labelOperator2;
		protected Label _labelEqual2;

		protected Color _symbolColor;

		protected string _itemSound;

		/// <summary>
		/// Pool size and `_layout` length. Counts up to `_maxItems - 1` have a layout, and the
		/// minuend never exceeds 9.
		/// </summary>
		protected int _maxItems;
		/// <summary>
		/// Level counter: Begin raises it before LoadLevel, so the first round is level 1.
		/// </summary>
		protected int _currLevel;

		public RootStage2132(GameDirector director)
			: base(director)
		{
			_playSingleLevel = false;

			_prevGameState = GameState.Outro;
			_gameState = GameState.Begin;
	
			_symbolColor = Color.Blue;

			// `_currentContainer` starts at -1 so the first increment in ShowLeftItems selects
			// container 0.
			_maxItems = 10;
			_currLevel = 0;
			_currentContainer = -1;
			_layout = new List<Vector2>[_maxItems];
			for (int i = 0; i < _maxItems; i++)
			{
				_layout[i] = new List<Vector2>();
			}
			// Example: for 4 items, `_layout[4]` puts them at the four corners. With
			// normalizeScale(4) = 90, the first item sits 45 units left of and above the container
			// centre.
			_layout[1].Add(new Vector2(0f, 0f));

			_layout[2].Add(new Vector2(0f, -0.5f));
			_layout[2].Add(new Vector2(0f, 0.5f));

			_layout[3].Add(new Vector2(-0.5f, -0.5f));
			_layout[3].Add(new Vector2(0.5f, -0.5f));
			_layout[3].Add(new Vector2(0f, 0.5f));

			_layout[4].Add(new Vector2(-0.5f, -0.5f));
			_layout[4].Add(new Vector2(0.5f, -0.5f));
			_layout[4].Add(new Vector2(-0.5f, 0.5f));
			_layout[4].Add(new Vector2(0.5f, 0.5f));

			_layout[5].Add(new Vector2(-0.5f, -0.5f));
			_layout[5].Add(new Vector2(0.5f, -0.5f));
			_layout[5].Add(new Vector2(0f, 0f));
			_layout[5].Add(new Vector2(-0.5f, 0.5f));
			_layout[5].Add(new Vector2(0.5f, 0.5f));

			_layout[6].Add(new Vector2(-0.5f, -0.5f));
			_layout[6].Add(new Vector2(0.5f, -0.5f));
			_layout[6].Add(new Vector2(-0.25f, 0f));
			_layout[6].Add(new Vector2(0.25f, 0f));
			_layout[6].Add(new Vector2(-0.5f, 0.5f));
			_layout[6].Add(new Vector2(0.5f, 0.5f));

			_layout[7].Add(new Vector2(-0.5f, -0.5f));
			_layout[7].Add(new Vector2(0f, -0.5f));
			_layout[7].Add(new Vector2(0.5f, -0.5f));
			_layout[7].Add(new Vector2(-0.25f, 0f));
			_layout[7].Add(new Vector2(0.25f, 0f));
			_layout[7].Add(new Vector2(-0.5f, 0.5f));
			_layout[7].Add(new Vector2(0.5f, 0.5f));

			_layout[8].Add(new Vector2(-0.5f, -0.5f));
			_layout[8].Add(new Vector2(0f, -0.5f));
			_layout[8].Add(new Vector2(0.5f, -0.5f));
			_layout[8].Add(new Vector2(-0.25f, 0f));
			_layout[8].Add(new Vector2(0.25f, 0f));
			_layout[8].Add(new Vector2(-0.5f, 0.5f));
			_layout[8].Add(new Vector2(0f, 0.5f));
			_layout[8].Add(new Vector2(0.5f, 0.5f));

			_layout[9].Add(new Vector2(-0.5f, -0.5f));
			_layout[9].Add(new Vector2(0f, -0.5f));
			_layout[9].Add(new Vector2(0.5f, -0.5f));
			_layout[9].Add(new Vector2(-0.5f, 0f));
			_layout[9].Add(new Vector2(0f, 0f));
			_layout[9].Add(new Vector2(0.5f, 0f));
			_layout[9].Add(new Vector2(-0.5f, 0.5f));
			_layout[9].Add(new Vector2(0f, 0.5f));
			_layout[9].Add(new Vector2(0.5f, 0.5f));
		}

		/// <summary>
		/// Creates every control once and adds it to the UI tree. Children are added in drawing
		/// order, so later ones draw above earlier ones. The base class runs last, after all
		/// children exist.
		/// </summary>
		public override void LoadControls()
		{
			_animationControls = new List<GameControl>();

			_flag = new CartoonFrame();
			_flag.Frames = new string[]{
				"213_bandiera1",
				"213_bandiera2",
				"213_bandiera3",
			};
			this.UI.Controls.Add(_flag);

			_containerBorder = new List<ImageFrame>();
			// One border frame per container. LoadLevel sets their image, scale and position.
			for (int i = 0; i < 3; i++)
			{
				ImageFrame item = new ImageFrame();
				item.ID = string.Format("container{0}", i);
				item.IsVisible = false;

				_containerBorder.Add(item);
				this.UI.Controls.Add(item);
			}

			_leftItems = new List<ImageFrame>();
			for (int i = 0; i < _maxItems; i++)
			{
				ImageFrame item = new ImageFrame();
				item.ID = string.Format("LeftItem{0}", i);
				item.IsVisible = false;

				_leftItems.Add(item);
				_animationControls.Add(item);
				this.UI.Controls.Add(item);
			}

			_rightItems = new List<ImageFrame>();
			for (int i = 0; i < _maxItems; i++)
			{
				ImageFrame item = new ImageFrame();
				item.ID = string.Format("RightItem{0}", i);
				item.IsVisible = false;

				_rightItems.Add(item);
				_animationControls.Add(item);
				this.UI.Controls.Add(item);
			}

			_resultItems = new List<ImageFrame>();
			for (int i = 0; i < _maxItems; i++)
			{
				ImageFrame item = new ImageFrame();
				item.ID = string.Format("ResultItem{0}", i);
				item.IsVisible = false;

				_resultItems.Add(item);
				_animationControls.Add(item);
				this.UI.Controls.Add(item);
			}

			_equal1 = new ImageFrame();			
			_equal1.ID = "Equal1";
			_equal1.Image = "2132_uguale";
			_equal1.IsVisible = false;
			_equal1.AdjustSizeByImage();

			_animationControls.Add(_equal1);
			this.UI.Controls.Add(_equal1);

			_number1 = new Label();
			_number1.ID = "Number1";
			_number1.FontScale = 2.0f;
			_number1.FontColor = Color.White;
			_number1.Text = "0";
			_number1.IsVisible = false;

			_animationControls.Add(_number1);
			this.UI.Controls.Add(_number1);

			_number2 = new Label();
			_number2.ID = "Number2";
			_number2.FontScale = 2.0f;
			_number2.FontColor = Color.White;
			_number2.Text = "0";
			_number2.IsVisible = false;

			_animationControls.Add(_number2);
			this.UI.Controls.Add(_number2);

			_results = new List<PushingButton>();
			// Three answer buttons, matching the three values that LoadLevel writes into
			// `_answers`.
			for (int i = 0; i < 3; i++)
			{
				PushingButton item = new PushingButton();
				item.ID = string.Format("Result{0}", i);
				item.Width = 50;
				item.Height = 100;
				item.FontScale = 2.0f;
				item.Click += Result_Click;
				item.Pressed += Result_Pressed;
				item.Released += Result_Released;
				item.IsVisible = false;

				_results.Add(item);
				_animationControls.Add(item);
				this.UI.Controls.Add(item);
			}

			_operator2 = new ImageFrame();
			_operator2.ID = "Operator2";
			_operator2.Image = "2132_meno";
			_operator2.IsVisible = false;
			_operator2.AdjustSizeByImage();

			_animationControls.Add(_operator2);
			this.UI.Controls.Add(_operator2);

			_equal2 = new ImageFrame();
			_equal2.ID = "Equal2";
			_equal2.Image = "2132_uguale";
			_equal2.IsVisible = false;
			_equal2.AdjustSizeByImage();

			_animationControls.Add(_equal2);
			this.UI.Controls.Add(_equal2);

			// NOTE: Keep it as last child of control hierarchy so it will be displayed on top of the others
			_fadeFrame = new FadeFrame();
			_fadeFrame.Duration = 500;
			_fadeFrame.ID = "fadeFrame";
			// After Outro fades out, the completion event sends the game back to Begin for the
			// next level.
			_fadeFrame.FadingComplete += FadeFrame_FadingComplete;
			this.UI.Controls.Add(_fadeFrame);

			base.LoadControls();
		}

		/// <summary>
		/// Advances the round. The clock is updated first and then cleared on a state change, so
		/// `_time == 0` is true only on a state's first frame. Each case does its entry work there
		/// and then waits for its millisecond threshold before stepping to the next state.
		/// </summary>
		public override void Update(GameTime gameTime)
		{
			_time += (float)gameTime.ElapsedGameTime.TotalMilliseconds;

			if(_prevGameState != _gameState)
			{
				_time = 0f;
			}
			_prevGameState = _gameState;

			switch (_gameState)
			{
				case GameState.Begin:
					{
						// Entry of a level: play the intro voice, move to the next level, fade the
						// cover away and build the round.
						if(_time == 0)
						{
							Audio.Play(GameContext.Current.Dictionary.GetResource<string>("GiochiamoConLeSottrazioni"));
							_currLevel++;
							_fadeFrame.SendOut();
							LoadLevel();
						}

					    // Waits 1200 ms before the left items appear.
					    if(_time > 1200)
							_gameState++;

					}
					break;

				case GameState.ShowLeftItems:
					{
						if (_time == 0)
						{
							Audio.Play(_itemSound);
							// Must precede WhenItemsSpawned, which reads `_currentContainer` as an
							// index and would fail on -1.
							_currentContainer++;
							WhenItemsSpawned();

							// Only the first `_minuend` pooled items take part. LoadLevel has
							// already placed them and chosen their images.
							for (int i = 0; i < _minuend; i++)
							{
								var item = _leftItems[i];
								item.IsVisible = true;
								Actions.AddAction(new ActionDescriptor
								{
									Widget = item,
									Duration = 0.8f,
									Effect = ActionEffect.Enlarging,
									Criteria = ActionCriteria.Duration
								});
							}
						}

						if (_time > 2100)
							_gameState++;

					}
					break;

				case GameState.ShowLeftNumber:
					{
						if (_time == 0)
						{
							Audio.Play("213_suonoNumeri");
							// Speaks the number through a resource key taken from LK.Numeri at the
							// minuend's index.
							Audio.Play(GameContext.Current.Dictionary.GetResource<string>(LK.Numeri[_minuend]));

							_number1.IsVisible = true;
							Actions.AddAction(new ActionDescriptor
							{
								Widget = _number1,
								Duration = 1.0f,
								Effect = ActionEffect.Enlarging,
								Criteria = ActionCriteria.Duration
							});
						}

						if (_time > 1100)
							_gameState++;

					}
					break;

				case GameState.ShowAdd:
					{
						if (_time == 0)
						{
							Audio.Play("213_suonoSimbolo");
							Audio.Play(GameContext.Current.Dictionary.GetResource<string>("Meno"));

							// Reveals the operator image between the two operands.
							_operator2.IsVisible = true;
							Actions.AddAction(new ActionDescriptor
							{
								Widget = _operator2,
								Duration = 1.0f,
								Effect = ActionEffect.Enlarging,
								Criteria = ActionCriteria.Duration
							});
						}

						if (_time > 1100)
							_gameState++;

					}
					break;

				case GameState.ShowRightItems:
					{
						if (_time == 0)
						{
							// Raises `_currentContainer` to 1 so the particles burst at the second
							// container.
							_currentContainer++;
							WhenItemsSpawned();
							Audio.Play(_itemSound);

							for (int i = 0; i < _subtrahend; i++)
							{
								var item = _rightItems[i];
								item.IsVisible = true;
								Actions.AddAction(new ActionDescriptor
								{
									Widget = item,
									Duration = 0.8f,
									Effect = ActionEffect.Enlarging,
									Criteria = ActionCriteria.Duration
								});
							}
						}

						if (_time > 2100)
							_gameState++;

					}
					break;

				case GameState.ShowRightNumber:
					{
						if (_time == 0)
						{
							Audio.Play("213_suonoNumeri");
							Audio.Play(GameContext.Current.Dictionary.GetResource<string>(LK.Numeri[_subtrahend]));

							_number2.IsVisible = true;
							Actions.AddAction(new ActionDescriptor
							{
								Widget = _number2,
								Duration = 1.0f,
								Effect = ActionEffect.Enlarging,
								Criteria = ActionCriteria.Duration
							});
						}

						if (_time > 1100)
							_gameState++;

					}
					break;

				case GameState.ShowEqualSymbols:
					{
						if (_time == 0)
						{
							Audio.Play("213_suonoSimbolo");
							Audio.Play(GameContext.Current.Dictionary.GetResource<string>("Uguale"));

							// Makes `_number1` visible again along with both equal signs.
							_number1.IsVisible = true;
							_equal1.IsVisible = true;
							Actions.AddAction(new ActionDescriptor
							{
								Widget = _equal1,
								Duration = 1.0f,
								Effect = ActionEffect.Enlarging,
								Criteria = ActionCriteria.Duration
							});

							_equal2.IsVisible = true;
							Actions.AddAction(new ActionDescriptor
							{
								Widget = _equal2,
								Duration = 1.0f,
								Effect = ActionEffect.Enlarging,
								Criteria = ActionCriteria.Duration
							});
						}

						if (_time > 1100)
							_gameState++;

					}
					break;


				case GameState.ShowResultItems:
					{
						if (_time == 0)
						{
							// Raises `_currentContainer` to 2: the result container first shows a
							// full copy of the minuend items.
							_currentContainer++;
							WhenItemsSpawned();
							Audio.Play(_itemSound);

							for (int i = 0; i < _minuend; i++)
							{
								var item = _resultItems[i];
								item.IsVisible = true;
								Actions.AddAction(new ActionDescriptor
								{
									Widget = item,
									Duration = 0.8f,
									Effect = ActionEffect.Enlarging,
									Criteria = ActionCriteria.Duration
								});
							}
						}

						if (_time > 2100)
							_gameState++;

					}
					break;

				case GameState.CaptureItems:
					{
						if (_time == 0)
						{
							Audio.Play(_itemSound);
							// Each of the first `_subtrahend` right items flies to the dock with a
							// result item of the same index. Both fade and are hidden at the end,
							// so one result item leaves for every subtracted item.
							for (int i = 0; i < _subtrahend; i++)
							{
								Actions.AddAction(new ActionDescriptor
								{
									Widget = _rightItems[i],
									Criteria = ActionCriteria.Translation,
									Effect = ActionEffect.ExponentialVelocity | ActionEffect.Vanish | ActionEffect.SetInvisibleAtEnd,
									Destination = _dockPosition,
									Delay = 0.3f
								});

								Actions.AddAction(new ActionDescriptor
								{
									Widget = _resultItems[i],
									Criteria = ActionCriteria.Translation,
									Effect = ActionEffect.ExponentialVelocity | ActionEffect.Vanish | ActionEffect.SetInvisibleAtEnd,
									Destination = _dockPosition,
									Delay = 0.3f
								});
							}

							// The remaining result items regroup into the layout for `_result`.
							// Example: 7 − 3 moves result items 3 to 6 onto `_layout[4]` slots 0
							// to 3, each offset scaled by 90 from the third container centre.
							for (int i = _subtrahend; i < _minuend; i++)
							{
								Actions.AddAction(new ActionDescriptor
								{
									Widget = _resultItems[i],
									Criteria = ActionCriteria.Translation,
									Effect = ActionEffect.ExponentialVelocity,
									Destination = GetRelativeFromAnchor( _containerPos[2].X + _layout[_result][i - _subtrahend].X * normalizeScale(_result), _containerPos[2].Y + _layout[_result][i - _subtrahend].Y * normalizeScale(_result)),
									Delay = 0.3f
								});
							}
						}

						if (_time > 2100)
							_gameState++;

					}
					break;

				case GameState.ShowAnswers:
					{
						if (_time == 0)
						{
							Audio.Play("213_suonoNumeri");

							// Shows the three answer buttons with white text. Durations of 0, 0.5
							// and 1.0 stagger their growth.
							for(int i = 0; i < _answers.Length; i++)
							{
								var result = _results[i];
								result.FontColor = Color.White;
								result.IsVisible = true;
								Actions.AddAction(new ActionDescriptor
								{
									Widget = result,
									Duration = 0.5f * i,
									Effect = ActionEffect.Enlarging,
									Criteria = ActionCriteria.Duration
								});
							}
						}

						// After 2100 ms the state moves to ChooseSolution, which Update leaves
						// alone until a correct click changes it.
						if (_time > 2100)
							_gameState++;

					}
					break;

				// Entered by a correct answer on a non-final level. After 3300 ms it moves to
				// Outro.
				case GameState.ShowSolution:
					{
						if(_time > 3300)
							_gameState++;
					}
					break;

				case GameState.Outro:
					{
						if (_time == 0)
						{
							// Raises the fade frame above everything and fades the scene out.
							// FadeFrame_FadingComplete then starts the next level.
							_fadeFrame.BringToFront();
							_fadeFrame.SendOut();
						}

					}
					break;

				default:
					break;
			}

			base.Update(gameTime);
		}

		/// <summary>
		/// Places the fixed controls with a scale of 0.45 or 0.47 depending on `_playSingleLevel`.
		/// The three answer buttons go at x 250, 310 and 370. Items start at the anchor origin
		/// because LoadLevel repositions them each round.
		/// </summary>
		protected override void LayoutControls()
		{
			float scale = _playSingleLevel ? 0.45f : 0.47f;

			AnchorControl(_flag, scale * 1.8f,-93, 140.5f);

			AnchorControl(_equal1, scale, 155, -40);
			AnchorControl(_equal2, scale, 155, 220);
			AnchorControl(_operator2, scale, -158, 220);

			AnchorControl(_number1, -314, 220);
			AnchorControl(_number2, -5, 220);
			int i = 0;
			foreach (var item in _results)
			{
				AnchorControl(item, 250 + (i++ * 60), 220);
			}
			foreach (var item in _leftItems)
			{
				AnchorControl(item, 0, 0);
			}
			foreach (var item in _rightItems)
			{
				AnchorControl(item, 0, 0);
			}
			foreach (var item in _resultItems)
			{
				AnchorControl(item, 0, 0);
			}


			// Dock target used by CaptureItems. It is recomputed here so it follows layout
			// changes.
			_dockPosition = GetRelativeFromAnchor(37, 270);

			base.LayoutControls();
		}

		/// <summary>
		/// Stores the operands and derives the answer. Shuffle randomises which button shows the
		/// correct value.
		/// </summary>
		protected void LoadSettings(int minuend, int subtrahend, IEnumerable<int> answers)
		{
			_minuend = minuend;
			_subtrahend = subtrahend;
			_answers = answers.Shuffle().ToArray();
			_result = _minuend - _subtrahend;
		}

		/// <summary>
		/// Spacing factor for a layout: 90 for fewer than 6 items, 135 for 6 or more, so larger
		/// groups spread wider.
		/// </summary>
		protected virtual float normalizeScale(int num)
		{
			if (num < 6)
			{
				return 90;
			}
			return 135;
		}

		/// <summary>
		/// Rebuilds a round for `_currLevel`. It re-enables the buttons, draws new operands, hides
		/// every control, chooses the level's images and container positions, and places the items.
		/// Begin calls it on the level's first frame, before any item is revealed.
		/// </summary>
		protected void LoadLevel()
		{
			foreach (var result in _results)
			{
				result.IsEnabled = true;
			}
			// Resets the counter so the three show states index containers 0, 1 and 2 again.
			_currentContainer = -1;

			// The subtrahend's upper bound is one below the minuend, so the difference stays
			// positive. Example: minuend 7 and subtrahend 3 give answers {4, 3, 5} before
			// shuffling.
			_minuend = Core.Helpers.Randomizer.RandomInt(2, 9);
			_subtrahend = Core.Helpers.Randomizer.RandomInt(1, _minuend - 1);
			LoadSettings(_minuend, _subtrahend, new int[] { 
				_minuend - _subtrahend, 
				_minuend - _subtrahend - 1 < 0 ? 2 : _minuend - _subtrahend - 1 , 
				_minuend - _subtrahend + 1 
			});

			// Hides everything from the previous round so the show states can reveal it step by
			// step.
			_equal1.IsVisible = _equal2.IsVisible = _operator2.IsVisible = _number1.IsVisible = _number2.IsVisible = false;

			foreach (var result in _results)
			{
				result.IsVisible = false;
			}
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
			foreach (var item in _containerBorder)
			{
				item.IsVisible = false;
			}

			// Defaults shared by the levels. A level case may override scale and opacity. Opacity
			// is multiplied into the item scale, and `sound` multiplies only the border scale (1.1
			// in single-level play).
			float scale = 0.6f;
			float space = 150f;
			float opacity = 1;
			float rotation = 0f;
			_itemSound = "213_suonoOggetti";
			float sound = _playSingleLevel ? 1.1f : 1f;
			// Levels 1 to 9 each choose an image pool, three container centres and border images.
			// Single-level play swaps every border for "sub_corniceA".
			switch (_currLevel)
			{
				case 1:
					{
						_imageName = new string[]{ 
 						"21321_A",
						"21321_B",
						"21321_C",
						"21321_D"
						};
						_itemSound = "213_voceSirene";

						_containerPos = new Vector2[]
						{
							new Vector2(-295, -30),
							new Vector2( -3, -50),
							new Vector2(  300, -59)
						};

						AnchorControl<ImageFrame>(_containerBorder[0], "tag", scale * 1.25f * sound, 0, _containerPos[0].X, _containerPos[0].Y, _playSingleLevel ? "sub_corniceA" : "21321_corniceA");
						AnchorControl<ImageFrame>(_containerBorder[1], "tag", scale * 1.25f * sound, 0, _containerPos[1].X, _containerPos[1].Y, _playSingleLevel ? "sub_corniceA" : "21321_corniceB");
						AnchorControl<ImageFrame>(_containerBorder[2], "tag", scale * 1.25f * sound, 0, _containerPos[2].X, _containerPos[2].Y, _playSingleLevel ? "sub_corniceA" : "21321_corniceC");
					}
					break;


				case 2:
					{
						_imageName = new string[]{ 
 						"21322_A",
						"21322_B",
						"21322_D",
						"21322_E",
						"21322_F",
						"21322_G"
						};

						_containerPos = new Vector2[]
						{
							new Vector2(-284, -44),
							new Vector2( -3, -46),
							new Vector2(  300, -39)
						};

						AnchorControl<ImageFrame>(_containerBorder[0], "tag", scale * 1.35f * sound, 0, _containerPos[0].X, _containerPos[0].Y, _playSingleLevel ? "sub_corniceA" : "21322_corniceA");
						AnchorControl<ImageFrame>(_containerBorder[1], "tag", scale * 1.25f * sound, 0, _containerPos[1].X, _containerPos[1].Y, _playSingleLevel ? "sub_corniceA" : "21322_corniceB");
						AnchorControl<ImageFrame>(_containerBorder[2], "tag", scale * 1.25f * sound, 0, _containerPos[2].X, _containerPos[2].Y, _playSingleLevel ? "sub_corniceA" : "21322_corniceC");
					}
					break;

				case 3:
					{

						scale = 0.75f;

						_imageName = new string[]{ 
 						"21323_A",
						"21323_B",
						"21323_C",
						"21323_D",
						"21323_E",
						"21323_F"
						};

						_containerPos = new Vector2[]
						{
							new Vector2(-295, -30),
							new Vector2( 14, -48),
							new Vector2(  312, -52)
						};

						AnchorControl<ImageFrame>(_containerBorder[0], "tag", scale * 1.0f * sound, 0, _containerPos[0].X, _containerPos[0].Y, _playSingleLevel ? "sub_corniceA" : "21323_corniceA");
						AnchorControl<ImageFrame>(_containerBorder[1], "tag", scale * 1.0f * sound, 0, _containerPos[1].X, _containerPos[1].Y, _playSingleLevel ? "sub_corniceA" : "21323_corniceB");
						AnchorControl<ImageFrame>(_containerBorder[2], "tag", scale * 1.0f * sound, 0, _containerPos[2].X, _containerPos[2].Y, _playSingleLevel ? "sub_corniceA" : "21323_corniceC");
					}
					break;
				case 4:
					{

						scale = 0.65f;

						_imageName = new string[]{ 
 						"21324_A",
						"21324_B",
						"21324_C",
						"21324_D",
						"21324_E",
						"21324_F"
						};

						_containerPos = new Vector2[]
						{
							new Vector2(-295, -80),
							new Vector2( -3, -100),
							new Vector2(  300, -109)
						};

						AnchorControl<ImageFrame>(_containerBorder[0], "tag", scale * 1.15f * sound, 0, _containerPos[0].X, _containerPos[0].Y, _playSingleLevel ? "sub_corniceA" : "21324_cornice");
						AnchorControl<ImageFrame>(_containerBorder[1], "tag", scale * 1.15f * sound, 0, _containerPos[1].X, _containerPos[1].Y, _playSingleLevel ? "sub_corniceA" : "21324_cornice");
						AnchorControl<ImageFrame>(_containerBorder[2], "tag", scale * 1.15f * sound, 0, _containerPos[2].X, _containerPos[2].Y, _playSingleLevel ? "sub_corniceA" : "21324_cornice");
					}
					break;

				case 5:
					{
						scale = 0.70f;

						opacity = 0.9f;

						_imageName = new string[]{ 
 						"21325_A",
						"21325_B",
						"21325_C",
						"21325_D"
						};

						_containerPos = new Vector2[]
						{
							new Vector2(-295, -30),
							new Vector2( -3, -50),
							new Vector2(  300, -59)
						};

						AnchorControl<ImageFrame>(_containerBorder[0], "tag", scale * 1.1f * sound, 0, _containerPos[0].X, _containerPos[0].Y, _playSingleLevel ? "sub_corniceA" : "21325_corniceA");
						AnchorControl<ImageFrame>(_containerBorder[1], "tag", scale * 1.1f * sound, 0, _containerPos[1].X, _containerPos[1].Y, _playSingleLevel ? "sub_corniceA" : "21325_corniceB");
						AnchorControl<ImageFrame>(_containerBorder[2], "tag", scale * 1.1f * sound, 0, _containerPos[2].X, _containerPos[2].Y, _playSingleLevel ? "sub_corniceA" : "21325_corniceC");
					}
					break;

				case 6:
					{
						_imageName = new string[]{ 
 						"21326_A",
						"21326_B",
						"21326_C",
						"21326_D",
						"21326_E"
						};

						_containerPos = new Vector2[]
						{
							new Vector2(-255, -39),
							new Vector2( 16, -50),
							new Vector2(300, -59)
						};

						AnchorControl<ImageFrame>(_containerBorder[0], "tag", scale * 1.25f * sound, 0, _containerPos[0].X, _containerPos[0].Y, _playSingleLevel ? "sub_corniceA" : "21326_corniceA");
						AnchorControl<ImageFrame>(_containerBorder[1], "tag", scale * 1.25f * sound, 0, _containerPos[1].X, _containerPos[1].Y, _playSingleLevel ? "sub_corniceA" : "21326_corniceB");
						AnchorControl<ImageFrame>(_containerBorder[2], "tag", scale * 1.25f * sound, 0, _containerPos[2].X, _containerPos[2].Y, _playSingleLevel ? "sub_corniceA" : "21326_corniceC");
					}
					break;

				case 7:
					{
						_imageName = new string[]{ 
 						"21327_A",
						"21327_B",
						"21327_C",
						"21327_D"
						};

						_containerPos = new Vector2[]
						{
							new Vector2(-275, -30),
							new Vector2( 5, -53),
							new Vector2(317, -45)
						};

						AnchorControl<ImageFrame>(_containerBorder[0], "tag", scale * 1.25f * sound, 0, _containerPos[0].X, _containerPos[0].Y, _playSingleLevel ? "sub_corniceA" : "21327_cornice");
						AnchorControl<ImageFrame>(_containerBorder[1], "tag", scale * 1.25f * sound, 0, _containerPos[1].X, _containerPos[1].Y, _playSingleLevel ? "sub_corniceA" : "21327_cornice");
						AnchorControl<ImageFrame>(_containerBorder[2], "tag", scale * 1.15f * sound, 0, _containerPos[2].X, _containerPos[2].Y, _playSingleLevel ? "sub_corniceA" : "21327_cornice");
					}
					break;

				case 8:
					{
						opacity = 1.1f;

						_imageName = new string[]{ 
						"21328_A"
						};

						_containerPos = new Vector2[]
						{
							new Vector2(-272, -42),
							new Vector2( -1, -68),
							new Vector2(300, -78)
						};

						AnchorControl<ImageFrame>(_containerBorder[0], "tag", scale * 1.25f * sound, 0, _containerPos[0].X, _containerPos[0].Y, _playSingleLevel ? "sub_corniceA" : "21328_corniceA");
						AnchorControl<ImageFrame>(_containerBorder[1], "tag", scale * 1.25f * sound, 0, _containerPos[1].X, _containerPos[1].Y, _playSingleLevel ? "sub_corniceA" : "21328_corniceB");
						AnchorControl<ImageFrame>(_containerBorder[2], "tag", scale * 1.25f * sound, 0, _containerPos[2].X, _containerPos[2].Y, _playSingleLevel ? "sub_corniceA" : "21328_corniceC");
					}
					break;

				case 9:
					{
						_imageName = new string[]{ 
						"21329_A",
						"21329_B",
						"21329_C"
						};

						_containerPos = new Vector2[]
						{
							new Vector2(-281, -36),
							new Vector2( -3, -61),
							new Vector2(311, -64)
						};

						AnchorControl<ImageFrame>(_containerBorder[0], "tag", scale * 1.15f * sound, 0, _containerPos[0].X, _containerPos[0].Y, _playSingleLevel ? "sub_corniceA" : "21329_cornice");
						AnchorControl<ImageFrame>(_containerBorder[1], "tag", scale * 1.15f * sound, 0, _containerPos[1].X, _containerPos[1].Y, _playSingleLevel ? "sub_corniceA" : "21329_cornice");
						AnchorControl<ImageFrame>(_containerBorder[2], "tag", scale * 1.10f * sound, 0, _containerPos[2].X, _containerPos[2].Y, _playSingleLevel ? "sub_corniceA" : "21329_cornice");
					}
					break;

			}

			// Each group is spaced by its own count: for example, 7 left items use spacing 135,
			// while 3 right items use 90.
			space = normalizeScale(_minuend);
			for (int i = 0; i < _minuend; i++)
			{
				AnchorControl<ImageFrame>(
					_leftItems[i],
					"tag",
					scale * opacity,
					rotation,
					_containerPos[0].X + _layout[_minuend][i].X * space,
					_containerPos[0].Y + _layout[_minuend][i].Y * space,
					_imageName[Core.Helpers.Randomizer.RandomInt(0, _imageName.Length - 1)]
				);
			}

			space = normalizeScale(_subtrahend);
			for (int i = 0; i < _subtrahend; i++)
			{
				AnchorControl<ImageFrame>(
					_rightItems[i],
					"tag",
					scale * opacity,
					rotation,
					_containerPos[1].X + _layout[_subtrahend][i].X * space,
					_containerPos[1].Y + _layout[_subtrahend][i].Y * space,
					_imageName[Core.Helpers.Randomizer.RandomInt(0, _imageName.Length - 1)]
				);
			}

			space = normalizeScale(_minuend);
			for (int i = 0; i < _minuend; i++)
			{
				AnchorControl<ImageFrame>(
					_resultItems[i],
					"tag",
					scale * opacity,
					rotation,
					_containerPos[2].X + _layout[_minuend][i].X * space,
					_containerPos[2].Y + _layout[_minuend][i].Y * space,
					_imageName[Core.Helpers.Randomizer.RandomInt(0, _imageName.Length - 1)]
				);
			}

			// Borders are shown only after every item is placed. They are also needed by
			// WhenItemsSpawned, which reads their rectangles.
			foreach (var item in _containerBorder)
			{
				item.IsVisible = true;
			}

			// Text and Tag both carry the answer. Result_Click parses Tag to compare it with
			// `_result`.
			for (int i = 0; i < 3; i++)
			{
				_results[i].Text = _answers[i].ToString();
				_results[i].Tag = _answers[i].ToString();
			}

			_number1.Text = _minuend.ToString();
			_number2.Text = _subtrahend.ToString();
		}

		/// <summary>
		/// Celebration burst over a 6-by-2 grid, with columns starting 50 units in and rows at 0.6
		/// and 0.3 of the height. Each spawn picks one of two bubble effects at random.
		/// </summary>
		private void ClosureEffects()
		{
			// Twice the viewport centre, which equals the viewport's size when its bounds start at
			// the origin.
			Vector2 center = GameContext.Current.Viewport.Bounds.Center.ToVector2() * 2;

			for (int i = 0; i < 6; i++)
			{
				for (int j = 1; j < 3; j++)
				{
					float x = 50 + (i * center.X / 6);
					Particles.Spawn(Core.Helpers.Randomizer.TrueOrFalse() == true ? "BubbleShot0" : "BubbleShotSmall",
						new Vector2(x, center.Y * 0.6f / j), 0f);
				}
			}
		}

		/// <summary>
		/// Spawns two small bubbles, 100 units above and below the centre of the current
		/// container's border.
		/// </summary>
		private void WhenItemsSpawned(GameControl gameControl = null)
		{
			Particles.Spawn("BubbleShotSmall", GameUI.ToAbsolute(_containerBorder[_currentContainer].Rectangle.Center + new Vector2(0f, -100f)), 0);
			Particles.Spawn("BubbleShotSmall", GameUI.ToAbsolute(_containerBorder[_currentContainer].Rectangle.Center + new Vector2(0f, 100f)), 0);
		}

		#region Event Handlers

		/// <summary>
		/// Restores the text colour after a press.
		/// </summary>
		void Result_Released(object sender, EventArgs e)
		{
			PushingButton item = sender as PushingButton;
			item.FontColor = Color.White;
		}

		/// <summary>
		/// Tints the text while the button is held.
		/// </summary>
		void Result_Pressed(object sender, EventArgs e)
		{
			PushingButton item = sender as PushingButton;
			item.FontColor = Color.DarkOliveGreen;
		}

		/// <summary>
		/// Checks the chosen answer. A wrong one turns red and disables that button only, so the
		/// child can try the remaining ones. A correct one speaks the number and either ends the
		/// game or starts the move to the next level.
		/// </summary>
		void Result_Click(object sender, EventArgs e)
		{
			PushingButton item = sender as PushingButton;

			var res = int.Parse(item.Tag);
			if (res != _result)
			{
				Audio.Play("213_rispostaSbagliata");
				item.FontColor = Color.Red;
				item.IsEnabled = false;
				return;
			}

			Audio.Play(GameContext.Current.Dictionary.GetResource<string>(LK.Numeri[_result]));

			// On level 9, or in single-level play, there is no next level. The state stays in
			// ChooseSolution, and `_youSucceded` limits the victory sound and effects to the first
			// correct click.
			if (_currLevel == 9 || _playSingleLevel)
			{
				_gameState = GameState.ChooseSolution;
				if (!_youSucceded)
				{
					Audio.Play("213_vittoria");
					ClosureEffects();
					_youSucceded = true;
				}
			}
			else
			{
				// Disables all buttons so no further click can restart ShowSolution while the
				// round winds down.
				foreach (var button in _results)
				{
					button.IsEnabled = false;
				}
				Audio.Play("213_rispostaGiusta");
				Particles.Spawn("CorrectAnswer", "Stars3", GameUI.ToAbsolute(item.Rectangle.Center));
				_gameState = GameState.ShowSolution;
				// Clears the clock at once. Update also resets it on the state change, so
				// ShowSolution's 3300 ms wait counts from this click.
				_time = 0f;
			}
		}

		/// <summary>
		/// Begin also calls SendOut, so this event fires after that fade too. The state check
		/// ignores that case and starts a new level only after Outro's fade.
		/// </summary>
		void FadeFrame_FadingComplete(object sender, EventArgs e)
		{
			if(_gameState == GameState.Outro)
			{
				_gameState = GameState.Begin;
			}
		}
		#endregion
	}
}
