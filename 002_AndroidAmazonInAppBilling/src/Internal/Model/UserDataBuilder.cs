using System;
using Android.Runtime;

namespace Android.Amazon.InAppBilling.Internal.Model {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.amazon.device.iap.internal.model']/class[@name='UserDataBuilder']"
	/// <summary>
	/// Holds the user id and marketplace that UserData is built from; the binding only names it as that constructor's parameter.
	/// </summary>
	[global::Android.Runtime.Register ("com/amazon/device/iap/internal/model/UserDataBuilder", DoNotGenerateAcw=true)]
	public class UserDataBuilder : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/amazon/device/iap/internal/model/UserDataBuilder", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (UserDataBuilder); }
		}

		protected UserDataBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	}
}
