using System;

using Android.Views;
using Android.Widget;

namespace GalveVel.Core.UI
{
	/// <summary>
	/// Full-screen wait overlay hosted as a native control: a dimmed Android layer with a spinning
	/// progress indicator in its centre that covers the game while an operation runs. It starts
	/// hidden; SendIn shows it and SendOut hides it.
	/// </summary>
	public class NativeOverlay : NativeControl
	{
		#region Members

		// Native implementation

		private FrameLayout _overlayView;
		private ProgressBar _progressView;

		#endregion

		#region Constructors

		public NativeOverlay()
			: base()
		{
			_overlayView = new FrameLayout(
				NativeUI.Activity
			);
			// Black at half opacity dims the game below.
			_overlayView.SetBackgroundColor(new Android.Graphics.Color(0, 0, 0, 128));

			_progressView = new ProgressBar(
				NativeUI.Activity
			);
			_progressView.Indeterminate = true;
			var lp = new FrameLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
			lp.Gravity = GravityFlags.Center;
			_progressView.LayoutParameters = lp;
			_overlayView.AddView(_progressView);

			this.Move(0, 0);
			this.Resize(
				GameUI.ReferenceWidth,
				GameUI.ReferenceHeight
			);

			this.IsVisible = false;
		}

		#endregion

		#region Methods

		public void SendIn()
		{
			this.IsVisible = true;
		}

		public void SendOut()
		{
			this.IsVisible = false;
		}

		#endregion

		#region Native implementation

		protected override object GetContentView()
		{
			return _overlayView;
		}

		#endregion
	}
}
