using System;
using System.Collections.Generic;
using GalveVel.Core;
using GalveVel.Core.Helpers;
using GalveVel.Core.Render;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using GalveVel.Kids.Logic;
using GalveVel.Kids.UI;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalveVel.Kids.Localization;
using Microsoft.Xna.Framework.Input;
using System.Linq;

namespace GalveVel.Kids.View
{
	public class RootStage2146 : RootStage214a
	{
		protected enum GameState
		{
			Begin,
			Play,
			Count

		};

		protected GameState _gameState;
		protected float _stateAge;

		protected List<Button> _shadows;
		protected List<Button> _elements;
		protected List<ImageFrame> _items;
		protected List<Vector2> _elementsPosition;

		protected string _numberImage;
		protected string[] _itemName;

		protected bool _hasThreeHelps = false;

		protected int _currNumber;

		protected int _step;

		protected int[] _currentMission;
		protected int _missionNumber;
		protected int _maxMission = 5;

		protected int _lock1;
		protected int _lock2;
		protected int _lock3;

		protected int _totalMatches = 8;
		protected int _currMatches = 0;

		protected float _scale;

		protected Label _title;
        
		protected bool _flashing;
		protected int _flashingNumber;
		protected Button _flashingControl;
		protected Button _flashingShadow;
		protected Color _originalColor;
        protected ImageFrame _circle;

        protected float _countdown = 40;
        public RootStage2146(GameDirector director)
            : base(director)
		{
			_gameState = GameState.Begin;

            _shadows = new List<Button>();
			_elements = new List<Button>();
			_items = new List<ImageFrame>();
			_currentMission = new int[_totalMatches];
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			// Register our self to the global events we need
			this.MouseDragBegin += RootStage2112_MouseDragBegin;
			this.MouseDragEnd += RootStage2112_MouseDragEnd;

			base.Initialize(controllingPlayer, settings);		
		}

        

		public override void LoadControls()
		{
            _circle = new ImageFrame();
            _circle.Image = "circle";
            _circle.ID = "circle";
            _circle.Trasparency = 1;
            _circle.ImageColor = Color.Magenta;
            this.UI.Controls.Add(_circle);

			for (int i = 0; i < _totalMatches; i++)
			{
				var element = new Button();
				element.ID = i + "ElementImage";
		        element.FontColor = new Color(255, 0, 207);
		        element.FontScale = 1.2f;
				element.Image = _numberImage;
				element.ImageColor = Color.White * 0.5f;
				_elements.Add(element);
				this.UI.Controls.Add(_elements[i]);
			}
			
            for (int i = 0; i < _totalMatches; i++)
			{
				var shadow = new Button();
				shadow.ID = i + "ShadowImage";
				shadow.IsVisible = false;
		        shadow.FontColor = new Color(25, 0, 191);
				shadow.ImageColor = Color.Transparent;
                shadow.FontScale = 2;
				_shadows.Add(shadow);
				this.UI.Controls.Add(_shadows[i]);
			}			

			if (_itemName != null)
			{
				foreach (var itemName in _itemName)
				{
					var item = new ImageFrame();
					item.ID = itemName;
					item.Image = itemName;
					item.IsEnabled = false;
					_items.Add(item);
					this.UI.Controls.Add(item);
				}
			}

			base.LoadControls();
		}

		public override void Update(GameTime gameTime)
		{
			var dt = (float)gameTime.ElapsedGameTime.TotalSeconds;

			_stateAge += dt;

			switch (_gameState)
			{
				case GameState.Begin:
					Audio.Play(GameContext.Current.Dictionary.GetResource<String>("OsservaBene"));
					SetState(GameState.Play);
					break;
					
				case GameState.Play:

					if (_flashing)
					{
						// The countdown starts at 40 and falls by 100 per second, so the hint
						// toggles about every 0.4 s.
						if (_countdown <= 0)
						{
							_circle.Trasparency = _circle.Trasparency == 0 ? 1 : 0;
							_flashingControl.FontColor = _flashingControl.FontColor == _originalColor ? _flashingShadow.FontColor : _originalColor;

							_countdown = 40;
						}

						_countdown -= dt * 100;
					}

					// Pre-filled values are skipped so _currNumber moves past the helped slots.
					if (_currNumber == _lock1 || _currNumber == _lock2)
					{
						_currNumber = _currNumber + _step;
					}

					// The last round does not enter Count; CheckGoalStatus reports completion once
					// _missionNumber reaches _maxMission.
					if (_currMatches == _totalMatches && _missionNumber != _maxMission)
					{						
						SetState(GameState.Count);
					}
					break;

				case GameState.Count:
					// Counting starts after 1.5 s and moves to the next slot each second. Eight
					// slots give a total of 1.5 + 8 = 9.5 s before returning to Play.
					var beginTime = 1.5f;
					var fence = 1f;
					var countColor = Color.Green;

					// Shadow colors are reset before SetState, because entering Play immediately
					// builds the next round.
					if (_stateAge > beginTime + (fence * 8))
					{
						foreach (var shadow in _shadows)
						{
						    shadow.FontColor = new Color(25, 0, 191);
						}	

						SetState(GameState.Play);
					}

					// At age 3.2 s, i = (3.2 - 1.5) / 1 = 1, the second slot.
					var i = (int)((_stateAge - beginTime) / fence);
					if (_stateAge > beginTime)
					{
						// The green color marks a slot that was already spoken, so each number is
						// heard only once.
						if (_shadows[i].FontColor != countColor)
						{
							Audio.Play(GameContext.Current.Dictionary.GetResource<String>(LK.Numeri[int.Parse(_shadows[i].Text)]));							
						}

					    _shadows[i].FontColor = countColor;
					}

					break;
			}

			base.Update(gameTime);		
		}

		protected void SetState(GameState gameState)
		{
			if (_gameState == gameState)
				return;
			_gameState = gameState;
			_stateAge = 0f;
			switch (_gameState)
			{
				case GameState.Play:
					// Each entry into Play starts a new round and re-anchors the hint circle on
					// the slot holding the flashing number.
					do
					{
						NewSet();
					} while (_flashingNumber == _lock1 || _flashingNumber == _lock2);
			        // Tags hold the number as text, so elements and shadows are matched through
			        // their shared value.
			        _flashingShadow = _shadows.Where(x => x.Tag == _flashingNumber.ToString()).First();
                    _flashingControl = _elements.Where(x => x.Tag == _flashingNumber.ToString()).First();
                    var anchor = GetAnchorFromControl(_flashingShadow);
					AnchorControl(_circle, 0.3f, anchor.X, anchor.Y);

					_originalColor = _flashingControl.FontColor;

					_flashing = true;
					break;
			}
		}

		protected override GoalStatus CheckGoalStatus()
		{
			if (_missionNumber == _maxMission)
			{
				return GoalStatus.Complete;
			}

			return GoalStatus.Wait;
		}

		protected void ElementMatched(Button source, Button dest)
		{
			source.IsVisible = false;
			source.IsEnabled = false;

			dest.Text = source.Text;
			dest.IsVisible = true;
			dest.IsEnabled = true;

			// The eighth match, including the pre-filled ones, completes the round and advances
			// the mission.
			if (++_currMatches == _totalMatches)
			{	
				_missionNumber++;
			}
		}

		/// <summary>
		/// Builds one round of eight numbers that stay within 0..20. For example, upward by ones
		/// with start 13 gives 13..20, and downward by twos with start 17 gives 17, 15, ..., 3.
		/// </summary>
		private void NewSet()
		{
			int value = Randomizer.RandomInt(0, 3);

			if (value == 0)
			{
				_step = 1;
				var start = Randomizer.RandomInt(0, 13);
				for (int i = 0; i < 8; i++)
				{
					_currentMission[i] = start + i;
				}
			}

			if (value == 1)
			{
				_step = -1;
				var start = Randomizer.RandomInt(7, 20);
				for (int i = 0; i < 8; i++)
				{
					_currentMission[i] = start - i;
				}
			}

			if (value == 2)
			{
				_step = 2;
				var start = Randomizer.RandomInt(1, 4);
				for (int i = 0; i < 8; i++)
				{
					_currentMission[i] = start + (i * 2);
				}
			}

			if (value == 3)
			{
				_step = -2;
				var start = Randomizer.RandomInt(17, 20);
				for (int i = 0; i < 8; i++)
				{
					_currentMission[i] = start - (i * 2);
				}
			}

			// Help slots are drawn from separate index ranges, so they can never be the same slot.
			if(_hasThreeHelps)
			{
				_lock1 = Randomizer.RandomInt(0, 2);
				_lock2 = Randomizer.RandomInt(3, 5);
				_lock3 = Randomizer.RandomInt(6, 7);
			}
			else
			{
				_lock1 = Randomizer.RandomInt(0, 3);
				_lock2 = Randomizer.RandomInt(4, 7);
			}

            for (int i = 0; i < _totalMatches; i++)
            {
                _elements[i].Tag = _currentMission[i].ToString();
                _elements[i].Text = _currentMission[i].ToString();
                _elements[i].IsVisible = true;
                _elements[i].IsEnabled = true;
            }

			for (int i = 0; i < _totalMatches; i++)
			{
			    _shadows[i].Tag = _currentMission[i].ToString();
				_shadows[i].Text = _currentMission[i].ToString();
				_shadows[i].IsVisible = false;
				_shadows[i].IsEnabled = false;
			}

			_currNumber = _currentMission[0];
			_currMatches = 0;

			RandomizePosition();

			if(_hasThreeHelps)
			{
				_lock1 = _currentMission[_lock1];
				_lock2 = _currentMission[_lock2];
				_lock3 = _currentMission[_lock3];
			}
			else
			{
				_lock1 = _currentMission[_lock1];
				_lock2 = _currentMission[_lock2];
			}

			// The hint marks the first number in counting order that was not pre-filled. That is
			// the smallest value when counting up and the largest when counting down.
			var source = (_hasThreeHelps ? _currentMission.Where(x => x != _lock1 && x != _lock2 && x != _lock3) : _currentMission.Where(x => x != _lock1 && x != _lock2));

			_flashingNumber = _step > 0 ? source.Min() : source.Max();

            _flashing = true;
		}

		/// <summary>
		/// Places each unhelped element on a distinct random spot, removing spots as they are
		/// taken. Helped slots use no spot, so the position list needs at least as many entries as
		/// unhelped elements; with two helps that is six.
		/// </summary>
		private void RandomizePosition()
		{
			var temp = new List<Vector2>();

			foreach (var pos in _elementsPosition)
			{
				temp.Add(new Vector2(pos.X, pos.Y));
			}

			for (int i = 0; i < _totalMatches; i++)
			{
				// Helped slots are filled at once through ElementMatched, so they also count
				// toward _currMatches.
				if (i == _lock1 || i == _lock2 || (_hasThreeHelps ? i == _lock3 : false))
				{
					ElementMatched(_elements[i], _shadows[i]);
				}
				else
				{
					// Both bounds are used as inclusive here, matching the other RandomInt calls,
					// such as RandomInt(0, 3) selecting among four sequence kinds.
					var index = Randomizer.RandomInt(0, temp.Count - 1);
					var pos = temp[index];
					AnchorControl(_elements[i], _scale * 1.3f, pos.X, pos.Y);

					temp.RemoveAt(index);
				}
			}
		}

		/// <summary>
		/// Drops return to their origin by default. They snap only when the dragged number's tag
		/// matches a shadow whose center is closer than 70.
		/// </summary>
		private void RootStage2112_MouseDragEnd(object sender, MouseDragEventArgs e)
		{
			e.Cancel = true;
			e.Action = MouseDropAction.Return;

			foreach (var shadow in _shadows)
			{
			    float distance = (e.Control.Rectangle.Center - shadow.Rectangle.Center).Length();

				if (distance < 70 && e.Control.Tag == shadow.Tag)
				{
					e.Cancel = false;
					e.Action = MouseDropAction.Anchor;

					ElementMatched((Button)e.Control, shadow);

					if(_currMatches == _totalMatches)
					{	
						Audio.Play("214_vittoria");
					}
					else
					{
						Audio.Play("21421_casellaGiusta" );
					}

					Particles.Spawn(
						"RightMatch",
						"Stars3",
						shadow.Rectangle.Center.ToAbsolute(),
						Vector2.Zero,
						0,
						0.1f,
						ParticlePosition.Topleft
						);


					_currNumber += _step;

					return;
				}		
			}

            // A drop within 100 of any shadow that did not match counts as a wrong attempt and
            // plays the error sound. Drops farther away return silently.
            bool anchored = false;
            foreach (var shadow in _shadows)
			{
				float distance = (e.Control.Rectangle.Center - shadow.Rectangle.Center).Length();

				if (distance < 100)
				{
					anchored = true;
				}	
			}

		    if (anchored)
		    {

                Audio.Play(
                    "21421_casellaSbagliata");

            }
		}

		/// <summary>
		/// The first drag of a round ends the hint: it stops the flashing, hides the circle and
		/// restores the original font color.
		/// </summary>
		private void RootStage2112_MouseDragBegin(object sender, MouseDragEventArgs e)
		{
			if (_flashing)
			{
				Audio.Play(GameContext.Current.Dictionary.GetResource<String>("CompletaLeCaselle"));
				_flashing = false;

				_circle.Trasparency = 0;
				_flashingControl.FontColor = _originalColor;
				
			}			

			if (!(e.Control is Button))
				return;

			// Only enabled number elements can be dragged. Shadows and decorative items are
			// refused.
			e.Cancel = (!e.Control.IsEnabled) || (!_elements.Contains((Button)e.Control));

			if(!e.Cancel)
			{
				Audio.Play( "21421_clickPrendoOggetto" );
			}
		}
	}

	public class Stage21461 : RootStage2146
	{
		public Stage21461(GameDirector director)
            : base(director)
		{
		}

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			BackgroundImage = "Chapters/Chapter14/Backgrounds/back_21461";
			BackgroundMusic = "main_theme";

			base.Initialize(controllingPlayer, settings);
		}

		public override void LoadControls()
		{
			_numberImage = "21461_bollino";
			_itemName = new String[] { "21461_gondoliere" };

			base.LoadControls();
		}
		
		protected override void LayoutControls()
		{
			_scale = 0.65f;

			AnchorControl(_items[0], _scale, 347f, 163f);

			// Six loose positions match the six elements left unhelped when two slots are
			// pre-filled.
			_elementsPosition = new Vector2[6]
			{ 
				new Vector2(-382, 103),
				new Vector2(-245, 167),
				new Vector2(-253, -280),
				new Vector2(242, 147),
				new Vector2(193, 285),
				new Vector2(382, 289),
			}.ToList();

			AnchorControl(_shadows[0], _scale, -335, -75);
			AnchorControl(_shadows[1], _scale, -245, -100);
			AnchorControl(_shadows[2], _scale, -165, -125);
			AnchorControl(_shadows[3], _scale, -81, -150);
			AnchorControl(_shadows[4], _scale, 109, -158);
			AnchorControl(_shadows[5], _scale, 192, -133);
			AnchorControl(_shadows[6], _scale, 276, -105);
			AnchorControl(_shadows[7], _scale, 364, -78);


			base.LayoutControls();
		}
	}
}
