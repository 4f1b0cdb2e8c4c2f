/*
 * Builds a console of image buttons that turn clicks into named menu commands, and arranges them
 * on screen. CreateChildControls makes seven buttons. On each Update, LayoutControls drops the
 * back and next buttons when navigation is off and refreshes button states once after a change. It
 * then places the buttons in two rows (landscape) or two rotated columns (portrait), centred on
 * the reference view. The buttons are addressed by their index in Controls, so layout and state
 * code depend on the order the buttons are held in.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using System;
using System.Collections.Generic;
using System.Linq;
using GalveVel.Core;
using GalveVel.Core.Logic;
using GalveVel.Core.Render;
using GalveVel.Core.UI;
using GalveVel.Kids.Logic;

namespace GalveVel.Kids.UI
{
	public class MenuConsole : GameControl
	{
		#region User Interface

		protected ControlLayout _layout;
		/// <summary>
		/// Set whenever button states must be recomputed; LayoutControls clears it and calls
		/// SetButtonStates once.
		/// </summary>
		protected bool _setButtonStates;
		protected bool _isNavigationEnabled;

		public event EventHandler<CommandClickEventArgs> MenuCommand;

		public MenuConsole()
		{
			_setButtonStates = true;
			Resize(GameUI.ReferenceWidth, GameUI.ReferenceHeight);

			EnsureChildControls();
		}

		public float Width
		{
			get { return _rectangle.Width; }
		}

		public float Height
		{
			get { return _rectangle.Height; }
		}

		public ControlLayout Layout
		{
			get { return _layout; }
			set { _layout = value; }
		}

		public bool IsNavigationEnabled
		{
			get { return _isNavigationEnabled; }
			set 
			{ 
				_setButtonStates = true;
				_isNavigationEnabled = value;
				// Five or fewer controls means the navigation buttons were pruned, so the list is
				// cleared and EnsureChildControls is called again. With seven controls, turning
				// navigation off is handled by the next LayoutControls.
				if (this.Controls.Count <= 5)
				{
					this.Controls.Clear();
					EnsureChildControls();
				}
			}
		}
        
		public override void Update(GameTime gameTime)
		{
			base.Update(gameTime);

			// Runs every frame before child updates, so pruning and positions are current when the
			// buttons process input.
			LayoutControls();

			UpdateChildControls(gameTime);
		}

		public override void Draw(GameTime gameTime)
		{
			base.Draw(gameTime);

			DrawChildControls(gameTime);
		}

		protected void OnMenuCommand(string command)
		{
			if (MenuCommand != null)
				MenuCommand(this, new CommandClickEventArgs(command, null));
		}

        #endregion

        #region Private Behavior

        protected override void CreateChildControls()
        {
            base.CreateChildControls();

			// The arrays pair by index, giving back, next, play, help, audio on, audio off and
			// home at indices 0 to 6.
			var buttonImages = new [] { "button_back", "button_next", "button_play", "button_help", "button_audioON", "button_audioOFF", "button_home" };
			var buttonCommands = new [] { "GoBack", "GoNext", "Play", "Help", "AudioOn", "AudioOff", "Menu" };
			for (var i = 0; i < buttonImages.Length; i++)
			{
	            var button = new PushingButton();
				button.ID = string.Format("MenuButton{0}", i);
	            button.Image = buttonImages[i];
                button.AdjustSizeByImage();
				button.Command = buttonCommands[i];
				button.ClickSound = "click1";
                button.AdjustSizeByImage();
                button.Click += Button_Click;
				this.Controls.Add(button);
			}
        }

		protected void LayoutControls()
		{
			var b = this.Controls[0] as Button;
			if (b == null)
				return;

			var btnWidth = b.Width;
			var btnHeight = b.Height;
			var paddingx = 8F;
			var paddingy = 8F;

			// Four columns with navigation, three without. Example: with 100-wide buttons and four
			// columns, width is 4*100 + 3*8 = 424, so the first row starts 212 left of centre.
			var length = _isNavigationEnabled ? 4 : 3;
			var height = 2;
			var width = btnWidth * length + paddingx * (length - 1);
			var height1 = btnHeight * height + paddingy * (height - 1);
			var viewCenter = new Vector2(GameUI.ReferenceWidth, GameUI.ReferenceHeight) * 0.5F;
			var p = viewCenter;
			
			// Hide back and next buttons if not required
			if (!_isNavigationEnabled && this.Controls.Count > 5)
			{
				// Re-adding in this order puts Play, Menu and Help in the first row, and AudioOn
				// and AudioOff at indices 3 and 4, where SetButtonStates expects them without
				// navigation.
				var commands = new string[] { "Play", "Menu", "Help", "AudioOn", "AudioOff" };
				// We keep only the menu buttons, hiding all other buttons
				var menuBtns = new List<Button>();
				for (var i = this.Controls.Count - 1; i >= 0; i--)
				{
					var btn = this.Controls[i] as Button;
					if (btn != null)
					{
						if (commands.Contains(btn.Command))
							menuBtns.Add(btn);

						this.Controls.RemoveAt(i);
					}
				}

				// We re-add only the 5 menu buttons
				for (var i = 0; i < commands.Length; i++)
					this.Controls.Add(menuBtns.Single(menuBtn => menuBtn.Command == commands[i]));
			}

			// Update the buttons states according to the current game play
			if (_setButtonStates)
			{
				_setButtonStates = false;

				SetButtonStates();
			}

			if(_layout == ControlLayout.Landscape)
			{
				p.X -= width * 0.5F;
				p.Y -= height1 * 0.5F;

				// After index 3 with navigation (or 2 without), the cursor returns to the left
				// edge and moves down one row.
				for (var i = 0; i < (_isNavigationEnabled ? 7 : 5); i++)
				{
					this.Controls[i].Move(p);

					p.X += btnWidth + paddingx;
					if (i == (_isNavigationEnabled ? 3 : 2))
					{
						p.X = viewCenter.X - width * 0.5F;
						p.Y += btnHeight + paddingy;
					}
				}
			}
			else if (_layout == ControlLayout.Portrait)
			{
				p.X -= height1 * 0.5F;
				// Each button is turned a quarter turn, and each row becomes a column that starts
				// below centre and steps upward by one button width plus padding.
				p.Y += width * 0.5F - btnWidth;

				for (var i = 0; i < (_isNavigationEnabled ? 7 : 5); i++)
				{
					if (i != (_isNavigationEnabled ? 3 : 2))
					{
						this.Controls[i].Angle = -(float)(Math.PI / 2);
						this.Controls[i].Move(p);
					}
					else
					{
						// The last button of the first column is offset half a button height right
						// and half a button width up from the cursor.
						var p1 = p;
						p1.X += btnHeight * 0.5F;
						p1.Y -= btnWidth * 0.5F;
						this.Controls[i].Angle = -(float)(Math.PI / 2);
						this.Controls[i].Move(p1);
					}

					p.Y -= btnWidth + paddingx;
					if (i == (_isNavigationEnabled ? 3 : 2))
					{
						p.X += btnHeight + paddingy;
						p.Y = viewCenter.Y + width * 0.5F - btnWidth;
					}
				}
			}
		}

		private void SetButtonStates()
		{
			var player = GameContext.Current.Player as Player;

			// Check if we are at the beginning or at the end of the game
			var isFirstLevel = player.CurrentChapter == player.Chapters[0] && player.CurrentLevel == player.CurrentChapter.Levels[0];
			var isLastLevel = player.CurrentChapter == player.Chapters.Last() && player.CurrentLevel == player.CurrentChapter.Levels[player.CurrentChapter.Levels.Length - 1];

			// Enable or disable back and next button
			if (_isNavigationEnabled)
			{
				// Back is grey and disabled on the first level of the first chapter, and next is
				// grey and disabled on the last level of the last chapter.
				this.Controls[0].ImageColor = !isFirstLevel ? Color.White : Color.Gray;
				this.Controls[0].IsEnabled = !isFirstLevel;
			
				this.Controls[1].ImageColor = !isLastLevel ? Color.White : Color.Gray;
				this.Controls[1].IsEnabled = !isLastLevel;
			}

			// Change audio control state
			var isAudioEnabled = GameContext.Current.IsMusicEnabled;
			// Only the button that changes the music setting is enabled; for example, with music
			// on, AudioOn is grey and AudioOff is white.
			var index = _isNavigationEnabled ? 4 : 3;
			this.Controls[index].ImageColor = !isAudioEnabled ? Color.White : Color.Gray;
			this.Controls[index].IsEnabled = !isAudioEnabled;
			this.Controls[index + 1].ImageColor = isAudioEnabled ? Color.White : Color.Gray;
			this.Controls[index + 1].IsEnabled = isAudioEnabled;
		}

		private void Button_Click(object sender, EventArgs e)
		{
			var control = sender as Button;
			// States are recomputed after subscribers handle the command, so any change they make
			// to the level or music setting shows on the buttons.
			OnMenuCommand(control.Command);

			SetButtonStates();
		}

		#endregion
	}
}
