using System;
using Android.Runtime;

namespace Android.Amazon.InAppBilling.Internal.Model {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.amazon.device.iap.internal.model']/class[@name='ProductBuilder']"
	/// <summary>
	/// Holds the SKU, title, description, price and type that Product is built from; the binding only names it as that constructor's parameter.
	/// </summary>
	[global::Android.Runtime.Register ("com/amazon/device/iap/internal/model/ProductBuilder", DoNotGenerateAcw=true)]
	public class ProductBuilder : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/amazon/device/iap/internal/model/ProductBuilder", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ProductBuilder); }
		}

		protected ProductBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	}
}
