using System;

using Android.Graphics;
using Android.Widget;

using Microsoft.Xna.Framework;

namespace GalveVel.Core.UI
{
	/// <summary>
	/// Image button hosted as a native control: an Android ImageButton showing the control's image,
	/// which plays the click sound and raises Click when pressed.
	/// </summary>
	public class NativeButton : NativeControl
	{
		#region Events

		public event EventHandler<EventArgs> Click;

		#endregion

		#region Members

		// Native implementation

		private ImageButton _button;

		#endregion

		#region Constructors

		public NativeButton()
			: base()
		{
			_button = new ImageButton(
				NativeUI.Activity
			);
			// The image fills the button, with no frame or padding of its own.
			_button.SetBackgroundColor(Android.Graphics.Color.Transparent);
			_button.SetPadding(0, 0, 0, 0);
			_button.Click += (s, e) =>
			{
				this.OnClick();
			};

			this.Move(0, 0);
		}

		#endregion

		#region Properties

		/// <summary>
		/// Sound played on each click; null or empty plays nothing.
		/// </summary>
		public string ClickSound { get; set; }

		/// <summary>
		/// Free text that tells handlers sharing one Click handler which button was pressed.
		/// </summary>
		public string Command { get; set; }

		public override string Image
		{
			get { return base.Image; }
			set
			{
				base.Image = value;
				// The base setter loads _ximage; the native button shows the same texture. Only
				// textures loaded as images carry pixel data; without it the button shows none.
				if (_ximage == null || _ximage.ImageData != null)
					_button.SetImageBitmap(NativeUI.GetNativeImageFromXTexture2D(_ximage) as Bitmap);
			}
		}

		#endregion

		#region Methods

		protected void OnClick()
		{
			// A disabled or hidden button ignores presses.
			if (!this.IsEnabled || !this.IsVisible)
				return;

			if (!string.IsNullOrEmpty(this.ClickSound))
				this.Audio.Play(this.ClickSound);

			if (this.Click != null)
				this.Click(this, EventArgs.Empty);
		}

		#endregion

		#region Native implementation

		protected override object GetContentView()
		{
			return _button;
		}

		#endregion
	}
}
