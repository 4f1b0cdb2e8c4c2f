/*
 * Provides a full-screen photo-picking overlay with up to four native buttons (take, cancel, swap,
 * flash), plus an event argument type that carries a taken photo's URL, rectangle and texture.
 * Each button setter removes any previous button, positions the new one relative to the screen
 * edges, hooks its Click and adds it to Controls. Click handlers raise the matching public event;
 * take then calls TakePictureFromCamera, and cancel moves the state back to Closed. SendIn and
 * SendOut switch the state between Picking and Closed.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using GalveVel.Core.Media;
using GalveVel.Core.View;
using GalveVel.Core.Helpers;

namespace GalveVel.Core.UI
{
	public class PhotoTakenEventArgs : EventArgs
	{
		#region Properties
		
		/// <summary>
		/// Private setters mean all three values are fixed at construction.
		/// </summary>
		public string Url { get; private set; }

		public Rectangle Rectangle { get; private set; }

		public Texture2D Texture { get; private set; }
		
		#endregion

		#region Constructors

		public PhotoTakenEventArgs(string url, Rectangle rectangle, Texture2D texture)
		{
			this.Url = url;
			this.Rectangle = rectangle;
			this.Texture = texture;
		}
		
		#endregion
	}

	public class PhotoPicker : NativeControl
	{
		#region Events

		public event EventHandler<EventArgs> TakeClicked;
		public event EventHandler<EventArgs> CancelClicked;
		public event EventHandler<EventArgs> SwapClicked;
		public event EventHandler<EventArgs> FlashClicked;
		public event EventHandler<PhotoTakenEventArgs> PhotoTaken;

		#endregion

		#region Members
		
		protected CameraGrabber _cameraGrabber;

		protected NativeButton _takeButton;
		protected NativeButton _cancelButton;
		protected NativeButton _swapButton;
		protected NativeButton _flashButton;

		protected PhotoPickerState _state;

		#endregion

		#region Constructors

		public PhotoPicker()
			: base()
		{
			// Starts Closed; SendIn is what moves it to Picking.
			_state = PhotoPickerState.Closed;

			this.Move(0, 0);
			this.Resize(
				GameUI.ReferenceWidth,
				GameUI.ReferenceHeight
			);

			this.EnsureChildControls();
		}
		
		#endregion

		#region Properties

		public float Width { get { return _rectangle.Width; } }
		
		public float Height { get { return _rectangle.Height; } }
		
		public NativeButton TakeButton 
		{ 
			get { return _takeButton; } 
			set
			{
				if(_takeButton != null)
					this.Controls.Remove(_takeButton);
				_takeButton = value;
				// Anchored to the bottom-right corner with an 8-unit margin: the offset subtracts
				// the button's own size plus 8 on each axis.
				_takeButton.Move(GameUI.Location(ViewLocation.RightBottom, -(_takeButton.Width + 8), -(_takeButton.Height + 8)));
				_takeButton.Click += TakeButton_Click;
				this.Controls.Add(_takeButton);
			}
		}

		public NativeButton CancelButton 
		{ 
			get { return _cancelButton; } 
			set
			{
				if(_cancelButton != null)
					this.Controls.Remove(_cancelButton);
				_cancelButton = value;
				// Top-left corner with the same 8-unit margin used by the other buttons.
				_cancelButton.Move(8, 8);
				_cancelButton.Click += CancelButton_Click;
				this.Controls.Add(_cancelButton);
			}
		}
		
		public NativeButton SwapButton 
		{ 
			get { return _swapButton; } 
			set
			{
				if(_swapButton != null)
					this.Controls.Remove(_swapButton);
				_swapButton = value;
				_swapButton.Move(GameUI.Location(ViewLocation.RightTop, -(_swapButton.Width + 8), 8));
				_swapButton.Click += SwapButton_Click;
				this.Controls.Add(_swapButton);
			}
		}
		
		public NativeButton FlashButton 
		{ 
			get { return _flashButton; } 
			set
			{
				if(_flashButton != null)
					this.Controls.Remove(_flashButton);
				_flashButton = value;
				// Stacked under the swap button: y = swap height + 16, i.e. the swap button's
				// 8-unit top margin plus an 8-unit gap. SwapButton must be set first, since its
				// height is read here.
				_flashButton.Move(GameUI.Location(ViewLocation.RightTop, -(_flashButton.Width + 8), _swapButton.Height + 16));
				_flashButton.Click += FlashButton_Click;
				this.Controls.Add(_flashButton);
			}
		}
		
		public bool IsGalleryAvaiable
		{
			// Reports the gallery as available unconditionally.
			get { return true; }
		}

		public override bool IsVisible
		{
			get
			{
				return base.IsVisible;
			}
			set
			{
				// Writes the backing field directly instead of going through the base setter.
				_isVisible = value;
			}
		}

		public override bool IsEnabled
		{
			get
			{
				return base.IsEnabled;
			}
			set
			{
				base.IsEnabled = value;
			}
		}

		#endregion

		#region Methods

		public override void Update(GameTime gameTime)
		{
			base.Update(gameTime);

			this.UpdateChildControls(gameTime);
		}

		public override void Draw(GameTime gameTime)
		{
			base.Draw(gameTime);
		}

		public void SendIn()
		{
			_state = PhotoPickerState.Picking;
		}

		public void SendOut()
		{
			_state = PhotoPickerState.Closed;
		}

		public void TakePictureFromCamera()
		{
		}

		public void TakeThumbnailFromGallery(string pictureUrl)
		{
		}
		public void TakePictureFromGallery(string pictureUrl)
		{
		}

		public string[] GetAllPictureUrls()
		{
			var result = new List<string>();
			// Blocks the calling thread until the worker-thread action sets the signal, then
			// returns whatever the list holds at that point.
			var signal = new System.Threading.ManualResetEvent(false);
			TaskHelper.ExecuteOnWorkerThread(() =>
			{
				signal.Set();
			});
			signal.WaitOne();

			return result.ToArray();
		}

		protected void OnTakeClicked()
		{
			if (this.TakeClicked != null)
				this.TakeClicked(this, EventArgs.Empty);
		}

		protected void OnCancelClicked()
		{
			if (this.CancelClicked != null)
				this.CancelClicked(this, EventArgs.Empty);
		}

		protected void OnSwapClicked()
		{
			if (this.SwapClicked != null)
				this.SwapClicked(this, EventArgs.Empty);
		}

		protected void OnFlashClicked()
		{
			if (this.FlashClicked != null)
				this.FlashClicked(this, EventArgs.Empty);
		}

		protected void OnPhotoTaken(string url, Rectangle rectangle, Texture2D texture)
		{
			// A new PhotoTakenEventArgs is built for each call, wrapping the three values.
			if (this.PhotoTaken != null)
				this.PhotoTaken(this, new PhotoTakenEventArgs(url, rectangle, texture));
		}

		#endregion

		#region Native implementation

		protected override void RemovedFromHierarchy()
		{
			base.RemovedFromHierarchy();
		}

		#endregion

		#region Custom Events Handlers

		private void TakeButton_Click(object sender, EventArgs e)
		{
			// Listeners are notified before the picker acts on the click.
			this.OnTakeClicked();

			this.TakePictureFromCamera();
		}

		private void CancelButton_Click(object sender, EventArgs e)
		{
			this.OnCancelClicked();

			// Returns the state to Closed only after listeners have seen the cancel.
			this.SendOut();
		}

		private void SwapButton_Click(object sender, EventArgs e)
		{
			this.OnSwapClicked();
		}

		private void FlashButton_Click(object sender, EventArgs e)
		{
			this.OnFlashClicked();
		}

		#endregion

		/// <summary>
		/// Underlying values follow declaration order: Picking is 0 and Closed is 1.
		/// </summary>
		protected enum PhotoPickerState : int
		{
			Picking,
			Closed
		}
	}
}
