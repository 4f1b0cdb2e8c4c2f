using System;
using Android.Runtime;

namespace Android.Amazon.InAppBilling.Model
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.amazon.device.iap.model']/class[@name='RequestId']"
	/// <summary>
	/// Names one request to PurchasingService; the response to it carries the same id. Instances
	/// always come from Java.
	/// </summary>
	[global::Android.Runtime.Register ("com/amazon/device/iap/model/RequestId", DoNotGenerateAcw=true)]
	public sealed class RequestId : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/amazon/device/iap/model/RequestId", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (RequestId); }
		}

		internal RequestId (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

	}
}
