/*
 * Exposes the static Java purchasing entry points to managed code: registering a listener,
 * starting user-data, product-data, purchase-update and purchase requests, reporting fulfillment,
 * and reading or writing the sandbox-mode flag. Members work without a managed instance: each
 * resolves a JNI static method or field ID on first use, caches it in a static IntPtr and calls it
 * on class_ref. The request methods give back a RequestId wrapper instead of the requested data.
 * Managed strings and collections become temporary Java local references before a call and are
 * deleted after it returns.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Android.Amazon.InAppBilling
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.amazon.device.iap']/class[@name='PurchasingService']"
	[global::Android.Runtime.Register ("com/amazon/device/iap/PurchasingService", DoNotGenerateAcw=true)]
	public sealed class PurchasingService : global::Java.Lang.Object {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.amazon.device.iap']/class[@name='PurchasingService']/field[@name='BUILD_VERSION']"
		[Register ("BUILD_VERSION")]
		public const string BuildVersion = (string) "2.0.46.0";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.amazon.device.iap']/class[@name='PurchasingService']/field[@name='SDK_VERSION']"
		[Register ("SDK_VERSION")]
		public const string SdkVersion = (string) "2.0.1";

		/// <summary>
		/// Cached field ID for the static boolean IS_SANDBOX_MODE, shared by its getter and setter.
		/// </summary>
		static IntPtr IS_SANDBOX_MODE_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.amazon.device.iap']/class[@name='PurchasingService']/field[@name='IS_SANDBOX_MODE']"
		[Register ("IS_SANDBOX_MODE")]
		public static bool IsSandboxMode {
			get {
				if (IS_SANDBOX_MODE_jfieldId == IntPtr.Zero)
					IS_SANDBOX_MODE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "IS_SANDBOX_MODE", "Z");
		
				// "Z" is the JNI signature for boolean, so the value crosses as a plain bool
				// without any wrapper object; each get reads the current Java value.
				return JNIEnv.GetStaticBooleanField (class_ref, IS_SANDBOX_MODE_jfieldId);
			}
			set {
				if (IS_SANDBOX_MODE_jfieldId == IntPtr.Zero)
					IS_SANDBOX_MODE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "IS_SANDBOX_MODE", "Z");
				// Writes the Java static field directly, so Java code reading IS_SANDBOX_MODE
				// after this sees the new value.
				JNIEnv.SetStaticField (class_ref, IS_SANDBOX_MODE_jfieldId, value);
			}
		}

		/// <summary>
		/// Class cache filled by FindClass on first use and shared by every static member of this
		/// type.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/amazon/device/iap/PurchasingService", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (PurchasingService); }
		}

		/// <summary>
		/// Wraps an existing Java reference; the public API of this class is static, so instances
		/// are not needed for any call below.
		/// </summary>
		internal PurchasingService (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_getUserData;
		public static unsafe global::Android.Amazon.InAppBilling.Model.RequestId UserData {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.device.iap']/class[@name='PurchasingService']/method[@name='getUserData' and count(parameter)=0]"
			[Register ("getUserData", "()Lcom/amazon/device/iap/model/RequestId;", "GetGetUserDataHandler")]
			get {
				if (id_getUserData == IntPtr.Zero)
					id_getUserData = JNIEnv.GetStaticMethodID (class_ref, "getUserData", "()Lcom/amazon/device/iap/model/RequestId;");
				// Each read of this property makes a new getUserData call and returns a RequestId,
				// not user data; reading it twice therefore starts two requests with two RequestId
				// values. UserDataResponse also exposes a RequestId next to its UserData.
				return global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Model.RequestId> (JNIEnv.CallStaticObjectMethod (class_ref, id_getUserData), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getProductData_Ljava_util_Set_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.device.iap']/class[@name='PurchasingService']/method[@name='getProductData' and count(parameter)=1 and parameter[1][@type='java.util.Set&lt;java.lang.String&gt;']]"
		[Register ("getProductData", "(Ljava/util/Set;)Lcom/amazon/device/iap/model/RequestId;", "")]
		public static unsafe global::Android.Amazon.InAppBilling.Model.RequestId GetProductData (global::System.Collections.Generic.ICollection<string> p0)
		{
			if (id_getProductData_Ljava_util_Set_ == IntPtr.Zero)
				id_getProductData_Ljava_util_Set_ = JNIEnv.GetStaticMethodID (class_ref, "getProductData", "(Ljava/util/Set;)Lcom/amazon/device/iap/model/RequestId;");
			// The managed collection is converted into a Java Set local reference for the call and
			// deleted once the returned RequestId has been wrapped.
			IntPtr native_p0 = global::Android.Runtime.JavaSet<string>.ToLocalJniHandle (p0);
			global::Android.Amazon.InAppBilling.Model.RequestId __ret = global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Model.RequestId> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getProductData_Ljava_util_Set_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		static IntPtr id_getPurchaseUpdates_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.device.iap']/class[@name='PurchasingService']/method[@name='getPurchaseUpdates' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("getPurchaseUpdates", "(Z)Lcom/amazon/device/iap/model/RequestId;", "")]
		public static unsafe global::Android.Amazon.InAppBilling.Model.RequestId GetPurchaseUpdates (bool p0)
		{
			if (id_getPurchaseUpdates_Z == IntPtr.Zero)
				id_getPurchaseUpdates_Z = JNIEnv.GetStaticMethodID (class_ref, "getPurchaseUpdates", "(Z)Lcom/amazon/device/iap/model/RequestId;");
			// The bool is passed straight through as a JValue, matching the (Z) signature; no
			// local reference is created, so there is nothing to delete.
			return global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Model.RequestId> (JNIEnv.CallStaticObjectMethod (class_ref, id_getPurchaseUpdates_Z, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
		}

		static IntPtr id_notifyFulfillment_Ljava_lang_String_Lcom_amazon_device_iap_model_FulfillmentResult_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.device.iap']/class[@name='PurchasingService']/method[@name='notifyFulfillment' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.amazon.device.iap.model.FulfillmentResult']]"
		[Register ("notifyFulfillment", "(Ljava/lang/String;Lcom/amazon/device/iap/model/FulfillmentResult;)V", "")]
		public static unsafe void NotifyFulfillment (string p0, global::Android.Amazon.InAppBilling.Model.FulfillmentResult p1)
		{
			if (id_notifyFulfillment_Ljava_lang_String_Lcom_amazon_device_iap_model_FulfillmentResult_ == IntPtr.Zero)
				id_notifyFulfillment_Ljava_lang_String_Lcom_amazon_device_iap_model_FulfillmentResult_ = JNIEnv.GetStaticMethodID (class_ref, "notifyFulfillment", "(Ljava/lang/String;Lcom/amazon/device/iap/model/FulfillmentResult;)V");
			// The managed string becomes a Java string local reference, deleted after the call;
			// the FulfillmentResult is passed as its existing Java object. The call returns
			// nothing, so any outcome is visible only through the Java side.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JNIEnv.CallStaticVoidMethod (class_ref, id_notifyFulfillment_Ljava_lang_String_Lcom_amazon_device_iap_model_FulfillmentResult_, new JValue (native_p0), new JValue (p1));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static IntPtr id_purchase_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.device.iap']/class[@name='PurchasingService']/method[@name='purchase' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("purchase", "(Ljava/lang/String;)Lcom/amazon/device/iap/model/RequestId;", "")]
		public static unsafe global::Android.Amazon.InAppBilling.Model.RequestId Purchase (string p0)
		{
			if (id_purchase_Ljava_lang_String_ == IntPtr.Zero)
				id_purchase_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "purchase", "(Ljava/lang/String;)Lcom/amazon/device/iap/model/RequestId;");
			// The product string is copied into a Java string, which has to stay valid during the
			// call and is deleted only after the returned RequestId has been wrapped.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			global::Android.Amazon.InAppBilling.Model.RequestId __ret = global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Model.RequestId> (JNIEnv.CallStaticObjectMethod  (class_ref, id_purchase_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		static IntPtr id_registerListener_Landroid_content_Context_Lcom_amazon_device_iap_PurchasingListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.device.iap']/class[@name='PurchasingService']/method[@name='registerListener' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.amazon.device.iap.PurchasingListener']]"
		[Register ("registerListener", "(Landroid/content/Context;Lcom/amazon/device/iap/PurchasingListener;)V", "")]
		public static unsafe void RegisterListener (global::Android.Content.Context p0, global::Android.Amazon.InAppBilling.IPurchasingListener p1)
		{
			if (id_registerListener_Landroid_content_Context_Lcom_amazon_device_iap_PurchasingListener_ == IntPtr.Zero)
				id_registerListener_Landroid_content_Context_Lcom_amazon_device_iap_PurchasingListener_ = JNIEnv.GetStaticMethodID (class_ref, "registerListener", "(Landroid/content/Context;Lcom/amazon/device/iap/PurchasingListener;)V");
			// Both arguments are passed as their existing Java objects, so no temporary local
			// references are created here and none need deleting.
			JNIEnv.CallStaticVoidMethod (class_ref, id_registerListener_Landroid_content_Context_Lcom_amazon_device_iap_PurchasingListener_, new JValue (p0), new JValue (p1));
		}

	}
}
