/*
 * Shows a keyboard of ten white and six black keys that play a sound and change colour while
 * pressed. Each key's ID starts with its list index as a single digit. The press handlers parse
 * that digit to pick the matching entry in the sound and colour arrays, so the key order, the
 * arrays and the IDs must stay in step. Update counts _nextEventTime down and moves from Tutorial,
 * where the white keys are disabled, to Play, where they are enabled.
 */
using System;

using Microsoft.Xna.Framework;

using GalveVel.Core;
using GalveVel.Core.Render;
using GalveVel.Core.UI;
using GalveVel.Core.View;
using GalveVel.Kids.Logic;
using GalveVel.Kids.UI;
using System.Collections.Generic;

namespace GalveVel.Kids.View
{
	public class Stage20431 : RootStage2043
	{
		protected enum GameState
		{
			Tutorial,
			Play,
		};
		/// <summary>
		/// Starts at the defaults, Tutorial and 0 seconds. Unless SetState(Tutorial) runs first,
		/// the first Update with positive elapsed time therefore moves straight to Play.
		/// </summary>
		protected GameState _gameState;
		protected float _nextEventTime;

		protected List<Button> _whiteButtons;
		protected List<Button> _blackButtons;

		/// <summary>
		/// One sound per white key, indexed by key position 0 to 9. An empty entry leaves that key
		/// silent because the handlers skip it.
		/// </summary>
		protected string[] _audioNames = new string[]
		{
			"204_tastiera01", "204_tastiera02", "204_tastiera03", "204_tastiera04",
			"204_tastiera05", "204_tastiera06", "204_tastiera07", "204_tastiera08",
			"204_tastiera09", "204_tastiera10"
		};

		/// <summary>
		/// Colour shown on each white key while pressed, in the same order as _audioNames.
		/// </summary>
		protected Color[] _buttonColors = new Color[]
		{
			new Color(255, 86, 86), new Color(97, 255, 0), new Color(153, 195, 255), new Color(255, 0, 255),
			new Color(255, 106, 0), new Color(255, 0, 0), new Color(0, 150, 255), new Color(255, 255, 0),
			new Color(72, 0, 255), new Color(255, 0, 110)
		};
		/// <summary>
		/// One sound per black key, indexed 0 to 5 in layout order.
		/// </summary>
		protected string[] _blackAudioNames = new string[]
		{
			"204_tastieraNero01", "204_tastieraNero02", "204_tastieraNero03", 
			"204_tastieraNero04","204_tastieraNero05", "204_tastieraNero06"
		};

		public Stage20431 (GameDirector director)
			: base(director)
		{
			_whiteButtons = new List<Button>();
			_blackButtons = new List<Button>();
		}

		public override void Initialize (System.Nullable<Microsoft.Xna.Framework.PlayerIndex> controllingPlayer, ViewSettings settings)
		{
			this.BackgroundImage = "Chapters/Chapter04/Backgrounds/back_20431";
			this.Localization.SetContext("PIANO.21");
			
			base.Initialize (controllingPlayer, settings);
		}

		public override void LoadControls ()
		{
			// The resource is split on commas again for every key and must hold at least ten
			// labels, otherwise indexing the split array throws.
			string notes = this.Localization.GetResource<string>("204_Notes");

			for (int i = 0; i < 10; ++i) {
				// The ID begins with i, a single digit from 0 to 9, which Button_Pressed reads
				// back as the key index.
				var btn = new Button () {
					ID = i + "white_button",
					Image = "20421_tastoBianco",
					Text = notes.Split(',')[i],
					FontColor = Color.Black,
					TextOffset = new Vector2(0f, 160f),
				};
				btn.Click += new EventHandler<EventArgs> (Button_Click);
				btn.Pressed += new EventHandler<EventArgs> (Button_Pressed);
				btn.Released += new EventHandler<EventArgs> (Button_Released);
				btn.AdjustSizeByImage();
				_whiteButtons.Add(btn);
				this.UI.Controls.Add(btn);
			}
			// Black keys have no label, and their IDs likewise start with a digit from 0 to 5.
			for (int i = 0; i < 6; ++i) {
				var btn = new Button () {
					ID = i + "black_button",
					Image = "20421_tastoNero",
					ImageColor = Color.Black,
				};
				btn.Click += new EventHandler<EventArgs> (ButtonBlack_Click);
				btn.Pressed += new EventHandler<EventArgs> (ButtonBlack_Pressed);
				btn.Released += new EventHandler<EventArgs> (ButtonBlack_Released);
				btn.AdjustSizeByImage();
				_blackButtons.Add(btn);
				this.UI.Controls.Add(btn);
			}

			base.LoadControls ();
		}

		public override void Update (GameTime gameTime)
		{
			// The timer keeps counting down in every state, but only Tutorial acts on it,
			// switching to Play once it drops below zero.
			_nextEventTime -= (float) gameTime.ElapsedGameTime.TotalSeconds;
			switch (_gameState) {
			case GameState.Tutorial:
				if (_nextEventTime < 0f) {
					SetState(GameState.Play);
				}
				break;
			}
			base.Update (gameTime);
		}

		protected override void LayoutControls ()
		{
			float gap = 4f;
			float x;
			float col = GameUI.ReferenceHeight / 2f;

			float width = _whiteButtons[0].Width + gap;
			// width is one white key plus the gap, the spacing between key centres. Starting four
			// and a half spacings left of the middle centres the row. With 96-pixel keys the
			// spacing is 100, so key 0 lands at ReferenceWidth/2 − 450 and key 9 at
			// ReferenceWidth/2 + 450.
			x = GameUI.ReferenceWidth / 2f - (width / 2f) - (4 * width); // partiamo da sinistra

			for (int i = 0; i < _whiteButtons.Count; ++i)
				CenterControl (_whiteButtons[i], new Vector2(x + (width * i), col));

			// All black keys share this y: the row's vertical middle minus half a white key's
			// height.
			float blackY = col - _whiteButtons[0].Height / 2f;
			// Adding half a white key and half the gap to key 0's x reaches the gap between keys 0
			// and 1. Subtracting half a black key's width then shifts by that key's own size.
			float blackX = x + _whiteButtons[0].Width / 2f + gap / 2f 
			               - _blackButtons[0].Width / 2f;
			// extra skips the gaps that get no black key. It becomes 1 after the first black key
			// and 2 after the third, so the black keys sit at white-key gaps 0, 2, 3, 5, 6 and 7.
			int extra = 0;
			for (int i = 0; i < _blackButtons.Count; ++i) {
				_blackButtons[i].Move(blackX + (i * width) + (width * extra), blackY);

				if (i == 0) extra++;
				if (i == 2) extra++;
			}

			base.LayoutControls ();
		}
		/// <summary>
		/// Tutorial restarts a two-second countdown and disables the white keys, and Play
		/// re-enables them. The black keys are never touched here, so they respond in both states.
		/// </summary>
		protected void SetState (GameState gameState)
		{
			_gameState = gameState;
			switch (_gameState) {
			case GameState.Tutorial:
				_nextEventTime = 2f;

				foreach (var itm in _whiteButtons)
					itm.IsEnabled = false;
				break;

			case GameState.Play:
				foreach (var itm in _whiteButtons)
					itm.IsEnabled = true;
				break;
			}
		}

		#region Stage2421

		/// <summary>
		/// idx must be 0 to 9. The key keeps its colour until Stage2421ReleaseKey sets it back to
		/// white.
		/// </summary>
		protected void Stage2421PressKey(int idx)
		{
			if(string.IsNullOrEmpty(_audioNames[idx]) == false)
				Audio.Play(_audioNames[idx]);
			_whiteButtons[idx].ImageColor = _buttonColors[idx];
		}
		protected void Stage2421ReleaseKey(int idx)
		{
			_whiteButtons[idx].ImageColor = Color.White;
		}

		#endregion

		#region Event Raisers

		private void Button_Pressed(object sender, EventArgs e)
		{
			// Only the first character of the ID is parsed, which limits keys to single-digit
			// indices.
			var id = Convert.ToInt32(((Button)sender).ID[0].ToString());

			if( string.IsNullOrEmpty(_audioNames[id]) == false)
				Audio.Play (_audioNames[id]);

			// Particles appear at the cursor position, not at the key's own position.
			Particles.Spawn("KeyPressed", "Notes", 
			                GameContext.Current.Input.CursorPosition, Vector2.Zero, 0f, 0.1f, ParticlePosition.Aligned);

			((Button)sender).ImageColor = _buttonColors[id];
		}
		private void Button_Released (object sender, EventArgs e)
		{
			var btn = sender as Button;
			// A disabled key keeps whatever colour it has when released or clicked.
			if (btn.IsEnabled)
				btn.ImageColor = Color.White;
		}
		private void Button_Click (object sender, EventArgs e)
		{
			var btn = sender as Button;
			if (btn.IsEnabled)
				btn.ImageColor = Color.White;
		}
		private void ButtonBlack_Pressed (object sender, EventArgs e)
		{
			// Uses the same single-digit ID parse as the white keys, here indexing
			// _blackAudioNames.
			var id = Convert.ToInt32(((Button)sender).ID[0].ToString());

			if(string.IsNullOrEmpty(_blackAudioNames[id]) == false)
				Audio.Play (_blackAudioNames[id]);

			((Button)sender).ImageColor = Color.LightGray;

			Particles.Spawn("KeyPressed", "Notes", 
			                GameContext.Current.Input.CursorPosition, Vector2.Zero, 0f, 0.1f, ParticlePosition.Aligned);
		}
		/// <summary>
		/// Release and click both return a black key to black, whether or not it is enabled.
		/// </summary>
		private void ButtonBlack_Released (object sender, EventArgs e)
		{
			var id = Convert.ToInt32(((Button)sender).ID[0].ToString());
			((Button)sender).ImageColor = Color.Black;
		}
		private void ButtonBlack_Click (object sender, EventArgs e)
		{
			((Button)sender).ImageColor = Color.Black;
		}

		#endregion
	}
}
