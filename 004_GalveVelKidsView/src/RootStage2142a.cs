using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GalveVel.Core;
using GalveVel.Core.Render;
using GalveVel.Core.Helpers;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using GalveVel.Kids.Logic;
using GalveVel.Kids.UI;
using GalveVel.Kids.Localization;

namespace GalveVel.Kids.View
{
	/// <summary>
	/// Drag-to-slot stage: numbered circles are scattered, then must be dropped back on their
	/// shadow slots one at a time in the order set by _currNumber and _step.
	/// </summary>
	public class RootStage2142a : RootStage214a
	{
		#region Constructors ==================================================

		public RootStage2142a(GameDirector director)
			: base(director)
		{
			_initialVoiceOver = "";

			_currMatches = 0;
			_totalMatches = 21;

			_finished = false;

			_shadows = new List<Button>();
			_elements = new List<Button>();
			_items = new List<ImageFrame>();

			_gameState = GameState.Begin;
		}

		#endregion

		#region Public Methods ================================================

		public override void Initialize(PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			this.BackgroundImage = _backgroundFileName;
			this.BackgroundMusic = "main_theme";

			base.Initialize(controllingPlayer, settings);
		}

		public override void LoadControls()
		{
			// Load controls content

			for (int i = 0; i < _totalMatches; i++)
			{
				var c = new Button();
				c.ID = i + "ElementImage";
				c.Tag = i + "";
				c.Text = "" + i;
				c.FontColor = _elementColor;
				c.Image = _numberImage;
				c.ImageColor = _circleColor;
				c.FontScale = 1.3f;
				_elements.Add(c);
				this.UI.Controls.Add(_elements[i]);
			}

			for (int i = 0; i < _totalMatches; i++)
			{
				var c = new Button();
				c.ID = i + "ShadowImage";
				c.Tag = i + "";
				c.Image = _numberImage;
				c.ImageColor = _circleColor;
				c.FontColor = _shadowColor;
				c.FontScale = 1.3f;
				c.IsVisible = false;
				_shadows.Add(c);
				this.UI.Controls.Add(_shadows[i]);
			}

			if (_itemName != null)
				foreach (string name in _itemName)
				{
					var c = new ImageFrame();
					c.ID = name;
					c.Image = name;
					c.IsEnabled = false;
					_items.Add(c);
					this.UI.Controls.Add(c);
				}

			// Call base

			base.LoadControls();
		}

		public override void Update(GameTime gameTime)
		{
			float et = (float)gameTime.ElapsedGameTime.TotalSeconds;

			_nextEventTime -= et;
			_audioEnd -= et;

			switch (_gameState)
			{
				case GameState.Begin:
					SetState(GameState.BeforeExplosion);
					_audioEnd = (float)GameContext.Current.Resources.GetXSound(_initialVoiceOver).SoundEffect.Duration.TotalSeconds;
					base.Audio.Play(_initialVoiceOver);
					break;
				case GameState.BeforeExplosion:

					if (_nextEventTime < 0)
					{
						base.Audio.Play("214_esplosioneNumeri");
						Shuffle();
						SetState(GameState.Tutorial);
					}

					break;
				case GameState.Tutorial:
                    
					if (_nextEventTime > 0)
					{
						// Alternates every half second: _nextEventTime*2 truncated flips parity
						// each 0.5 s, e.g. 4.7 gives 9, which is odd, so the normal color shows.
						_shadows[_currNumber].ImageColor = ((int)(_nextEventTime * 2) % 2 == 1) ? _circleColor : (Color.Magenta * 0.7f);
						_elements[_currNumber].ImageColor = ((int)(_nextEventTime * 2) % 2 == 1) ? _circleColor : (Color.Magenta * 0.7f);
					}
					if (_nextEventTime < 0)
						SetState(GameState.Play);

					break;
				case GameState.End:

					if (_nextEventTime < 0)
						_finished = true;

					break;
			}
			// A locked index is placed during Shuffle, so the expected number skips past it; this
			// checks only once per frame, so two locks one step apart would leave _currNumber on
			// the second.
			if (_currNumber == _lock1 || _currNumber == _lock2)
			{
				_currNumber += _step;
			}

			// Call base

			base.Update(gameTime);
		}

		#endregion

		#region Protected Methods =============================================

		protected override void LayoutControls()
		{
			// Call base
			base.LayoutControls();
		}

		#endregion

		#region Private Methods ===============================================

		protected void SetState(GameState gameState)
		{
			_gameState = gameState;
			switch (gameState)
			{
				case GameState.BeforeExplosion:
					_nextEventTime = 2;
					break;
				case GameState.Tutorial:
					_shadows[_currNumber].IsVisible = true;
					MouseDragBegin += RootStage2142_MouseDragBegin;
					MouseDragEnd += RootStage2142_MouseDragEnd;
					_nextEventTime = 5;
					break;
				case GameState.Play:
					_shadows[_currNumber].ImageColor = _circleColor;
					_shadows[_currNumber].IsVisible = false;
					_elements[_currNumber].ImageColor = _circleColor;
					break;
				case GameState.End:
					MouseDragBegin -= RootStage2142_MouseDragBegin;
					MouseDragEnd -= RootStage2142_MouseDragEnd;
					this.Audio.Play("214_vittoria");
					_nextEventTime = 2;
					break;
			}
		}

		protected override GoalStatus CheckGoalStatus()
		{
			if (_finished)
				return GoalStatus.Completed;

			return GoalStatus.InProgress;
		}

		protected void ElementMatched(Button source, Button dest)
		{
			source.IsVisible = false;
			source.IsEnabled = false;

			dest.Image = source.Image;
			dest.Text = source.Text;
			dest.IsVisible = true;

			_currMatches++;

			// Completion depends on the count reaching exactly _totalMatches, so every circle has
			// to be matched once.
			if (_currMatches == _totalMatches)
				SetState(GameState.End);
		}

		/// <summary>
		/// Each _positions entry is removed once used, so it must hold at least _totalMatches minus
		/// the locked count entries, or RandomInt gets an empty range.
		/// </summary>
		private void Shuffle()
		{
			for (int i = 0; i < _totalMatches; i++)
				if (i == _lock1 || i == _lock2)
				{
					// Locked indices skip the scatter and count as already matched, so
					// _currMatches starts above zero.
					ElementMatched(_elements[i], _shadows[i]);
				}
				else
				{
					// The upper bound passed is Count - 1, matching a call that includes its
					// maximum.
					int j = Randomizer.RandomInt(0, _positions.Count - 1);
					
					var p = _positions[j];
					Particles.Spawn(_explosionEffect, new Vector2(_elements[i].Left, _elements[i].Top), 0);
					Actions.AddAction(new ActionDescriptor
					{
						Widget = _elements[i],
						Criteria = ActionCriteria.Fixed,
						Effect = ActionEffect.MoveTo,
						Destination = GetRelativeFromAnchor(p.X, p.Y),
						Delay = 0f,
						MovementSpeed = 0.12f,
						BringToFront = false
					});
					_positions.RemoveAt(j);
				}
		}

		private void RootStage2142_MouseDragEnd(object sender, MouseDragEventArgs e)
		{
			// Drops are cancelled by default and only accepted when the matching slot is found, so
			// a circle returns to where it was when released.
			e.Cancel = true;
			e.Action = MouseDropAction.Cancel;

			foreach (var s in _shadows)
			{
				float d = (e.Control.Rectangle.Center - s.Rectangle.Center).Length();
				if (d < 100)
					if (e.Control.Tag == s.Tag && _currNumber == Convert.ToInt32(s.Tag))
					{
						e.Cancel = false;
						ElementMatched((Button)e.Control, s);
						base.Audio.Play("21421_casellaGiusta");
						Particles.Spawn("RightMatch", _placementEffect, GameUI.ToAbsolute(s.Rectangle.Center), Vector2.Zero, 0.0f, 0.1f, ParticlePosition.Center);
						_currNumber += _step;
						return;
					}
			}

			// The wrong-slot sound plays only when the circle was released within 100 units of
			// some slot, so a drop in open space stays silent.
			bool found = false;
			foreach (var s in _shadows)
			{
				float d = (e.Control.Rectangle.Center - s.Rectangle.Center).Length();
				if (d < 100)
				{
					found = true;
				}
			}
			if (found)
				base.Audio.Play("21421_casellaSbagliata");
		}

		private void RootStage2142_MouseDragBegin(object sender, MouseDragEventArgs e)
		{
			// Drags are ignored while a voice clip is still playing.
			if (_audioEnd > 0)
				return;

			if (!(e.Control is Button))
				return;

			if (_gameState == GameState.Tutorial)
				SetState(GameState.Play);

			// Cancels enabled controls that are not number circles, so only circles can be
			// dragged.
			e.Cancel = e.Control.IsEnabled && !_elements.Contains((Button)e.Control);
			if (!e.Cancel)
			{
				this.Audio.Play("21421_clickPrendoOggetto");
				
				// The tag holds the circle's index, used to pick the spoken number.
				var soundName = GameContext.Current.Dictionary.GetResource<string>(LK.Numeri[int.Parse(e.Control.Tag)]);
				_audioEnd = (float)GameContext.Current.Resources.GetXSound(soundName).SoundEffect.Duration.TotalSeconds;
				this.Audio.Play(soundName);
			}
		}

		#endregion
		
		#region Nested Types ==================================================

		protected enum GameState
		{
			Begin,
			BeforeExplosion,
			Tutorial,
			Play,
			End
		};

		#endregion

		protected List<Button> _shadows;
		protected List<Button> _elements;
		protected List<ImageFrame> _items;
		protected string _numberImage;
		protected string[] _itemName;
		protected int _currNumber;
		protected int _step;
		protected int _lock1;
		protected int _lock2;
		protected int _totalMatches;
		protected int _currMatches;
		protected GameState _gameState;
		protected float _nextEventTime;
		protected bool _finished;

		protected Color _circleColor;
		protected Color _shadowColor;
		protected Color _elementColor;

		protected List<Vector2> _positions;

		protected string _explosionEffect;
		protected string _placementEffect;
		protected string _initialVoiceOver;

		protected float _audioEnd;
		protected string _backgroundFileName;
	}
}
