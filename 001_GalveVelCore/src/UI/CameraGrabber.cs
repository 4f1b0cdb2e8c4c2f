using System;

using Android.Widget;

namespace GalveVel.Core.UI
{
	/// <summary>
	/// Camera preview hosted as a native control, the layer PhotoPicker shows behind its buttons.
	/// The preview is an Android layout that the camera feed would fill; on a device without a
	/// camera it stays empty.
	/// </summary>
	public class CameraGrabber : NativeControl
	{
		#region Members

		// Native implementation

		private FrameLayout _previewView;

		#endregion

		#region Constructors

		public CameraGrabber()
			: base()
		{
			_previewView = new FrameLayout(
				NativeUI.Activity
			);

			this.Move(0, 0);
			this.Resize(
				GameUI.ReferenceWidth,
				GameUI.ReferenceHeight
			);
		}

		#endregion

		#region Native implementation

		protected override object GetContentView()
		{
			return _previewView;
		}

		#endregion
	}
}
