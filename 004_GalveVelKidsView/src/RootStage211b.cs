/*
 * Provides the shared flow for the symbol-comparison rounds. It keeps a pool of twenty hidden
 * image frames, which subclasses hand out to a left and a right side through AddItem. A timed
 * state machine then reveals them: Update steps the state every 1200 ms from Begin through
 * ShowLeftItems, ShowRightItems and ShowSymbols to ChooseSolution, where it stops. Each reveal
 * state plays its sound and shows its side's items with an enlarging effect, or shows the symbol
 * buttons and moves their animations toward the target. Subclasses create the buttons, fill the
 * sides and set _youSucceded, which CheckGoalStatus turns into the stage result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using GalveVel.Core.Helpers;
using GalveVel.Core.View;
using GalveVel.Core.UI;
using GalveVel.Kids.UI;
using GalveVel.Kids.Logic;

namespace GalveVel.Kids.View
{
	public class RootStage211b : PlayView
	{
		protected GameState _gameState;
		protected float _stateTime;
		protected MathSymbol _answer;

		/// <summary>
		/// Frames reused every round; AddItem takes them in order by _itemUsed, so one round can
		/// hold at most 20 items across both sides.
		/// </summary>
		protected ImageFrame[] _items;
		protected int _itemUsed;
		protected List<ImageFrame> _leftItems;
		protected List<ImageFrame> _rightItems;
		protected string _leftSound;
		protected string _rightSound;
		protected string _symbolSound;

		protected ImageFrame[] _animations;
		protected PushingButton _equal;
		protected PushingButton _unequal;
		protected PushingButton _major;
		protected PushingButton _minor;
		/// <summary>
		/// Point the symbol animations move toward, minus 30 on the y axis.
		/// </summary>
		protected Vector2 _targetPosition;

		/// <summary>
		/// Optional count labels; when they are present, AddItem keeps their text at the item count
		/// for their side.
		/// </summary>
		protected Label _leftNumber;
		protected Label _rightNumber;

		protected int _currLevel;
		protected int _totalLevel;
		protected bool _youSucceded;

		/// <summary>
		/// Order matters: Update advances by adding one and stops at ChooseSolution.
		/// </summary>
		protected enum GameState
		{
			Begin,
			ShowLeftItems,
			ShowRightItems,
			ShowSymbols,
			ChooseSolution,
			CorrectAnswer,
		}

		public RootStage211b(GameDirector director)
			: base(director)
		{
			_gameState = GameState.Begin;
			_youSucceded = false;
			_currLevel = 0;

			_itemUsed = 0;
			_items = new ImageFrame[20];

			// This handler is attached before any subclass handler, so it runs first.
			MouseDragBegin += OnMouseDragBegin;
		}

		public override void LoadControls()
		{
			_rightItems = new List<ImageFrame>();
			_leftItems = new List<ImageFrame>();

			_items = new ImageFrame[20];
			for (int i = 0; i < _items.Length; i++)
			{
				ImageFrame item = new ImageFrame();
				item.ID = "item" + i;
				item.IsVisible = false;
				_items[i] = item;
				UI.Controls.Add(item);
			}


			base.LoadControls();
		}

		public override void Update(GameTime gameTime)
		{
			// Counted in milliseconds, so 1200 means 1.2 seconds.
			_stateTime += (float)gameTime.ElapsedGameTime.TotalMilliseconds;

			// For example, starting at Begin, four steps of 1200 ms reach ChooseSolution after
			// about 4.8 seconds.
			if (_gameState < GameState.ChooseSolution && _stateTime > 1200)
			{
				_stateTime = 0;
				// Stepping stops at ChooseSolution, which waits for the player's drop.
				SetState(_gameState + 1);
			}

			base.Update(gameTime);
		}

		protected void AddItem(bool leftSide, string spriteName, int anchorX, int anchorY, float scale = 1, bool flipSprite = false)
		{
			if (leftSide)
			{
				// Post-increment takes the next unused frame; a 21st item in one round would go
				// past the array and throw IndexOutOfRangeException.
				ImageFrame item = _items[_itemUsed++];
				item.IsFlipped = flipSprite;
				_leftItems.Add(item);
				AnchorControl(_leftItems.Last(), "tag", scale, 0.0f, anchorX, anchorY, spriteName);
				if (_leftNumber != null)
					_leftNumber.Text = _leftItems.Count.ToString();
			}
			else
			{
				ImageFrame item = _items[_itemUsed++];
				item.IsFlipped = flipSprite;
				_rightItems.Add(item);
				AnchorControl(_rightItems.Last(), "tag", scale, 0.0f, anchorX, anchorY, spriteName);
				if (_rightNumber != null)
					_rightNumber.Text = _rightItems.Count.ToString();
			}

		}
		  
		protected void SetState(GameState gameState)
		{
			// Repeated requests for the current state do nothing, so entry sounds and actions run
			// once per change.
			if (_gameState == gameState)
				return;

			_gameState = gameState;

			switch (_gameState)
			{
				// This is the only case in which SetState zeroes _stateTime; the timed steps rely
				// on Update having zeroed it.
				case GameState.Begin:
					_stateTime = 0;
					break;
				case GameState.ShowLeftItems:
					if (_leftNumber != null)
						_leftNumber.IsVisible = true;
					Audio.Play(_leftSound);
					for (int i = 0; i < _leftItems.Count; ++i)
					{
						GameControl gc = _leftItems[i];
						gc.IsVisible = true;
						// Each item gets its own random duration between 0.4 and 0.6.
						Actions.AddAction(new ActionDescriptor()
						{
							Widget = gc,
							Duration = GalveVel.Core.Helpers.Randomizer.RandomFloat(0.4f, 0.6f),
							Effect = ActionEffect.Enlarging,
							Criteria = ActionCriteria.Duration,
							BringToFront = false
						});
					}
					break;
				case GameState.ShowSymbols:
					// _equal and _animations are used without null checks, so a subclass must
					// create them before this state; _unequal, _major and _minor may be absent.
					_equal.IsVisible = true;
					if (_unequal != null)
						_unequal.IsVisible = true;

					if (_major != null)
						_major.IsVisible = true;

					if (_minor != null)
						_minor.IsVisible = true;

					Audio.Play(_symbolSound);
					for (int i = 0; i < _animations.Length; i++)
					{
						_animations[i].IsVisible = true;
						// Each animation copies the tint of the equal button.
						_animations[i].ImageColor = _equal.ImageColor;
						Actions.AddAction(new ActionDescriptor()
						{
							Widget = _animations[i],
							Destination = _targetPosition - new Vector2(0, 30),
							MovementSpeed = 0.75f/26,
							Criteria = ActionCriteria.Translation,
							Effect = ActionEffect.ExponentialVelocity | ActionEffect.Scale | ActionEffect.TransparentMovement,
							BringToFront = false,
						});
					}
					break;
				case GameState.ShowRightItems:
					if (_rightNumber != null)
						_rightNumber.IsVisible = true;
					Audio.Play(_rightSound);
					for (int i = 0; i < _rightItems.Count; ++i)
					{
						GameControl gc = _rightItems[i];
						gc.IsVisible = true;
						Actions.AddAction(new ActionDescriptor()
						{
							Widget = gc,
							Duration = GalveVel.Core.Helpers.Randomizer.RandomFloat(0.4f, 0.6f),
							Effect = ActionEffect.Enlarging,
							Criteria = ActionCriteria.Duration,
							BringToFront = false
						});
					}
					break;
			}

		}

		/// <summary>
		/// Polled for the stage outcome: only a set _youSucceded ends the stage as won.
		/// </summary>
		protected override GoalStatus CheckGoalStatus()
		{
			if (!_youSucceded)
				return GoalStatus.ContinuePlaying;

			return GoalStatus.YouSucceeded;
		}

		#region MouseEventHandlers

		private void OnMouseDragBegin(Object sender, MouseDragEventArgs e)
		{
			// Cancels the drag of any control whose ID is not one of the four symbol IDs; allowed
			// drags play the click sound.
			e.Cancel = !(e.Control.ID == "equal" || e.Control.ID == "unequal" || e.Control.ID == "major" || e.Control.ID == "minor");
			if (!e.Cancel)
				Audio.Play("211_clickSimboli");
		}

		#endregion
	}
}
