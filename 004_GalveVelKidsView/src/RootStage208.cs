/*
 * Runs a guessing round over a grid of kid cards. Each card's code (the text after '_' in its
 * name) holds one digit per feature, and digit d at position k selects image d of feature row k.
 * RootStage2081 switches between a question mark and a hint that shows one feature of the hidden
 * target, and it lets the player turn cards off and on. When each toggle animation ends it calls
 * CheckHint. CheckHint either goes back to the question mark once the hint no longer splits the
 * remaining cards, or judges the guess when only one card is left.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GalveVel.Core;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using GalveVel.Core.Helpers;
using GalveVel.Core.Logic;
using GalveVel.Kids.Logic;

namespace GalveVel.Kids.View
{
	public class RootStage208 : PlayView
	{
		protected Label _title;
		protected List<Button> _kids;
		/// <summary>
		/// One list per feature row, indexed by the digit values used in kid codes; LoadControls
		/// fills it from the comma-separated entries of _featuresName.
		/// </summary>
		protected List<ButtonFrame>[] _features;

		/// <summary>
		/// Number of kid cards still shown with a white overlay. A subclass starts it at
		/// _kidsCount, clicks move it down or up, and a value of 1 makes CheckHint judge the guess.
		/// </summary>
		protected int _showedImage;

		protected int _kidsCount;
		protected int _featuresCount;
		/// <summary>
		/// Needs _kidsCount + 1 entries: the kid names, then, at index _kidsCount, the base image
		/// every card shares.
		/// </summary>
		protected string[] _kidsName;
		/// <summary>
		/// Code of the target kid, compared with card tags and, character by character, with card
		/// overlay codes.
		/// </summary>
		protected string _rightKid;
		protected string[] _featuresName;

		protected Button _hint;
		protected string _hintName;

		public RootStage208(GameDirector director)
			: base(director)
		{
			// These counts are set here, before any subclass constructor body runs, so subclass
			// constructors can already read them.
			_kidsCount = 14;
			_featuresCount = 4;

			_kids = new List<Button>();
			_features = new List<ButtonFrame>[_featuresCount];
			for (int i = 0; i < _featuresCount; ++i)
			{
				_features[i] = new List<ButtonFrame>();
			}
		}

		public override void Initialize(Microsoft.Xna.Framework.PlayerIndex? controllingPlayer, ViewSettings settings)
		{
			base.Initialize(controllingPlayer, settings);
		}

		/// <summary>
		/// The base stage never finishes on its own; RootStage2081 overrides this.
		/// </summary>
		protected override GoalStatus CheckGoalStatus()
		{
			return GoalStatus.ContinuePlaying;
		}
	}

	public class RootStage2081 : RootStage208
	{
		protected string _backgroundFilename;

		/// <summary>
		/// ShowHint waits for the question mark to be clicked or fired automatically, GuessWho lets
		/// the player toggle cards, Update handles GuessEnds once, and Ending only waits for
		/// CheckGoalStatus.
		/// </summary>
		protected enum GameState
		{
			ShowHint,
			GuessWho,
			GuessEnds,
			Ending
		}

		protected GameState _gameState;
		/// <summary>
		/// Countdown in seconds, decreased on every Update; when the round ends it is set to 2, so
		/// success is reported about two seconds later.
		/// </summary>
		protected float _nextEventTime;

		protected int _currHint;
		/// <summary>
		/// Shuffled order of feature indices; _currHint walks it cyclically, so hints come in a
		/// random but fixed order.
		/// </summary>
		protected int[] _hintCicle;

		protected int _animationCtrl;

		protected bool _finished;

		protected TimeSpan _totalTime;
		/// <summary>
		/// Total game time at which Update fires the automatic hint; TimeSpan.MaxValue turns it
		/// off.
		/// </summary>
		protected TimeSpan _nextAutoHint;

		protected Button _questionMark;

		public RootStage2081(GameDirector director)
			: base (director) 
		{
			_currHint = 0;
			_nextEventTime = 0f;
			_hintCicle = new int[_featuresCount];
			_animationCtrl = 0;
			_tweener = new Tweener(1f, 1.5f, 500f, Easing.Elastic.EaseOut);

			_finished = false;
			_nextAutoHint = TimeSpan.MaxValue;

			_gameState = GameState.ShowHint;
	    }

		/// <summary>
		/// Keeps the hint and the question mark mutually exclusive: setting the value shows one and
		/// hides the other, and reading it reports whether the hint is visible.
		/// </summary>
		protected bool IsShowingHint
		{
			get { return this._hint.IsVisible; }
			set { this._questionMark.IsVisible = !(this._hint.IsVisible = value); }
		}

		public override void LoadControls()
		{
			// Every card uses the shared base image at _kidsName[_kidsCount] and carries its own
			// name as overlay; the Tag keeps only the code, e.g. "208_1012" gives "1012".
			for (int i = 0; i < _kidsCount; ++i)
			{
				var kid = new Button();
				kid.ID = _kidsName[i];
				kid.Tag = _kidsName[i].Split('_')[1];
				kid.Image = _kidsName[_kidsCount];
				kid.Overlay = _kidsName[i];
				kid.OverlayScale = 0.95f;
				kid.Click += Button_Click;
				_kids.Add(kid);

				this.UI.Controls.Add(kid);
			}

			for (int i = 0; i < _featuresCount; ++i)
            {
				// Entry j of row i becomes _features[i][j], so a code digit can index it directly.
				string[] features = _featuresName[i].Split(',');
				for (int j = 0; j < features.Length; ++j)
				{
					var featuresComponent = new ButtonFrame();
					featuresComponent.ID = i + "_" + j + "feature";
					featuresComponent.Image = features[j];

					_features[i].Add(featuresComponent);

					this.UI.Controls.Add(featuresComponent);
				}
			}

			_questionMark = new Button();
			_questionMark.ID = "questionMarkButton";
			_questionMark.Image = _hintName;
			_questionMark.Click += QuestionMark_Click;
			this.UI.Controls.Add(_questionMark);

			_hint = new Button();
			_hint.ID = "hintButton";
			_hint.Click += Hint_Click;
			_hint.IsVisible = false;
			this.UI.Controls.Add(_hint);

			// Sets the first automatic hint to fire one second after the current total time.
			_nextAutoHint = _totalTime + TimeSpan.FromSeconds(1);

			base.LoadControls();
		}

		public override void Update(GameTime gameTime)
		{
			_nextEventTime -= (float)gameTime.ElapsedGameTime.TotalSeconds;
			_totalTime += gameTime.ElapsedGameTime;

			switch (_gameState)
			{
				case GameState.ShowHint:
					// Hint in automatico dopo qualche secondo.
					if (_totalTime >= _nextAutoHint)
						this.QuestionMarkClick();
					break;
				// GuessEnds lasts a single frame: it disables the cards, spawns closing particles
				// from both sides of the screen and moves straight on to Ending.
				case GameState.GuessEnds:
					// Particelle.
					{
						Microsoft.Xna.Framework.Vector2 p1 = new Microsoft.Xna.Framework.Vector2(GameContext.Current.Viewport.Width + 50, 150);
						Microsoft.Xna.Framework.Vector2 p2 = new Microsoft.Xna.Framework.Vector2(-50, 150);

						this._kids.ForEach(x => x.IsEnabled = false);
						Particles.Spawn("Closure0", "Closure4", p1, Microsoft.Xna.Framework.Vector2.Zero, -(float)Math.PI);
						Particles.Spawn("Closure1", "Closure4", p2);
					}

					// Termina stage
					_finished = true;
					_nextEventTime = 2f;

					SetState(GameState.Ending);
					break;
			}
				
			base.Update(gameTime);
		}

		protected override GoalStatus CheckGoalStatus()
		{
			if (_finished && _nextEventTime < 0)
				return GoalStatus.YouSucceeded;
			return GoalStatus.ContinuePlaying;
		}

		protected override void LayoutControls()
		{
			float scl = 0.8f;
			int count = 0;
			// Places the 14 cards on a 5-column grid of 15 slots and skips slot 7. Index 6 takes
			// slot 6 (column 1, row 1, x -162, y -2), and index 7 jumps to slot 8 (column 3, x
			// 158). The empty slot, at about (-2, -2), is where the question mark and hint are
			// anchored at (0, 0).
			for (int i = 0; i < _kidsCount; ++i)
			{
				if (i == 7)
					++count;

				AnchorControl(_kids[i], scl, -322f + 160f * (count % 5), -208f + 206f * (count / 5));
				count++;
			}

			scl = 0.65f;
			for (int i = 0; i < _featuresCount; ++i)
			{
				for (int j = 0; j < _features[i].Count; ++j)
				{
					// Feature frames stay hidden; they only supply the image and size for the
					// hint.
					AnchorControl(_features[i][j], scl, 0, 0);
					_features[i][j].IsVisible = false;
				}
			}

			// X
			_questionMark.Height = _kids[0].Height;
			_questionMark.Width = _kids[0].Width;
			AnchorControl(_questionMark, 0, 0);

			// Circular
			for (int i = 0; i < _featuresCount; ++i)
			{
				// Builds 0 to _featuresCount - 1 and shuffles it, which sets the hint order.
				_hintCicle[i] = i;
			}
			_hintCicle = _hintCicle.Shuffle().ToArray();

			base.LayoutControls();
		}

		private void SetState(GameState gameState)
		{
			// Returns early when the state does not change, so entry steps never run twice for
			// repeated calls. Entering ShowHint disables the cards that are already turned off.
			if (gameState == _gameState)
				return;

			_gameState = gameState;

			switch (gameState)
			{
				case GameState.ShowHint:
					this._kids.ForEach(b => 
					{
						if (b.OverlayColor != Color.White) 
							b.IsEnabled = false; 
					});
					break;
				case GameState.GuessWho:
					break;
				case GameState.GuessEnds:
					break;
			}
		}

		private void CheckHint()
		{
			// With one card left, the guess is judged. Otherwise the method checks whether every
			// remaining card already matches the target on the current hint feature.
			if (_showedImage == 1)
			{
				_questionMark.IsEnabled = false;
				_hint.IsEnabled = false;
				this._kids.ForEach(k => k.IsEnabled = false);

				// The single white card decides the outcome through its Tag.
				bool right = false;
				foreach (Button btn in _kids)
				{
					if (btn.OverlayColor == Color.White)
					{
					    if (btn.Tag == _rightKid)
					    {
					        right = true;
					    }
					}
				}

				// Sbagliata
				if (!right)
				{
					// On a wrong guess every card is turned white again and the count is reset;
					// the round still ends through GuessEnds.
					foreach (Button kid in _kids)
					{
						kid.OverlayColor = Color.White;
					}

					_showedImage = _kidsCount;

					Audio.Play("208_jingleSconfitta");

				}
				// Indovinata
				else
				{
					// Animazione Risposta Esatta
					_animationCtrl = 1;

					Audio.Play("208_vittoria");
				}

				SetState(GameState.GuessEnds);
			}
			else
			{
				// Example: with target "1012" and hint feature index 2, white cards whose third
				// code digit is '1' keep finded true, and any white card with a different digit
				// there sets it false.
				bool finded = true;
				foreach (Button btn in _kids)
				{
					if (btn.OverlayColor == Color.White)
					{
						if (btn.Overlay.Split('_')[1][_hintCicle[_currHint]] != _rightKid[_hintCicle[_currHint]])
						{
							finded = false;
						}
					}
				}
				// Once the hint no longer splits the remaining cards, the white cards and the hint
				// vanish. When the hint's action completes, HintClick brings back the question
				// mark.
				if (finded)
				{
					this._hint.IsEnabled = false;
					foreach (var btn in _kids)
					{
						if (btn.OverlayColor == Color.White)
						{
							this.Actions.AddAction(new ActionDescriptor
							{
								Widget = btn,
								Criteria = ActionCriteria.Duration,
								Effect = ActionEffect.Vanish,
								Duration = 1f,
								Delay = 0f,
								BringToFront = false,
							});
						}
					}

					this.Actions.AddAction(new ActionDescriptor
					{
						Widget = _hint,
						Criteria = ActionCriteria.Duration,
						Effect = ActionEffect.Vanish,
						Duration = 1f,
						Delay = 0f,
						BringToFront = false,
						WhenCompleted = AutoResetToQuestionMark,
					});

					SetState(GameState.ShowHint);

					Audio.Play("219_completato");
				}
			}
		}

		private void AutoResetToQuestionMark(GameControl gameControl = null)
		{
			this.HintClick();
		}

		private void HintClick()
		{
			// Acts only while the hint is showing and more than one card remains.
			if (this.IsShowingHint && _showedImage > 1)
			{
				this._hint.IsEnabled = true;
				this._questionMark.IsEnabled = false;

				this.IsShowingHint = false;

				Audio.Play("219_sipario");

				this.Actions.AddAction(new ActionDescriptor
				{
					Widget = _questionMark,
					Criteria = ActionCriteria.Duration,
					Effect = ActionEffect.FadeIn | ActionEffect.Enlarging,
					Duration = 1f,
					Delay = 0f,
					BringToFront = false,
					WhenCompleted = c => { c.IsEnabled = true; }
				});

				// After a hint is dismissed, the next automatic one fires three seconds later
				// unless a card click cancels it.
				_nextAutoHint = _totalTime + TimeSpan.FromSeconds(3);

				SetState(GameState.ShowHint);
			}
		}

		private void QuestionMarkClick()
		{
			// Acts only while the question mark is showing and more than one card remains.
			if (!this.IsShowingHint && _showedImage > 1)
			{
				this._questionMark.IsEnabled = false;
				// Moves to the next feature in _hintCicle. The loop then skips every feature on
				// which all white cards already share the target's digit, and stops at the first
				// feature where some white card differs.
				_currHint = (_currHint + 1) % _featuresCount;
				bool finded = true;


				while (finded)
				{
					foreach (Button btn in _kids)
					{
						if (btn.OverlayColor == Color.White)
						{
							if (btn.Overlay.Split('_')[1][_hintCicle[_currHint]] != _rightKid[_hintCicle[_currHint]])
							{
								finded = false;
							}
						}
					}

					if (finded)
						_currHint = (_currHint + 1) % _featuresCount;
				}

				// The target's digit for the chosen feature indexes that feature's row; e.g.
				// target "1012" with feature index 0 gives _features[0][1]. The hint copies that
				// frame's image and size.
				_hint.Image = _features[_hintCicle[_currHint]][Convert.ToInt32(_rightKid[_hintCicle[_currHint]].ToString())].Image;

				_hint.Height = _features[_hintCicle[_currHint]][Convert.ToInt32(_rightKid[_hintCicle[_currHint]].ToString())].Height;
				_hint.Width = _features[_hintCicle[_currHint]][Convert.ToInt32(_rightKid[_hintCicle[_currHint]].ToString())].Width;
				AnchorControl(_hint, 0, 0);

				Audio.Play("208_suonoMisterioso");

				// The question mark grows to four times its size while vanishing; AutoShowHint
				// then reveals the hint.
				this.Actions.AddAction(new ActionDescriptor
				{
					Widget = _questionMark,
					Criteria = ActionCriteria.Duration,
					Effect = ActionEffect.Scale | ActionEffect.Vanish,
					Duration = 1f,
					EndingScale = 4f,
					Delay = 0f,
					BringToFront = false,
					WhenCompleted = AutoShowHint,
				});

				// The automatic hint stays off while a hint is in progress.
				_nextAutoHint = TimeSpan.MaxValue;
			}
		}

		private void AutoShowHint(GameControl gameControl = null)
		{
			// Restores the question mark's size, anchor and transparency after the grow-and-vanish
			// action, so it is ready to be shown again.
			this._questionMark.IsEnabled = true;
			this._questionMark.Height = this._kids[0].Height;
			this._questionMark.Width = this._kids[0].Width;
			AnchorControl(this._questionMark, 0, 0);
			this._questionMark.Trasparency = 1f;

			Audio.Play("211_lettera");

			Particles.Spawn("Stars3", _hint.Rectangle.Center.ToAbsolute());

			// Hides the question mark and shows the hint. Cards can be toggled only after the
			// fade-in completes and the state becomes GuessWho.
			this.IsShowingHint = true;

			this.Actions.AddAction(new ActionDescriptor
			{
				Widget = _hint,
				Criteria = ActionCriteria.Duration,
				Effect = ActionEffect.FadeIn,
				Delay = 0f,
				Duration = 1f,
				EndingScale = 4f,
				BringToFront = false,
				WhenCompleted = c =>
				{
					SetState(GameState.GuessWho);
				}
			});
		}

		private void WhenAnimationEnd(GameControl gameControl = null)
		{
			// Completion callback for each card toggle: lowers the count of pending animations and
			// checks the board again.
			_animationCtrl--;
			CheckHint();
		}

		private void Button_Click(object sender, EventArgs e)
		{
			Button btn = sender as Button;

			// Clicks are ignored once only one card is left, while in ShowHint, and on disabled
			// cards.
			if (_showedImage == 1)
				return;
			
			if (_gameState == GameState.ShowHint)
				return;

			if (btn.IsEnabled)
			{
				// Any card click cancels the automatic hint.
				_nextAutoHint = TimeSpan.MaxValue;
				// A white card is turned off: the count drops, and each frame the Vanish action
				// dims the card's overlay by the action's transparency while keeping the button
				// itself fully opaque.
				if (btn.OverlayColor == Color.White)
				{
					this._showedImage--;

					_animationCtrl++;
					this.Actions.AddAction(new ActionDescriptor()
					{
						Widget = btn,
						Criteria = ActionCriteria.Duration,
						Effect = ActionEffect.Vanish,
						Duration = 0.25f,
						Delay = 0f,
						BringToFront = false,
						WhenUpdated = x => { ((Button)x).OverlayColor = Color.White * x.Trasparency; x.Trasparency = 1f; },
						WhenCompleted = WhenAnimationEnd
					});

					// Nuvoletta con punto interrogativo
					Particles.Spawn("Doubt0", btn.Rectangle.Center.ToAbsolute());
				}
				else
				{
					// A dimmed card is turned back on with the reverse FadeIn, which raises the
					// count.
					this._showedImage++;

					_animationCtrl++;
					this.Actions.AddAction(new ActionDescriptor()
					{
						Widget = btn,
						Criteria = ActionCriteria.Duration,
						Effect = ActionEffect.FadeIn,
						Duration = 0.25f,
						Delay = 0f,
						BringToFront = false,
						WhenUpdated = x => { ((Button)x).OverlayColor = Color.White * x.Trasparency; x.Trasparency = 1f; },
						WhenCompleted = WhenAnimationEnd
					});
				}

				Audio.Play("208_carte");
			}
		}

		private void Hint_Click(object sender, EventArgs e)
		{
			this.HintClick();
		}

		private void QuestionMark_Click(object sender, EventArgs e)
		{
			this.QuestionMarkClick();
		}
	}
}
