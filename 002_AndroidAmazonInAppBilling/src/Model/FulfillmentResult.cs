/*
 * Exposes the Java FulfillmentResult enum to C#. Its two constants are read from Java static
 * fields on each access, and ValueOf and Values call the enum's static methods. The class
 * reference and each field and method ID are looked up on first use and cached in static fields,
 * so later calls skip those JNI lookups.
 */
using System;
using Android.Runtime;

namespace Android.Amazon.InAppBilling.Model
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.amazon.device.iap.model']/class[@name='FulfillmentResult']"
	[global::Android.Runtime.Register ("com/amazon/device/iap/model/FulfillmentResult", DoNotGenerateAcw=true)]
	public sealed partial class FulfillmentResult : global::Java.Lang.Enum
	{
	
		/// <summary>
		/// Zero until Fulfilled is first used; after that it holds the field ID shared by that
		/// property's getter and setter.
		/// </summary>
		static IntPtr FULFILLED_jfieldId;
	
		// Metadata.xml XPath field reference: path="/api/package[@name='com.amazon.device.iap.model']/class[@name='FulfillmentResult']/field[@name='FULFILLED']"
		[Register ("FULFILLED")]
		public static global::Android.Amazon.InAppBilling.Model.FulfillmentResult Fulfilled {
			get {
				if (FULFILLED_jfieldId == IntPtr.Zero)
					FULFILLED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FULFILLED", "Lcom/amazon/device/iap/model/FulfillmentResult;");
				// Each read fetches the field again. TransferLocalRef passes ownership of the new
				// local reference to the returned wrapper.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, FULFILLED_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Model.FulfillmentResult> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (FULFILLED_jfieldId == IntPtr.Zero)
					FULFILLED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FULFILLED", "Lcom/amazon/device/iap/model/FulfillmentResult;");
				// The value is turned into a local JNI reference for the call and deleted right
				// afterwards; the Java field then refers to the object itself, so the local handle
				// is no longer needed.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, FULFILLED_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
	
		static IntPtr UNAVAILABLE_jfieldId;
	
		// Metadata.xml XPath field reference: path="/api/package[@name='com.amazon.device.iap.model']/class[@name='FulfillmentResult']/field[@name='UNAVAILABLE']"
		[Register ("UNAVAILABLE")]
		public static global::Android.Amazon.InAppBilling.Model.FulfillmentResult Unavailable {
			// Works like Fulfilled, with its own cached field ID.
			get {
				if (UNAVAILABLE_jfieldId == IntPtr.Zero)
					UNAVAILABLE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "UNAVAILABLE", "Lcom/amazon/device/iap/model/FulfillmentResult;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, UNAVAILABLE_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Model.FulfillmentResult> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (UNAVAILABLE_jfieldId == IntPtr.Zero)
					UNAVAILABLE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "UNAVAILABLE", "Lcom/amazon/device/iap/model/FulfillmentResult;");
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, UNAVAILABLE_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Cache slot that FindClass fills on the first class_ref read; because it is passed by
		/// ref, later reads return the stored handle without a new lookup.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/amazon/device/iap/model/FulfillmentResult", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (FulfillmentResult); }
		}

		/// <summary>
		/// Used when an existing Java object is wrapped; transfer decides whether this wrapper
		/// takes over javaReference.
		/// </summary>
		internal FulfillmentResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_valueOf_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.device.iap.model']/class[@name='FulfillmentResult']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/amazon/device/iap/model/FulfillmentResult;", "")]
		public static unsafe global::Android.Amazon.InAppBilling.Model.FulfillmentResult ValueOf (string p0)
		{
			// The name becomes a Java string, is passed to valueOf, and is deleted once the result
			// is wrapped. Java matches enum names exactly, so "FULFILLED" yields Fulfilled, while
			// "fulfilled" matches no constant.
			if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
				id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/amazon/device/iap/model/FulfillmentResult;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			global::Android.Amazon.InAppBilling.Model.FulfillmentResult __ret = global::Java.Lang.Object.GetObject<global::Android.Amazon.InAppBilling.Model.FulfillmentResult> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		static IntPtr id_values;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.amazon.device.iap.model']/class[@name='FulfillmentResult']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/amazon/device/iap/model/FulfillmentResult;", "")]
		public static unsafe global::Android.Amazon.InAppBilling.Model.FulfillmentResult[] Values ()
		{
			// Calls values() and copies the returned Java array into a managed FulfillmentResult
			// array, taking ownership of the array's local reference; in Java each call returns a
			// new array of the constants in declaration order.
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/amazon/device/iap/model/FulfillmentResult;");
			return (global::Android.Amazon.InAppBilling.Model.FulfillmentResult[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Android.Amazon.InAppBilling.Model.FulfillmentResult));
		}

	}
}
