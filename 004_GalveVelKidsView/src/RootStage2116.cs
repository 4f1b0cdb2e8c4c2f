/*
 * Runs a five-round game where the player picks between an equal and an unequal symbol. Each round
 * picks an unused layout at random, fills the left and right sides with sprites and sets which
 * symbol is correct. The base class then reveals the left items, the right items and the symbols
 * in timed steps. A correct drop near the target counts the round and starts a two-second
 * countdown, after which Update loads the next round; a wrong or distant drop pushes the button
 * back. Reaching five rounds sets the success flag that the base class reports as the stage
 * result.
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
	public class RootStage2116 : RootStage211b
	{
		/// <summary>
		/// Layout numbers already used, so no layout repeats while this stage object lives.
		/// </summary>
		private List<int> _playedLevels;

		/// <summary>
		/// Time left before Update loads another round; it drops by the elapsed seconds each frame,
		/// and its starting value of -1 makes the first Update load round one at once.
		/// </summary>
		private float _nextStageCountdown;
		/// <summary>
		/// Set from a correct drop until the next round loads; while set, this class's drag-begin
		/// handler cancels drags of the symbol buttons.
		/// </summary>
		private bool _inDelay;

		public RootStage2116(GameDirector director)
			: base(director)
		{
			_playedLevels = new List<int>();

			_totalLevel = 5;
			_nextStageCountdown = -1;

			// Subscribed after the base constructor's own drag-begin handler, so this one runs
			// second and its Cancel value wins for the symbol buttons.
			MouseDragBegin += RootStage2116_MouseDragBegin;
			MouseDragEnd += RootStage2116_MouseDragEnd;
		}

		public override void LoadControls()
		{
			// The symbol buttons start hidden until the ShowSymbols state, and the drag handlers
			// match them by these IDs.
			_equal = new PushingButton    
			{
				IsVisible = false,
				ID = "equal"
			};
			UI.Controls.Add(_equal);
			_unequal = new PushingButton()
			{
				ID = "unequal",
				IsVisible = false
			};
			UI.Controls.Add(_unequal);

			// Two hidden frames, one over each symbol button, which ShowSymbols animates toward
			// the target.
			_animations = new ImageFrame[2];
			for (int i = 0; i < 2; i++)
			{
				_animations[i] = new ImageFrame();
				_animations[i].ID = "anim" + i;
				_animations[i].IsVisible = false;
				UI.Controls.Add(_animations[i]);
			}

			// The base call creates the item pool and the side lists that LoadNextLevel fills.
			base.LoadControls();
		}

		public override void Update(GameTime gameTime)
		{
			float dt = (float)gameTime.ElapsedGameTime.TotalSeconds;

			_nextStageCountdown -= dt;
			// Once every round is done the flag stays set and no further round is loaded.
			if (_currLevel == _totalLevel)
			{
				_youSucceded = true;
			}
			else if (_nextStageCountdown < 0)
			{
				_inDelay = false;
				LoadNextLevel();

				// Because the countdown falls by seconds, 1.8f * 1000 leaves 1800 seconds, so the
				// next load normally follows the 2.0 set by a correct drop in MouseDragEnd.
				_nextStageCountdown = 1.8f * 1000;
			}

			base.Update(gameTime);
		}

		protected override void LayoutControls()
		{
			for (int i = 0; i < _items.Length; ++i)
				AnchorControl(_items[i], 0.0f, 0.0f, 0.0f);

			base.LayoutControls();
		}

		protected void LoadNextLevel()
		{
			const float scale = 0.6f;

			// Returns to Begin so the base Update restarts the reveal sequence; SetState ignores
			// the call when the state is already Begin, as on the first round.
			SetState(GameState.Begin);
			_itemUsed = 0;
			foreach (ImageFrame item in _leftItems)
				item.IsVisible = false;
			foreach (ImageFrame item in _rightItems)
				item.IsVisible = false;

			for (int i = 0; i < _animations.Length; i++)
				_animations[i].IsVisible = false;

			_equal.IsVisible = false;
			_unequal.IsVisible = false;

			// Frames are hidden before the lists are cleared, and _itemUsed at 0 lets AddItem
			// reuse the pool from its first frame.
			_leftItems.Clear();
			_rightItems.Clear();

			// The same point is the goal of the symbol animation and the reference for the
			// distance check in MouseDragEnd.
			_targetPosition = GetRelativeFromAnchor(0, 48);

			AnchorControl(_equal, "equal", 0.8f, 0.0f, -88, 231, "2116_uguale");
			AnchorControl(_unequal, "unequal", 0.8f, 0.0f, 88, 231, "2116_diverso");

			AnchorControl(_animations[0], "equal", 0.8f, 0.0f, -88, 231, "2116_uguale");
			AnchorControl(_animations[1], "unequal", 0.8f, 0.0f, 88, 231, "2116_diverso");

			// Redraws until a layout not yet played comes up.
			int level = GalveVel.Core.Helpers.Randomizer.RandomInt(1, 5);
			while (_playedLevels.Contains(level))
				level = GalveVel.Core.Helpers.Randomizer.RandomInt(1, 5);

			_playedLevels.Add(level);

			// Each case sets the correct symbol, the sprites for each side (left when AddItem's
			// first argument is true), the sounds for each reveal and the background; for example,
			// case 1 places three owls left and two squirrels right, so the answer is Unequal.
			switch (level)
			{
				case 1:
					_answer = MathSymbol.Unequal;
					AddItem(true, "21161_gufo", -244, -137, scale);
					AddItem(true, "21161_gufo", -141, -137, scale);
					AddItem(true, "21161_gufo", -291, 105, scale);

					AddItem(false, "21161_scoiattolo", 162, -157, scale);
					AddItem(false, "21161_scoiattolo", 309, 87, scale);

					_leftSound = "21161_versoGufo";
					_rightSound = "21161_versoScoiattolo";
					_symbolSound = "211_appareSimbolo";
					ChangeBackground("back_21161");
					break;
				case 2:
					const float scale2 = 0.65f;

					_answer = MathSymbol.Equal;
					AddItem(true, "21162_alveare", -240, -13, scale2);
					AddItem(true, "21162_ape", -105, -199, scale2 * 0.8f, true);
					AddItem(true, "21162_ape", -186, -46, scale2);
					AddItem(true, "21162_ape", -106, -89, scale2);

					AddItem(false, "21162_alveare", 242, -12, scale2, true);
					AddItem(false, "21162_ape", 182, -40, scale2, true);
					AddItem(false, "21162_ape", 112, -85, scale2, true);
					AddItem(false, "21162_ape", 88, -165, scale2);
					_rightSound = "21162_versoApe";
					_leftSound = "21162_versoApe";
					_symbolSound = "211_appareSimbolo";
					ChangeBackground("back_21162");
					break;
				case 3:
					_answer = MathSymbol.Unequal;
					AddItem(true, "21163_fiori", -250, -45, scale);
					AddItem(false, "21163_castagna1", 154, -56, scale);
					AddItem(false, "21163_castagna2", 232, -70, scale, true);
					AddItem(false, "21163_castagna3", 331, -241, scale, true);
					AddItem(false, "21163_castagna4", 375, -116, scale, true);
					AddItem(false, "21163_castagna3", 372, 8, scale);
					AddItem(false, "21163_castagna4", 253, 205, scale);
					_rightSound = "211_appareOggetto";
					_leftSound = "211_appareOggetto";
					_symbolSound = "211_appareSimbolo";
					ChangeBackground("back_21163");
					break;
				case 4:
					const float scale4 = 0.7f;
					_answer = MathSymbol.Equal;
					AddItem(true, "21164_nido", -194, -165, scale4);

					AddItem(false, "21164_nido", 210, -170, scale4, true);
				
					_rightSound = "21164_versoUccellini";
					_leftSound = "21164_versoUccellini";
					_symbolSound = "211_appareSimbolo";
					ChangeBackground("back_21164");
					break;
				case 5:
					_answer = MathSymbol.Equal;
					AddItem(true, "21165_casetta", -252, -88, scale);
					AddItem(false, "21165_casetta", 270, -87, scale, true);
					_rightSound = "211_appareOggetto";
					_leftSound = "211_appareOggetto";
					_symbolSound = "211_appareSimbolo";
					ChangeBackground("back_21165");
					break;
			}

		}

		private void RootStage2116_MouseDragBegin(object sender, MouseDragEventArgs e)
		{
			// Only the symbol buttons are affected; other controls keep the Cancel value the base
			// handler set.
			if (e.Control != _unequal && e.Control != _major && e.Control != _minor && e.Control != _equal)
				return;

			e.Cancel = _inDelay;
		}

		private void RootStage2116_MouseDragEnd(object sender, MouseDragEventArgs e)
		{
			// For example, a button center 60 right of and 80 below the target gives a distance of
			// 100, which is not below 100 and counts as a miss.
			float dist = (e.Control.Rectangle.Center - _targetPosition).Length();

			// A drop is right only when the button's ID matches this round's answer.
			bool right = (_answer == MathSymbol.Equal && e.Control.ID == "equal") ||
				(_answer == MathSymbol.Unequal && e.Control.ID == "unequal");

			if (dist < 100)
			{
				if (right)
				{
					Particles.Spawn("Stars3", GameUI.ToAbsolute(e.Control.Rectangle.Center));
					AnchorControl(e.Control, 0.0f, 48);
					_nextStageCountdown = 2.0f;
					// The last correct round makes _currLevel equal _totalLevel, which plays the
					// victory sound here and lets Update set the success flag.
					_currLevel++;
					if (_currLevel == _totalLevel)
					{
						Audio.Play("211_vittoria2");
					}
					else
					{
						Audio.Play("211_giusto");
					}
					_inDelay = true;
					return;
				}
			}
			Audio.Play("211_simboloSbagliato");

			// A wrong symbol and a right symbol dropped too far away both end here: the error
			// sound plays and the button is pushed back.
			e.Action = MouseDropAction.PushBack;
		}
	}
}
