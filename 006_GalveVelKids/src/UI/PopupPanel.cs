/*
 * Runs a row of NativeButtons that pop open one after another with an elastic scale tween and
 * close in reverse order. PaletteSendIn and PaletteSendOut set the direction of travel and start a
 * fresh Tweener. Update then walks _currentButton forward from 0 to the button count, or backward
 * from the last index to -1, animating one button at a time and resetting the tween between
 * buttons. Clicks are ignored while that walk runs; any button except "brush" closes the panel,
 * and each accepted click raises ButtonClick with the button's command.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using GalveVel.Core;
using GalveVel.Core.Helpers;
using GalveVel.Core.Logic;
using GalveVel.Core.UI;

namespace GalveVel.Kids.UI
{
	public class PopupPanel : GameControl
	{
		#region Members Variables

		List<NativeButton> _buttonList = new List<NativeButton>();
		PopupDirection _direction;
		Tweener _popupTweener;
		/// <summary>
		/// -1 together with _isHidden means fully closed; the button count with _isHidden false
		/// means fully open.
		/// </summary>
		int _currentButton = -1;
		Vector2 _buttonCenter;
		float _offsetX;
		float _offsetY;
		bool _isHidden = true;
		/// <summary>
		/// Tween length per button when sending in; send-out uses a fifth of it, so the default 130
		/// gives 26.
		/// </summary>
		int _popupDuration = 130;
		/// <summary>
		/// Gap added between neighbouring buttons when computing offsets.
		/// </summary>
		int _pan = 3;
		float _buttonScale;		
		string _sound = null;

		#endregion

		#region Events Declaration

		public event EventHandler<PopupPanelEventArgs> ButtonClick;

		#endregion

		#region Constructors

		public PopupPanel() : base()
		{
			this.EnsureChildControls();
		}

		#endregion

		#region Custom Getters & Setters

		public int PopupDuration
		{
			get 
			{
				return _popupDuration; 
			}
			set 
			{ 
				_popupDuration = value; 
			}
		}

		public string Sound
		{
			get
			{
				return _sound;
			}
			set
			{
				_sound = value;
			}
		}

		public PopupDirection Direction
		{
			get 
			{
				return _direction; 
			}
			set 
			{ 
				_direction = value; 
			}
		}

		public float ButtonScale
		{
			get 
			{
				return _buttonScale; 
			}
			set 
			{ 
				_buttonScale = value; 
			}
		}

		public bool IsHidden
		{
			get 
			{
				return _isHidden; 
			}
		}

		public int Pan
		{
			get 
			{ 
				return _pan; 
			}
			set 
			{ 
				_pan = value; 
			}
		}

		#endregion

		#region Public Methods

		public override void Update(GameTime gameTime)
		{
			base.Update(gameTime);

			if (_popupTweener != null)
			{
				if (!_isHidden)
				{
					if (_currentButton < _buttonList.Count)
					{
						if (!_popupTweener.IsEnded)
						{
							_buttonList[_currentButton].IsVisible = true;
							_buttonList[_currentButton].AdjustSizeByImage(_popupTweener.Position);
							this.CenterCurrentButton();
						}
						else
						{
							_currentButton++;

							// The sound plays as each button finishes popping in, not on the way
							// out.
							if (_sound != null)
								this.Audio.Play(_sound);

							_popupTweener.Reset();
						}		
					}
					else
					{
						// All buttons are shown; stopping leaves the index at the count, which
						// IsSendingInOrOut reads as finished.
						if (_popupTweener.IsRunning) _popupTweener.Stop();
					}
				}
				else
				{
					if (_currentButton >= 0)
					{
						if (!_popupTweener.IsEnded)
						{
							_buttonList[_currentButton].AdjustSizeByImage(_popupTweener.Position);
							this.CenterCurrentButton();
						}
						else
						{
							_buttonList[_currentButton].IsVisible = false;
							_currentButton--;
							_popupTweener.Reset();
						}
					}
					else
					{
						if (_popupTweener.IsRunning) _popupTweener.Stop();
					}
				}

				_popupTweener.Update(gameTime);
			}

			this.UpdateChildControls(gameTime);
		}

		public override void Draw(GameTime gameTime)
		{
			base.Draw(gameTime);

			this.DrawChildControls(gameTime);
		}

		/// <summary>
		/// ButtonScale must be set before adding, since the button is sized with it and the offsets
		/// come from the first button's size.
		/// </summary>
		public void AddButton(string image, string command)
		{
			var popupButton = new NativeButton();

			// The list count makes each ID within this panel distinct.
			popupButton.ID = string.Format("button{0}{1}{2}{3}", 
				_buttonList.Count, Randomizer.RandomInt(100).ToString(), image, command);

			popupButton.Image = image;

			popupButton.AdjustSizeByImage(_buttonScale);
			
			popupButton.IsVisible = false;
			popupButton.Command = command;

			popupButton.Click += Button_Click;

			_buttonList.Add(popupButton);

			this.Controls.Add(popupButton);

			this.ComputeDirection();
		}

		public void PaletteSendIn()
		{
			_isHidden = false;
			// With no buttons the index already equals the count, so the panel counts as open at
			// once.
			_currentButton = 0;

			_popupTweener = new Tweener(
				0.1f, 
				_buttonScale, 
				_popupDuration, 
				Easing.Elastic.EaseInOut
				);

			_popupTweener.Start();
		}

		public void PaletteSendOut()
		{
			_isHidden = true;
			_currentButton = _buttonList.Count - 1;

			_popupTweener = new Tweener(
				_buttonScale, 
				0.1f, 
				_popupDuration / 5, 
				Easing.Elastic.EaseInOut
				);
			
			_popupTweener.Start();
		}

		public bool IsSendingInOrOut()
		{
			if (_currentButton == _buttonList.Count && !_isHidden)
				return false;

			if (_currentButton == -1 && _isHidden)
				return false;

			return true;
		}

		#endregion

		#region Private Methods

		private void CenterCurrentButton()
		{
			switch (_direction)
			{
			case PopupDirection.ToBottom :
				_buttonList[_currentButton].Center(
					_buttonCenter.X, 
					_buttonCenter.Y + _offsetY * _currentButton
					);
				break;

			case PopupDirection.ToTop:
				_buttonList[_currentButton].Center(
					_buttonCenter.X, 
					_buttonCenter.Y - _offsetY*_currentButton
					);
				break;

			case PopupDirection.ToRight:
				_buttonList[_currentButton].Center(
					_buttonCenter.X + _offsetX*_currentButton, 
					_buttonCenter.Y 
					);
				break;

			case PopupDirection.ToLeft:
				_buttonList[_currentButton].Center(
					_buttonCenter.X - _offsetX*_currentButton, 
					_buttonCenter.Y 
					);
				break;
			}
		}

		private void ComputeDirection()
		{
			if (_buttonList.Count == 0)
				return;

			// Every AddButton recomputes the step from button 0 only. Example: a 64x64 first
			// button with Pan 3 gives offsets of 67, so button 2 is centered 134 from the origin
			// along the direction.
			_offsetY = _buttonList[0].Height + _pan;
			_offsetX = _buttonList[0].Width + _pan;
			_buttonCenter = new Vector2(
				0, 0
				);
		}

		private void OnButtonClick(string command)
		{
			if (this.ButtonClick != null)
				this.ButtonClick(this, new PopupPanelEventArgs(command));
		}

		private void Button_Click(object sender, EventArgs e)
		{
			if (this.IsSendingInOrOut())
				return;
			
			// The panel stays open after "brush" but closes for every other command before the
			// event fires.
			if ((sender as NativeButton).Command != "brush")
				PaletteSendOut();

			this.OnButtonClick((sender as NativeButton).Command);
		}

		#endregion

		public enum PopupDirection
		{
			ToBottom = 0,
			ToRight,
			ToTop,
			ToLeft
		}
	}
}
